/*
 * Reads and writes the stock-movement records in the Rec table and the balances in the Stock table
 * of a PostgreSQL database, through the Connection, Adapter and Transaction members that this
 * partial class shares. List loaders run a parameterized SELECT, fill a DataSet through Adapter
 * and map each row onto ClassRec or ClassRecPrim objects. Quantity helpers use ExecuteScalar on
 * SUM, MAX or COUNT queries and treat a NULL result as zero. Writers such as RecAdd, RecsDel and
 * the stock lookups enlist in Transaction, so they see uncommitted work. The single-row edit and
 * delete methods do not enlist and report any exception as false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;

namespace Comp
{
    public partial class ClassDB_PSQL : ClassDB
    {
        /// <summary>
        /// Builds the movement history of one component, numbered from 1 in document date order. A
        /// row qualifies if its document is of kind 1 to 3, or if its own Event is 1 to 4; the
        /// second case keeps records that have no document.
        /// </summary>
        public override bool RecsLoadByMovement(ClassFilterRec Filter, List<ClassRec> Recs)
        {
            Recs.Clear();
            // Recs has already been emptied, so a closed connection leaves the caller with an
            // empty list as well as false.
            if (Connection.State != ConnectionState.Open) return false;

            // document movement
            string SQL = "SELECT Rec.*, Doc.Data, Doc.Kind" +
                " FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID)" +
                " WHERE Rec.Comp = @ComponentID" +
                " AND (Doc.Kind = 1 OR Doc.Kind = 2 OR Doc.Kind = 3" +
                " OR Rec.Event = 1 OR Rec.Event = 2 OR Rec.Event = 3 OR Rec.Event = 4)";
            // Records with a document are tested on Doc.Data. Records without one are tested on
            // their own DT timestamp. Both use the half-open range [Begin, End).
            if (Filter.IsPeriod)
                SQL += " AND ((Doc.Data >= @Begin AND Doc.Data < @End)" +
                    " OR (Rec.Doc IS NULL AND Rec.DT >= @Begin AND Rec.DT < @End))";
            SQL += " ORDER BY Doc.Data";
            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Connection);
            cmd.Parameters.AddWithValue("@ComponentID", Filter.CompID);
            if (Filter.IsPeriod)
            {
                cmd.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                // End is the day after DTEnd at midnight, so the whole last day is included. For
                // example, a DTEnd of 15:30 on the 10th gives an End of 00:00 on the 11th.
                cmd.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
            }
            Adapter.SelectCommand = cmd;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            int SN = 0;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                SN++;
                ClassRec obj = new ClassRec();
                obj.SN = SN;
                // DT is a fallback only: when the joined document has a Data value, the next line
                // overwrites it.
                if (!dr.IsNull("DT")) obj.Doc.Data = (DateTime)dr["DT"];
                if (!dr.IsNull("Data")) obj.Doc.Data = (DateTime)dr["Data"];
                // Event takes precedence over the document kind. If Event is non-null but outside
                // 1 to 4, Kind is not consulted and EventCode keeps its default.
                if (!dr.IsNull("Event"))
                {
                    int E = (int)dr["Event"];
                    if (E == 1) obj.EventCode = ClassRec.enumEvent.Receipt;
                    if (E == 2) obj.EventCode = ClassRec.enumEvent.Issue;
                    if (E == 3) obj.EventCode = ClassRec.enumEvent.Restock;
                    if (E == 4) obj.EventCode = ClassRec.enumEvent.Correct;
                }
                else if (!dr.IsNull("Kind"))
                {
                    int E = (int)dr["Kind"];
                    if (E == 1) obj.EventCode = ClassRec.enumEvent.Receipt;
                    if (E == 2) obj.EventCode = ClassRec.enumEvent.Issue;
                    if (E == 3) obj.EventCode = ClassRec.enumEvent.Restock;
                }
                decimal N = (decimal)dr["Num"];
                // Incoming events fill Num and issues fill Qty, giving separate in and out
                // columns.
                switch (obj.EventCode)
                {
                    case ClassRec.enumEvent.Receipt: obj.Num = N; break;
                    case ClassRec.enumEvent.Issue: obj.Qty = N; break;
                    case ClassRec.enumEvent.Restock: obj.Num = N; break;
                    case ClassRec.enumEvent.Correct:
                        // A correction is split by sign. N = 7 sets Num to 7, N = -5 sets Qty to
                        // 5, and N = 0 sets neither.
                        if (N > 0) obj.Num = N; else if (N < 0) obj.Qty = Math.Abs(N); break;
                }
                if (!dr.IsNull("TaxRate")) obj.TaxRate = (int)dr["TaxRate"];
                Recs.Add(obj);
            }
            return true;
        }

        /// <summary>
        /// Totals issue documents (kind 2) per product over a date range. Each result row carries
        /// the quantity sum X and the value sum Y, which is Num times Price.
        /// </summary>
        public override bool RecsLoadByProducts(DateTime dtBegin, DateTime dtEnd, List<ClassRecPrim> Recs)
        {
            Recs.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT SUM(Rec.Num) AS X, SUM(Rec.Num * Rec.Price) AS Y," +
                " Product.ID AS pid, Product.Name" +
                " FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Product ON (Doc.Product = Product.ID)" +
                " WHERE Doc.Kind = 2 AND Doc.Data >= @Begin AND Doc.Data <= @End" +
                " GROUP BY Product.ID, Product.Name" +
                " ORDER BY Product.Name", Connection);
            cmd.Parameters.AddWithValue("@Begin", dtBegin.Date);
            // Both bounds are truncated to midnight and compared inclusively with Doc.Data.
            cmd.Parameters.AddWithValue("@End", dtEnd.Date);
            Adapter.SelectCommand = cmd;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            int SN = 0;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                SN++;
                ClassRecPrim obj = new ClassRecPrim();
                obj.SN = SN;
                if (!dr.IsNull("pid")) obj.Product.ID = (int)dr["pid"];
                if (!dr.IsNull("Name")) obj.Product.Name = (string)dr["Name"];
                
                // Convert.ToInt32 rounds a fractional decimal sum to the nearest integer rather
                // than truncating it.
                obj.CountOut = Convert.ToInt32(dr["X"]);
                obj.SummaOut = Convert.ToSingle(dr["Y"]);
                Recs.Add(obj);
            }
            return true;
        }

        /// <summary>
        /// Lists the receipt records (document kind 1) of one component, newest Rec.ID first. Only
        /// the provider name is copied into each ClassRec. New items are appended to Recs without
        /// clearing it first.
        /// </summary>
        public override bool RecsLoadForVendor(int ComponentID, List<ClassRec> Recs)
        {
            if (Connection.State != ConnectionState.Open) return false;
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT Rec.*, Doc.Data, Doc.Provider, Providers.Name" +
                " FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Providers ON (Doc.Provider = Providers.ID)" +
                " WHERE Comp = @Comp AND Doc.Kind = 1" +
                " ORDER BY Rec.ID DESC", Connection);
            cmd.Parameters.AddWithValue("@Comp", ComponentID);
            Adapter.SelectCommand = cmd;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ClassRec obj = new ClassRec();
                if (!dr.IsNull("Name")) obj.Comp.ProviderName = (string)dr["Name"];
                Recs.Add(obj);
            }
            return true;
        }

        /// <summary>
        /// Sums Rec.Num over documents of the given Kind that belong to a batch. A CompID or ItemID
        /// of 0 drops that filter, and a closed connection returns 0.
        /// </summary>
        public override int RecsGetQtyIssuedOnBatch(int BatchID, int CompID, int Kind, int ItemID = 0)
        {
            int Result = 0;
            if (Connection.State != ConnectionState.Open) return 0;

            string SQL = "SELECT SUM(Rec.Num) FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) WHERE Doc.Batch = @BatchID AND Doc.Kind = @Kind";
            if (CompID != 0) SQL += " AND Rec.Comp = @CompID";
            if (ItemID != 0) SQL += " AND Rec.ItemID = @ItemID";
            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Connection);
            cmd.Parameters.AddWithValue("@BatchID", BatchID);
            cmd.Parameters.AddWithValue("@Kind", Kind);
            if (CompID != 0) cmd.Parameters.AddWithValue("@CompID", CompID);
            if (ItemID != 0) cmd.Parameters.AddWithValue("@ItemID", ItemID);
            object obj = cmd.ExecuteScalar();
            // SUM over no matching rows yields NULL, which arrives as DBNull and leaves the result
            // at 0.
            if (obj != DBNull.Value) Result = Convert.ToInt32(obj);
            return Result;
        }

        /// <summary>
        /// Sums every record whose document is tied to the production order OrderID through
        /// Doc.ProdOrderID, with no filter on document kind. A CompID of 0 sums across all
        /// components.
        /// </summary>
        public override decimal RecsGetQtyIssuedOnOrder(int OrderID, int CompID)
        {
            decimal Result = 0;
            string SQL = "SELECT SUM(Rec.Num) FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Kit ON (Doc.ProdOrderID = Kit.ID) WHERE Kit.ID = @OrderID";
            if (CompID != 0)
                SQL += " AND Rec.Comp = @CompID";
            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Connection);
            cmd.Parameters.AddWithValue("@OrderID", OrderID);
            if (CompID != 0) cmd.Parameters.AddWithValue("@CompID", CompID);
            object obj = cmd.ExecuteScalar();
            if (obj != DBNull.Value) Result = Convert.ToDecimal(obj);
            return Result;
        }

        /// <summary>
        /// Sums one component's quantity over documents of kind Kind linked to production orders.
        /// Filters on state, planned date, client, a single order and product are each added only
        /// when their argument is nonzero or non-null.
        /// </summary>
        public override decimal RecsGetQtyIssuedOnOrders(int CompID, DateTime? DTEnd, int ClientID, int ProdOrderID, int State = 1, int Kind = 2, int Product = 0)
        {
            decimal Result = 0;
            string SQL = "SELECT SUM(Rec.Num) FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Kit ON (Doc.ProdOrderID = Kit.ID)" +
                " WHERE Rec.Comp = @CompID AND Doc.Kind = @Kind";
            // The state filter is skipped when a specific order is requested. With ProdOrderID = 7
            // and State = 1, only Doc.ProdOrderID = 7 is applied, whatever that order's state.
            if (State != 0 && ProdOrderID == 0) SQL += " AND Kit.State = @State";
            if (DTEnd != null) SQL += " AND Kit.DataPlan <= @DTEnd";
            if (ClientID != 0) SQL += " AND Kit.ClientID = @ClientID";
            if (ProdOrderID != 0) SQL += " AND Doc.ProdOrderID = @ProdOrderID";
            if (Product != 0) SQL += " AND Doc.Product = @Product";
            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Connection);
            cmd.Parameters.AddWithValue("@CompID", CompID);
            cmd.Parameters.AddWithValue("@Kind", Kind);
            if (State != 0 && ProdOrderID == 0) cmd.Parameters.AddWithValue("@State", State);
            // Only the date part of DTEnd is compared with Kit.DataPlan, inclusively.
            if (DTEnd != null) cmd.Parameters.AddWithValue("@DTEnd", ((DateTime)DTEnd).Date);
            if (ClientID != 0) cmd.Parameters.AddWithValue("@ClientID", ClientID);
            if (ProdOrderID != 0) cmd.Parameters.AddWithValue("@ProdOrderID", ProdOrderID);
            if (Product != 0) cmd.Parameters.AddWithValue("@Product", Product);
            object obj = cmd.ExecuteScalar();
            if (obj != DBNull.Value)
                Result = Convert.ToDecimal(obj);
            return Result;
        }

        /// <summary>
        /// Same aggregation as RecsGetQtyIssuedOnOrders, but keyed on Rec.ItemID instead of the
        /// component, with no order-state filter, and returned as an integer.
        /// </summary>
        public override int RecsGetQtyIssuedOnOrdersDSE(int ItemID, DateTime? DTEnd, int ClientID, int ProdOrderID, int Kind = 2, int Product = 0)
        {
            int Result = 0;
            string SQL = "SELECT SUM(Rec.Num) FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Kit ON (Doc.ProdOrderID = Kit.ID)" +
                " WHERE Rec.ItemID = @ItemID AND Doc.Kind = @Kind";
            if (DTEnd != null) SQL += " AND Kit.DataPlan <= @DTEnd";
            if (ClientID != 0) SQL += " AND Kit.ClientID = @ClientID";
            if (ProdOrderID != 0) SQL += " AND Doc.ProdOrderID = @ProdOrderID";
            if (Product != 0) SQL += " AND Doc.Product = @Product";
            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Connection);
            cmd.Parameters.AddWithValue("@ItemID", ItemID);
            cmd.Parameters.AddWithValue("@Kind", Kind);
            if (DTEnd != null) cmd.Parameters.AddWithValue("@DTEnd", ((DateTime)DTEnd).Date);
            if (ClientID != 0) cmd.Parameters.AddWithValue("@ClientID", ClientID);
            if (ProdOrderID != 0) cmd.Parameters.AddWithValue("@ProdOrderID", ProdOrderID);
            if (Product != 0) cmd.Parameters.AddWithValue("@Product", Product);
            object obj = cmd.ExecuteScalar();
            if (obj != DBNull.Value)
                Result = Convert.ToInt32(obj);
            return Result;
        }

        /// <summary>
        /// Sums records whose documents point to supplier orders in the given batch through
        /// Doc.OrderID and Orders.BatchID. Document kind is not filtered, and zero CompID or ItemID
        /// means no filter on that column.
        /// </summary>
        public override int RecsGetQtyReceivedOnBatch(int BatchID, int CompID, int ItemID = 0)
        {
            int Result = 0;
            string SQL = "SELECT SUM(Rec.Num) FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Orders ON (Doc.OrderID = Orders.ID)" +
                " WHERE Orders.BatchID = @BatchID";
            if (CompID != 0) SQL += " AND Rec.Comp = @CompID";
            if (ItemID != 0) SQL += " AND Rec.ItemID = @ItemID";
            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Connection);
            cmd.Parameters.AddWithValue("@BatchID", BatchID);
            if (CompID != 0) cmd.Parameters.AddWithValue("@CompID", CompID);
            if (ItemID != 0) cmd.Parameters.AddWithValue("@ItemID", ItemID);
            object obj = cmd.ExecuteScalar();
            if (obj != DBNull.Value) Result = Convert.ToInt32(obj);
            return Result;
        }

        /// <summary>
        /// Totals one component's records on supplier orders in state 2, optionally restricted to
        /// orders linked to a given customer.
        /// </summary>
        public override decimal RecsGetQtyReceivedOnOrders(int CompID, int ClientID = 0)
        {
            string SQL = "SELECT Rec.ID, Rec.Num FROM Rec" +
                " LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Orders ON (Doc.OrderID = Orders.ID)" +
                " LEFT JOIN LinkOrder ON (Orders.ID = LinkOrder.SuppOrderID)" +
                " LEFT JOIN CustomerOrder ON (LinkOrder.CustOrderID = CustomerOrder.ID)" +
                " WHERE Orders.State = 2 AND Rec.Comp = @CompID";
            // The LinkOrder and CustomerOrder joins repeat a Rec row once for each customer order
            // linked to its supplier order.
            if (ClientID != 0) SQL += " AND CustomerOrder.CustomerID = @ClientID";
            // Sorting by Rec.ID puts repeated rows next to each other, which the loop below needs
            // in order to skip them.
            SQL += " ORDER BY Rec.ID";
            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Connection);
            cmd.Parameters.AddWithValue("@CompID", CompID);
            if (ClientID != 0) cmd.Parameters.AddWithValue("@ClientID", ClientID);
            Adapter.SelectCommand = cmd;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            int Last = 0;
            decimal Result = 0;
            // Each Rec.ID is added only once. If Rec 10 with Num 4 appears in two joined rows, it
            // contributes 4, not 8.
            foreach (DataRow dr in ds.Tables[0].Rows)
                if (Last != (int)dr["ID"])
                {
                    Last = (int)dr["ID"];
                    Result += (decimal)dr["Num"];
                }
            return Result;
        }

        /// <summary>
        /// Appends the records of one production order to Recs, sorted by component and then item,
        /// with component name and code attached. A DocKind of 0 returns records of every document
        /// kind.
        /// </summary>
        public override bool RecsLoadOnOrder(int ProdOrderID, int DocKind, List<ClassRec> Recs)
        {
            if (Connection.State != ConnectionState.Open) return false;

            string SQL = "SELECT Rec.*, Component.Name, Component.Code" +
                " FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Component ON (Rec.Comp = Component.ID)" +
                " WHERE Doc.ProdOrderID = @ProdOrderID";
            if (DocKind != 0) SQL += " AND Doc.Kind = @DocKind";
            SQL += " ORDER BY Rec.Comp, Rec.ItemID";
            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Connection);
            cmd.Parameters.AddWithValue("@ProdOrderID", ProdOrderID);
            if (DocKind != 0) cmd.Parameters.AddWithValue("@DocKind", DocKind);
            Adapter.SelectCommand = cmd;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ClassRec obj = new ClassRec();
                if (!dr.IsNull("Comp")) obj.Comp.ID = (int)dr["Comp"];
                obj.Num = (decimal)dr["Num"];
                // Only the item ID is known here, so a bare ClassProduct is created to hold it.
                if (!dr.IsNull("ItemID")) obj.Item = new ClassProduct() { ID = (int)dr["ItemID"] };
                if (!dr.IsNull("Name")) obj.Comp.Name = (string)dr["Name"];
                if (!dr.IsNull("Code")) obj.Comp.Code = (string)dr["Code"];
                Recs.Add(obj);
            }
            return true;
        }

        /// <summary>
        /// Deletes the records matching a document and/or component inside the shared transaction.
        /// With both DocID and CompID at 0, no WHERE clause is built and every Rec row is deleted.
        /// </summary>
        public override bool RecsDel(ClassFilterRec Filter)
        {
            string SQL = "DELETE FROM Rec";
            if (Filter.DocID != 0) SQL += " WHERE Doc = @Doc";
            // The connective depends on whether the Doc condition already opened a WHERE clause.
            if (Filter.CompID != 0) SQL += (Filter.DocID != 0 ? " AND" : " WHERE") + " Comp = @Comp";
            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Connection);
            cmd.Transaction = Transaction;
            if (Filter.DocID != 0) cmd.Parameters.AddWithValue("@Doc", Filter.DocID);
            if (Filter.CompID != 0) cmd.Parameters.AddWithValue("@Comp", Filter.CompID);
            try { cmd.ExecuteNonQuery(); }
            catch { Transaction.Rollback(); return false; }
            return true;
        }

        /// <summary>
        /// Fills obj with the price, tax rate, currency and provider name from the newest priced
        /// receipt of a component, optionally from one provider. Returns false when there is no
        /// such receipt.
        /// </summary>
        public override bool RecLoadForPrice(int ComponentID, int ProviderID, ClassRec obj)
        {
            if (Connection.State != ConnectionState.Open) return false;
            string SQL = "SELECT Rec.*, Doc.Data, Doc.Provider, Providers.Name, Curr.Symbol" +
                " FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Curr ON (Rec.CurrID = Curr.ID)" +
                " LEFT JOIN Providers ON (Doc.Provider = Providers.ID)" +
                " WHERE Comp = @Comp AND Doc.Kind = 1 AND Price > 0";
            if (ProviderID != 0) SQL += " AND Providers.ID = @Provider";
            SQL += " ORDER BY Rec.ID DESC";
            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Connection);
            cmd.Parameters.AddWithValue("@Comp", ComponentID);
            if (ProviderID != 0) cmd.Parameters.AddWithValue("@Provider", ProviderID);
            Adapter.SelectCommand = cmd;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            if (ds.Tables[0].Rows.Count == 0) return false;
            // ORDER BY Rec.ID DESC puts the latest receipt first, so only the first row is used.
            DataRow dr = ds.Tables[0].Rows[0];
            obj.Price = Convert.ToSingle(dr["Price"]);
            if (!dr.IsNull("Name")) obj.Comp.ProviderName = (string)dr["Name"];
            if (!dr.IsNull("TaxRate")) obj.TaxRate = (int)dr["TaxRate"];
            if (!dr.IsNull("CurrID")) obj.Curr.ID = (int)dr["CurrID"];
            if (!dr.IsNull("Symbol")) obj.Curr.Symbol = (string)dr["Symbol"];
            return true;
        }

        /// <summary>
        /// Inserts one record inside the shared transaction and returns its new ID, or 0 on
        /// failure. Zero IDs for document, component, store, currency, unit and status are written
        /// as NULL.
        /// </summary>
        public override int RecAdd(int DocID, ClassRec Rec, bool IsNow = true)
        {
            // создать команду
            NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO Rec (Doc, Comp, Num, Price, Store," +
                " DT, Event, UserID, CurrID, TaxRate, UnitID, ItemID, StatusID)" +
                " VALUES (@Doc, @Comp, @Num, @Price, @Store, @DT, @Event, @UserID, @CurrID, @TaxRate, @UnitID, @ItemID, @StatusID)", Connection);
            cmd.Transaction = Transaction;
            if (DocID != 0) cmd.Parameters.AddWithValue("@Doc", DocID); else cmd.Parameters.AddWithValue("@Doc", DBNull.Value);
            if (Rec.Comp.ID != 0)cmd.Parameters.AddWithValue("@Comp", Rec.Comp.ID); else cmd.Parameters.AddWithValue("@Comp", DBNull.Value);
            cmd.Parameters.AddWithValue("@Num", Rec.Num);
            cmd.Parameters.AddWithValue("@Price", Rec.Price);
            // The store is taken from the component first, then from a ClassProductEx item that
            // has a StoreID, and otherwise left NULL.
            if (Rec.Comp.Store.ID != 0) cmd.Parameters.AddWithValue("@Store", Rec.Comp.Store.ID);
            else if (Rec.Item != null && Rec.Item is ClassProductEx && ((ClassProductEx)Rec.Item).StoreID != 0)
                cmd.Parameters.AddWithValue("@Store", ((ClassProductEx)Rec.Item).StoreID);
            else cmd.Parameters.AddWithValue("@Store", DBNull.Value);
            // IsNow stamps the record with the current local time; otherwise the caller's Rec.DT
            // is kept.
            if (IsNow) cmd.Parameters.AddWithValue("@DT", DateTime.Now);
            else cmd.Parameters.AddWithValue("@DT", Rec.DT);
            cmd.Parameters.AddWithValue("@Event", (int)Rec.EventCode);
            // The author column is always the active user of the global database object, not a
            // value carried on Rec.
            cmd.Parameters.AddWithValue("@UserID", FormMain.DBase.Users.ActiveUser.ID);
            if (Rec.Curr.ID != 0) cmd.Parameters.AddWithValue("@CurrID", Rec.Curr.ID);
            else cmd.Parameters.AddWithValue("@CurrID", DBNull.Value);
            cmd.Parameters.AddWithValue("@TaxRate", Rec.TaxRate);
            // ID единиц измерения
            int UnitID = Rec.Unit.ID;
            // A record without its own unit inherits the component's unit.
            if (UnitID == 0) UnitID = Rec.Comp.Unit.ID;
            if (UnitID != 0) cmd.Parameters.AddWithValue("@UnitID", UnitID); else cmd.Parameters.AddWithValue("@UnitID", DBNull.Value);
            // ID изделия
            if (Rec.ProductKind != 0 && Rec.Item != null && Rec.Item.ID != 0) cmd.Parameters.AddWithValue("@ItemID", Rec.Item.ID);
            else cmd.Parameters.AddWithValue("@ItemID", DBNull.Value);
            // Статус
            if (Rec.Status != 0) cmd.Parameters.AddWithValue("@StatusID", Rec.Status);
            else cmd.Parameters.AddWithValue("@StatusID", DBNull.Value);

            // выполнить команду
            try { cmd.ExecuteNonQuery(); }
            catch (Exception Ex)
            {
                // Insert errors are logged and turned into a 0 ID; the transaction is left as it
                // is.
                ClassLog.WriteEx(Ex.Message);
                return 0;
            }
            // ID
            cmd.CommandText = "SELECT LASTVAL()";
            object obj = cmd.ExecuteScalar();
            // A NULL result is treated the same as a failed insert.
            if (obj == DBNull.Value) return 0;
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// Overwrites the quantity of one record outside the shared transaction. Any exception
        /// becomes false.
        /// </summary>
        public override bool RecEditQty(int ID, decimal Qty)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("UPDATE Rec SET Num = @Qty WHERE ID = @ID", Connection);
            cmd.Parameters.AddWithValue("@Qty", Qty);
            cmd.Parameters.AddWithValue("@ID", ID);
            try { cmd.ExecuteNonQuery(); } catch { return false; }
            return true;
        }

        /// <summary>
        /// Overwrites the price of one record outside the shared transaction. Any exception becomes
        /// false.
        /// </summary>
        public override bool RecEditPrice(int ID, float Price)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("UPDATE Rec SET Price = @Price WHERE ID = @ID", Connection);
            cmd.Parameters.AddWithValue("@Price", Price);
            cmd.Parameters.AddWithValue("@ID", ID);
            try { cmd.ExecuteNonQuery(); } catch { return false; }
            return true;
        }

        /// <summary>
        /// Detaches every record from a user by setting UserID to NULL, leaving the records
        /// themselves in place.
        /// </summary>
        public override bool RecsClearUser(int UserID)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("UPDATE Rec SET UserID = NULL WHERE UserID = @UserID", Connection);
            cmd.Parameters.AddWithValue("@UserID", UserID);
            try { cmd.ExecuteNonQuery(); } catch { return false; }
            return true;
        }

        /// <summary>
        /// Deletes a single record by ID. Deleting an ID that does not exist still returns true.
        /// </summary>
        public override bool RecDel(int ID)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM Rec WHERE ID = @ID", Connection);
            cmd.Parameters.AddWithValue("@ID", ID);
            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Empties the whole Rec table without a transaction.
        /// </summary>
        public override bool RecsDelAll()
        {
            NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM Rec", Connection);
            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// GROUP BY Comp returns one row per distinct component, so the row count is the number of
        /// components held in stock. The COUNT values themselves are not read.
        /// </summary>
        public override int StockComps()
        {
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT COUNT(*) FROM Stock GROUP BY Comp", Connection);
            Adapter.SelectCommand = cmd;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            return ds.Tables[0].Rows.Count;
        }

        /// <summary>
        /// Total quantity across all stock rows, converted to an integer. An empty table gives 0.
        /// </summary>
        public override int StockCount()
        {
            int Result = 0;
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT SUM(Num) FROM Stock", Connection);
            object obj = cmd.ExecuteScalar();
            if (obj != DBNull.Value) Result = Convert.ToInt32(obj);
            return Result;
        }

        /// <summary>
        /// Total quantity held in one store, with 0 when the store has no rows.
        /// </summary>
        public override int StockCount(int StoreID)
        {
            int Result = 0;
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT SUM(Num) FROM Stock WHERE Store = @Store", Connection);
            cmd.Parameters.AddWithValue("@Store", StoreID);
            object obj = cmd.ExecuteScalar();
            if (obj != DBNull.Value) Result = Convert.ToInt32(obj);
            return Result;
        }

        /// <summary>
        /// Quantity of one component in stock, either everywhere (StoreID 0) or in a set of stores
        /// built from StoreID.
        /// </summary>
        public override decimal StockCompCount(int CompID, int StoreID)
        {
            decimal Result = 0;
            string SQL = "SELECT SUM(Num) FROM Stock WHERE Comp = @CompID";
            if (StoreID != 0)
            {
                // S starts as the store's own ID text and is passed by reference to StoreSubset.
                // Its final text is placed directly into the IN list, so it has to be a
                // comma-separated list of IDs.
                string S = StoreID.ToString(); StoreSubset(StoreID, ref S);
                SQL += " AND Store IN (" + S + ")";
            }
            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Connection);
            cmd.Transaction = Transaction;
            cmd.Parameters.AddWithValue("@CompID", CompID);
            object obj = cmd.ExecuteScalar();
            if (obj != DBNull.Value) Result = Convert.ToDecimal(obj);
            return Result;
        }

        /// <summary>
        /// Reads the quantity of a single stock row within the shared transaction.
        /// </summary>
        public override decimal StockNum(int StockID)
        {
            decimal Result = 0;
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT Num FROM Stock WHERE ID = @StockID", Connection);
            cmd.Transaction = Transaction;
            cmd.Parameters.AddWithValue("@StockID", StockID);
            // A missing row makes ExecuteScalar return null rather than DBNull. Convert.ToDecimal
            // maps null to 0, so both cases yield 0.
            object obj = cmd.ExecuteScalar();
            if (obj != DBNull.Value) Result = Convert.ToDecimal(obj);
            return Result;
        }

        /// <summary>
        /// Total stock value as quantity times price, converted to an integer, so any fractional
        /// part is rounded away.
        /// </summary>
        public override int StockSumma()
        {
            int Result = 0;
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT SUM(Num * Price) FROM Stock", Connection);
            object obj = cmd.ExecuteScalar();
            if (obj != DBNull.Value) Result = Convert.ToInt32(obj);
            return Result;
        }

        /// <summary>
        /// Highest price at which the component is held in any store, read within the shared
        /// transaction, with 0 when it has no stock rows.
        /// </summary>
        public override float StockMaxPrice(int CompID)
        {
            float Result = 0;
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT MAX(Price) FROM Stock WHERE Comp = @Comp", Connection);
            cmd.Transaction = Transaction;
            cmd.Parameters.AddWithValue("@Comp", CompID);
            object obj = cmd.ExecuteScalar();
            if (obj != DBNull.Value) Result = Convert.ToSingle(obj);
            return Result;
        }

        /// <summary>
        /// Finds the newest stock row in a store for a component at exactly this price that holds
        /// at least Num units. For example, rows 3 with 10 units and 8 with 2 units, asked for 5,
        /// give 3. Returns 0 when no row qualifies.
        /// </summary>
        public override int StockIDFind(int StoreID, int CompID, decimal Num, float Price)
        {
            int Result = 0;
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT MAX(ID) FROM Stock WHERE Store = @StoreID AND Comp = @CompID AND Num >= @Num AND Price = @Price", Connection);
            cmd.Parameters.AddWithValue("@StoreID", StoreID);
            cmd.Parameters.AddWithValue("@CompID", CompID);
            cmd.Parameters.AddWithValue("@Num", Num);
            cmd.Parameters.AddWithValue("@Price", Price);
            object obj = cmd.ExecuteScalar();
            if (obj != DBNull.Value) Result = Convert.ToInt32(obj);
            return Result;
        }

        /// <summary>
        /// Looks up the stock row for a store, component and exact price within the shared
        /// transaction. If several rows match, ExecuteScalar returns the first one the server
        /// yields. No match yields null, which Convert.ToInt32 turns into 0.
        /// </summary>
        public override int StockFind(int StoreID, int CompID, float Price)
        {
            int Result = 0;
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT ID FROM Stock WHERE Store = @StoreID AND Comp = @CompID AND Price = @Price", Connection);
            cmd.Transaction = Transaction;
            cmd.Parameters.AddWithValue("@StoreID", StoreID);
            cmd.Parameters.AddWithValue("@CompID", CompID);
            cmd.Parameters.AddWithValue("@Price", Price);
            object obj = cmd.ExecuteScalar();
            if (obj != DBNull.Value) Result = Convert.ToInt32(obj);
            return Result;
        }
    }
}

/*
 * Stores and loads payments, pay orders, customer orders and customer order positions in the MySQL
 * back end of ClassDB, and also looks up the latest serial numbers. Every method builds a
 * MySqlCommand on the shared Connection. Loads run through the shared Adapter into a fresh DataSet
 * and copy each row into model objects. Writes bind parameters and report any execution error as 0
 * or false. Inserts read the new key with SELECT @@IDENTITY on the same command, so the lookup
 * runs in the insert's session. The shared Transaction field ties CustomerOrderDel to
 * CustomerOrderPosDelByOrder, and several pay order and position writes raise refresh events once
 * they succeed.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Data;
using System.ComponentModel;

namespace Comp
{
    public partial class ClassDB_MySQL : ClassDB
    {
#region Payments
        /// <summary>
        ///  Number of payments
        /// </summary>
        /// <returns>Payments count</returns>
        public override int PaymentsCount()
        {
            int res = 0;

            // There is no connection-state check or try block here, so a closed connection or
            // failed query throws to the caller instead of returning 0.
            MySqlCommand cmd = new MySqlCommand("SELECT COUNT(*) FROM Payment", Connection);
            object obj = cmd.ExecuteScalar();
            // COUNT comes back from the driver as a 64-bit number, so Convert.ToInt32 is used
            // instead of a cast; the DBNull guard leaves res at 0.
            if (obj != DBNull.Value) { res = Convert.ToInt32(obj); }
            // return
            return res;
        }
        /// <summary>
        /// Load payments list by filter
        /// </summary>
        /// <param name="Filter">Filter object</param>
        /// <param name="Payments">Payments list</param>
        /// <returns>true - Successfully, false - Error</returns>
        public override bool PaymentsLoad(ClassFilter Filter, ClassList<ClassPayment> Payments)
        {
            // The list is cleared before the connection check, so on a closed connection the
            // caller gets an empty list and false rather than stale entries.
            Payments.Clear();

            // Check connect
            if (Connection.State != ConnectionState.Open) { return false; }

            // SQL statement
            string query = "SELECT p.*, Curr.Symbol " +
                "FROM Payment AS p LEFT JOIN Curr ON " +
                "(p.CurrID = Curr.ID) " +
                "WHERE p.ID > 0";
            // Each optional condition is appended here and its value is bound below under the same
            // flag, so the two blocks must stay in step: a placeholder added here without a bound
            // value makes the command fail.
            if (Filter.IsName) { query += " AND p.Name LIKE @Name"; }
            if (Filter.IsGroup) { query += " AND p.CostItem LIKE @GroupName"; }
            if (Filter.IsComp) { query += " AND p.Period = @CompID"; }
            // Both bounds are inclusive, so AmountMin 10 and AmountMax 20 keep rows whose amount
            // is exactly 10 or exactly 20.
            if (Filter.IsAmount) { query += " AND p.Amount >= @AmountMin AND p.Amount <= @AmountMax"; }
            // As in PayOrdersLoad and CustomerOrdersLoad, the end bound is midnight after DTEnd's
            // day, compared with "<", so the whole last day is included.
            if (Filter.IsPeriod) { query += " AND p.Data >= @Begin AND p.Data < @End"; }
            // Name order also decides the SN numbers handed out in the loop below.
            query += " ORDER BY p.Name";

            MySqlCommand cmd = new MySqlCommand(query, Connection);
            // Wrapping the text in % matches it anywhere in the name. A % or _ inside the filter
            // text acts as a LIKE wildcard, and an empty text matches every non-null name.
            if (Filter.IsName) { cmd.Parameters.AddWithValue("@Name", "%" + Filter.CompName + "%"); }
            if (Filter.IsGroup) { cmd.Parameters.AddWithValue("@GroupName", "%" + Filter.GroupName + "%"); }
            if (Filter.IsComp) { cmd.Parameters.AddWithValue("@CompID", Filter.CompID); }
            if (Filter.IsAmount)
            {
                cmd.Parameters.AddWithValue("@AmountMin", Filter.AmountMin);
                cmd.Parameters.AddWithValue("@AmountMax", Filter.AmountMax);
            }
            if (Filter.IsPeriod)
            {
                // Taking .Date drops the time of day, so a begin value of 14:00 still admits rows
                // from 00:00 of that day.
                cmd.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                cmd.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
            }
            // The shared Adapter's SelectCommand is replaced on every load, so it always holds the
            // most recent query. Fill uses the connection checked above and leaves it open.
            Adapter.SelectCommand = cmd;

            // A new DataSet per call means the result lands in Tables[0] with no rows left over
            // from an earlier load.
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            // SN is a 1-based display number in result order, not a database key: the third
            // payment by name gets SN 3.
            int sn = 0;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                sn++;
                ClassPayment Payment = new ClassPayment();
                Payment.SN = sn;
                // ID is cast with no null check, so that column must come back as a non-null
                // Int32.
                Payment.ID = (int)row["ID"];
                if (!row.IsNull("CostItem")) { Payment.CostItem = (string)row["CostItem"]; }
                if (!row.IsNull("Name")) { Payment.Name = (string)row["Name"]; }
                // Only the ID is set on Period and Curr; no other fields of those objects are read
                // here.
                if (!row.IsNull("Period")) { Payment.Period.ID = (int)row["Period"]; }
                if (!row.IsNull("Data")) { Payment.Data = (DateTime)row["Data"]; }
                if (!row.IsNull("CurrID")) { Payment.Curr.ID = (int)row["CurrID"]; }
                // Symbol comes from the LEFT JOIN and is null when no Curr row has the payment's
                // CurrID, in which case Curr.Symbol keeps its default.
                if (!row.IsNull("Symbol")) { Payment.Curr.Symbol = (string)row["Symbol"]; }
                // Convert.ToSingle accepts whichever numeric type the driver returns for Amount,
                // whereas a (float) cast would need the boxed value to be exactly a float.
                if (!row.IsNull("Amount")) { Payment.Summa = Convert.ToSingle(row["Amount"]); }
                //
                Payments.Add(Payment);
            }

            // An empty result is still a success: the list stays empty and true is returned.
            return true;
        }
        /// <summary>
        /// Add new payment
        /// </summary>
        /// <param name="obj">Payment object</param>
        /// <returns>ID payment</returns>
        public override int PaymentAdd(ClassPayment obj)
        {
            // SQL statement
            MySqlCommand cmd = new MySqlCommand(
                "INSERT INTO Payment (CostItem, Name, Period, Data, CurrID, Amount) " +
                "VALUES (@CostItem, @Name, @Period, @Data, @CurrID, @Amount)", Connection);
            //
            cmd.Parameters.AddWithValue("@CostItem", obj.CostItem);
            // Period and Curr are written by ID alone, and an ID of 0 is stored as 0. The pay
            // order and customer order inserts below instead turn 0 into NULL.
            cmd.Parameters.AddWithValue("@Name", obj.Name);
            cmd.Parameters.AddWithValue("@Period", obj.Period.ID);
            cmd.Parameters.AddWithValue("@Data", obj.Data);
            cmd.Parameters.AddWithValue("@CurrID", obj.Curr.ID);
            cmd.Parameters.AddWithValue("@Amount", obj.Summa);
            // Any insert failure is reported as ID 0 and the exception is discarded, so callers
            // must treat 0 as failure.
            try { cmd.ExecuteNonQuery(); }
            catch { return 0; }
            // Get ID
            cmd.CommandText = "SELECT @@IDENTITY";
            // Reusing the command keeps it on the same connection, and @@IDENTITY holds that
            // session's last auto-increment value, so it yields the key just inserted. The insert
            // parameters stay attached but are unused by the new text. This lookup has no try
            // block, so its errors reach the caller.
            object obj_id = cmd.ExecuteScalar();
            if (obj_id == DBNull.Value) { return 0; }
            else
            {
                // The key arrives as a 64-bit number; Convert.ToInt32 narrows it and throws an
                // OverflowException if the key exceeds int range.
                int res = Convert.ToInt32(obj_id);
                return res;
            }
        }
        /// <summary>
        /// Edit payment
        /// </summary>
        /// <param name="obj">Payment object</param>
        /// <returns>true - Successfully, false - Error</returns>
        public override bool PaymentEdit(ClassPayment obj)
        {
            // SQL statement
            MySqlCommand cmd = new MySqlCommand(
                "UPDATE Payment SET CostItem = @CostItem, Name = @Name, Period = @Period, Data = @Data, CurrID = @CurrID, Amount = @Amount WHERE ID = @ID", Connection);
            //
            cmd.Parameters.AddWithValue("@CostItem", obj.CostItem);
            cmd.Parameters.AddWithValue("@Name", obj.Name);
            cmd.Parameters.AddWithValue("@Period", obj.Period.ID);
            cmd.Parameters.AddWithValue("@Data", obj.Data);
            cmd.Parameters.AddWithValue("@CurrID", obj.Curr.ID);
            cmd.Parameters.AddWithValue("@Amount", obj.Summa);
            // ID is the only WHERE key. If no row has that ID, nothing changes and the method
            // still returns true, because only an exception yields false.
            cmd.Parameters.AddWithValue("@ID", obj.ID);
            //
            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Delete payment
        /// </summary>
        /// <param name="obj">Payment object</param>
        /// <returns>true - Successfully, false - Error</returns>
        public override bool PaymentDel(ClassPayment obj)
        {
            // SQL statement
            MySqlCommand cmd = new MySqlCommand("DELETE FROM Payment WHERE ID = @ID", Connection);
            // Only obj.ID is used. Deleting an ID that does not exist still returns true.
            cmd.Parameters.AddWithValue("@ID", obj.ID);
            //
            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Delete all payments
        /// </summary>
        /// <returns>true - Successfully, false - Error</returns>
        public override bool PaymentsDel()
        {
            // SQL statement
            MySqlCommand cmd = new MySqlCommand("DELETE FROM Payment", Connection);
            //
            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            // This removes every payment row in a single statement, outside any transaction.
            return true;
        }
#endregion

#region PayOrder
        /// <summary>
        /// Load list of pay orders by criteria
        /// </summary>
        /// <param name="Filter">Criteria object</param>
        /// <param name="PayOrders">Pay orders list</param>
        /// <returns>true - Successfully, false - Error</returns>
        public override bool PayOrdersLoad(ClassFilterRec Filter, BindingList<ClassPayOrder> PayOrders)
        {
            // Clear
            PayOrders.Clear();
            // Check connect
            if (Connection.State != ConnectionState.Open) { return false; }
            // SQL statement
            string query = "SELECT PayOrder.*, Orders.Num AS o_num " +
                "FROM PayOrder LEFT JOIN Orders ON " +
                "(PayOrder.OrderID = Orders.ID) " +
                "WHERE PayOrder.ID > 0";
            // Period
            if (Filter.IsPeriod) { query += " AND (PayOrder.Data >= @Begin AND PayOrder.Data < @End)"; }
            // Purchase order
            if (Filter.OrderID > 0) { query += " AND PayOrder.OrderID = @OrderID"; }
            query += " ORDER BY PayOrder.Data DESC";
            //
            MySqlCommand cmd = new MySqlCommand(query, Connection);
            // This uses the same day-granular bounds as PaymentsLoad: from midnight of DTBegin's
            // day up to, but not including, midnight after DTEnd's day.
            if (Filter.IsPeriod)
            {
                cmd.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                cmd.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
            }
            // An OrderID of 0 or less means no order filter; a positive value keeps only pay
            // orders linked to that order. Rows come back newest first.
            if (Filter.OrderID > 0) { cmd.Parameters.AddWithValue("@OrderID", Filter.OrderID); }
            Adapter.SelectCommand = cmd;
            DataSet ds = new DataSet();
            // Fill runs on the open connection checked above; each row becomes one ClassPayOrder
            // in date-descending order.
            Adapter.Fill(ds);
            //
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ClassPayOrder obj = new ClassPayOrder();
                // ID, Number, Data and Amount are read with no null checks, so those columns must
                // hold a value in every row. Note, OrderID and the joined order number are
                // optional.
                obj.ID = (int)row["ID"];
                obj.Number = (string)row["Number"];
                obj.Data = (DateTime)row["Data"];
                // Convert.ToDecimal copes with whatever numeric type the driver returns for
                // Amount.
                obj.Amount = Convert.ToDecimal(row["Amount"]);
                if (!row.IsNull("Note")) { obj.Note = (string)row["Note"]; }
                if (!row.IsNull("OrderID")) { obj.Order.ID = (int)row["OrderID"]; }
                // o_num is null when the pay order has no OrderID or no Orders row has that ID,
                // and then Order.Num stays unset.
                if (!row.IsNull("o_num")) { obj.Order.Num = (string)row["o_num"]; }
                //
                PayOrders.Add(obj);
            }
            return true;
        }
        /// <summary>
        /// Add new pay order
        /// </summary>
        /// <param name="obj">Pay order object</param>
        /// <returns>ID pay order</returns>
        public override int PayOrderAdd(ClassPayOrder obj)
        {
            // SQL statement
            MySqlCommand cmd = new MySqlCommand("INSERT INTO PayOrder (Data, Number, Amount, Note, OrderID) VALUES (@Data, @Number, @Amount, @Note, @OrderID)", Connection);
            // The insert joins whatever transaction the shared Transaction field holds, so a
            // caller can group it with other writes on the same connection.
            cmd.Transaction = Transaction;
            // Parameters
            cmd.Parameters.AddWithValue("@Data", obj.Data);
            cmd.Parameters.AddWithValue("@Number", obj.Number);
            cmd.Parameters.AddWithValue("@Amount", obj.Amount);
            cmd.Parameters.AddWithValue("@Note", obj.Note);
            // An Order.ID of 0 means no linked order and is stored as NULL, which PayOrdersLoad
            // reads back as an order left at its defaults.
            if (obj.Order.ID != 0) { cmd.Parameters.AddWithValue("@OrderID", obj.Order.ID); }
            else { cmd.Parameters.AddWithValue("@OrderID", DBNull.Value); }
            //
            try { cmd.ExecuteNonQuery(); }
            catch { return 0; }
            // Get ID
            cmd.CommandText = "SELECT @@IDENTITY";
            // @@IDENTITY is read on the same command, and therefore in the same session and
            // transaction as the insert, so it returns this row's key.
            object res = cmd.ExecuteScalar();
            if (res == DBNull.Value) { return 0; }
            // The refresh event fires only after a key is obtained; failed inserts return 0 before
            // reaching it, so listeners hear only about stored rows.
            int PayOrderID = Convert.ToInt32(res);
            //
            if (EventPayOrderRefresh != null) { EventPayOrderRefresh.Invoke(); }
            return PayOrderID;
        }
        /// <summary>
        /// Edit pay order
        /// </summary>
        /// <param name="obj">Pay order object</param>
        /// <returns>true - Successfully, false - Error</returns>
        public override bool PayOrderEdit(ClassPayOrder obj)
        {
            // SQL statement
            MySqlCommand cmd = new MySqlCommand("UPDATE PayOrder " +
                "SET Data = @Data, Number = @Number, Amount = @Amount, Note = @Note, OrderID = @OrderID WHERE ID = @ID", Connection);
            // Parameters
            cmd.Parameters.AddWithValue("@Data", obj.Data);
            cmd.Parameters.AddWithValue("@Number", obj.Number);
            cmd.Parameters.AddWithValue("@Amount", obj.Amount);
            cmd.Parameters.AddWithValue("@Note", obj.Note);
            // As in PayOrderAdd, an Order.ID of 0 clears the link by writing NULL.
            if (obj.Order.ID != 0) { cmd.Parameters.AddWithValue("@OrderID", obj.Order.ID); }
            else { cmd.Parameters.AddWithValue("@OrderID", DBNull.Value); }
            // ID selects the row. A missing ID changes nothing and still returns true.
            cmd.Parameters.AddWithValue("@ID", obj.ID);
            //
            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Delete pay order
        /// </summary>
        /// <param name="ID">Pay order ID</param>
        /// <returns>true - Successfully, false - Error</returns>
        public override bool PayOrderDel(int ID)
        {
            // Command
            MySqlCommand cmd = new MySqlCommand("DELETE FROM PayOrder WHERE ID = @ID", Connection);
            // This overload takes the key itself rather than an object; any non-throwing delete
            // counts as success.
            cmd.Parameters.AddWithValue("@ID", ID);
            //
            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Delete all pay orders
        /// </summary>
        /// <returns>true - Successfully, false - Error</returns>
        public override bool PayOrdersDel()
        {
            // This removes every pay order in one statement, outside any transaction.
            MySqlCommand cmd = new MySqlCommand("DELETE FROM PayOrder", Connection);
            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
#endregion

#region CustomerOrder
        /// <summary>
        /// Load Customer orders list by filter
        /// </summary>
        /// <param name="Filter">Filter object</param>
        /// <param name="CustomerOrders">Orders list</param>
        /// <returns>true - Successfully, false - Error</returns>
        public override bool CustomerOrdersLoad(ClassFilterRec Filter, BindingList<ClassCustomerOrder> CustomerOrders)
        {
            // The log lines at entry and exit bracket the load, and the exit line records how many
            // rows came back.
            ClassLog.WriteEx("CustomerOrdersLoad Loading");

            // Clear
            CustomerOrders.Clear();
            // Check connect
            if (Connection.State != ConnectionState.Open) { return false; }
            // SQL statement
            string query = "SELECT CustomerOrder.*, Providers.Name AS p_name, " +
                "(SELECT SUM(Qty * CAST(Price AS DECIMAL(9,2))) FROM CustomerOrderPos WHERE CustomerOrderPos.OrderID = CustomerOrder.ID) AS Amount, " +
                "(SELECT COUNT(ID) FROM LinkOrder WHERE LinkOrder.CustOrderID = CustomerOrder.ID) AS SuppOrdersQty " +
                "FROM CustomerOrder LEFT JOIN Providers ON " +
                "(CustomerOrder.CustomerID = Providers.ID)";
            // Period and state
            query += " WHERE CustomerOrder.ID > 0";
            // The period uses the same day-granular bounds as the other loads.
            if (Filter.IsPeriod) { query += " AND (CustomerOrder.Data >= @Begin AND CustomerOrder.Data < @End)"; }
            // Customer
            if (Filter.Provider.ID > 0) { query += " AND CustomerID = @CustomerID"; }
            // State
            if (Filter.State > -1) { query += " AND CustomerOrder.State = @State"; }
            // Date then number order fixes both the row order and the SN numbers assigned below.
            query += " ORDER BY CustomerOrder.Data, CustomerOrder.Number";

            MySqlCommand cmd = new MySqlCommand(query, Connection);
            // The parameters bound here mirror the conditions appended above, one for one.
            if (Filter.IsPeriod)
            {
                cmd.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                cmd.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
            }
            if (Filter.Provider.ID > 0) { cmd.Parameters.AddWithValue("@CustomerID", Filter.Provider.ID); }
            // A State of -1 or below means any state; a value of 0 or more selects exactly that
            // state.
            if (Filter.State > -1) { cmd.Parameters.AddWithValue("@State", Filter.State); }
            Adapter.SelectCommand = cmd;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ClassCustomerOrder rec = new ClassCustomerOrder();
                // SN follows the list count, which starts at 0 because the list was cleared, so
                // rows are numbered 1, 2, 3 in query order.
                rec.SN = CustomerOrders.Count + 1;
                rec.ID = (int)row["ID"];
                // Number, State and Note are read with no null checks, so these columns must be
                // filled in every row or the cast throws.
                rec.Number = (string)row["Number"];
                if (!row.IsNull("Data")) { rec.Data = (DateTime)row["Data"]; }
                if (!row.IsNull("DeliveryData")) { rec.DeliveryData = (DateTime)row["DeliveryData"]; }
                if (!row.IsNull("CustomerID")) { rec.Customer.ID = (int)row["CustomerID"]; }
                if (!row.IsNull("p_name")) { rec.Customer.Name = (string)row["p_name"]; }
                rec.State = (int)row["State"];
                rec.Note = (string)row["Note"];
                // Amount is computed per order by the subquery as the sum of Qty times Price
                // rounded to two decimals: positions of 2 × 10.50 and 1 × 3 give 24.00. An order
                // with no positions yields NULL, which leaves Amount at its default.
                if (!row.IsNull("Amount")) { rec.Amount = Convert.ToDecimal(row["Amount"]); }
                if (!row.IsNull("Contract")) { rec.Contract = (string)row["Contract"]; }
                // COUNT of linked LinkOrder rows gives 0 rather than NULL when there are none. It
                // arrives as a 64-bit value, hence Convert.ToInt32.
                if (!row.IsNull("SuppOrdersQty")) { rec.SuppOrdersQty = Convert.ToInt32(row["SuppOrdersQty"]); }
                // Only the IDs of Store and Person are loaded; their other fields are not read by
                // this query.
                if (!row.IsNull("StoreID")) { rec.Store.ID = (int)row["StoreID"]; }
                if (!row.IsNull("PersonID")) { rec.Person.ID = (int)row["PersonID"]; }
                if (!row.IsNull("Path")) { rec.Path = (string)row["Path"]; }
                // A NULL date leaves DatePay or DateFinished without a value, matching how
                // CustomerOrderAdd writes NULL for those fields.
                if (!row.IsNull("DatePay")) { rec.DatePay = (DateTime)row["DatePay"]; }
                if (!row.IsNull("DateFinished")) { rec.DateFinished = (DateTime)row["DateFinished"]; }
                //
                CustomerOrders.Add(rec);
            }
            // The count logged is the DataSet row count, which equals the number of records added
            // to the list.
            ClassLog.WriteEx("CustomerOrdersLoad Loaded - " + ds.Tables[0].Rows.Count.ToString());
            return true;
        }
        /// <summary>
        /// Add new customer order
        /// </summary>
        /// <param name="obj">Customer order object</param>
        /// <returns>ID customer order</returns>
        public override int CustomerOrderAdd(ClassCustomerOrder obj)
        {
            // SQL statement
            MySqlCommand cmd = new MySqlCommand("INSERT INTO CustomerOrder (Number, Data, DeliveryData, CustomerID, State, Note, Contract, StoreID, PersonID, Path, DatePay, DateFinished) " +
                "VALUES (@Number, @Data, @DeliveryData, @CustomerID, @State, @Note, @Contract, @StoreID, @PersonID, @Path, @DatePay, @DateFinished)", Connection);
            //
            cmd.Parameters.AddWithValue("@Number", obj.Number);
            cmd.Parameters.AddWithValue("@Data", obj.Data);
            cmd.Parameters.AddWithValue("@DeliveryData", obj.DeliveryData);
            // A Customer.ID of 0 means no customer and is stored as NULL, so the LEFT JOIN in
            // CustomerOrdersLoad returns no name for it.
            if (obj.Customer.ID != 0) { cmd.Parameters.AddWithValue("@CustomerID", obj.Customer.ID); }
            else { cmd.Parameters.AddWithValue("@CustomerID", DBNull.Value); }
            cmd.Parameters.AddWithValue("@State", obj.State);
            cmd.Parameters.AddWithValue("@Note", obj.Note);
            cmd.Parameters.AddWithValue("@Contract", obj.Contract);
            // Store and Person follow the same rule: an ID of 0 is stored as NULL.
            if (obj.Store.ID != 0) { cmd.Parameters.AddWithValue("@StoreID", obj.Store.ID); }
            else { cmd.Parameters.AddWithValue("@StoreID", DBNull.Value); }
            if (obj.Person.ID != 0) { cmd.Parameters.AddWithValue("@PersonID", obj.Person.ID); }
            else { cmd.Parameters.AddWithValue("@PersonID", DBNull.Value); }
            cmd.Parameters.AddWithValue("@Path", obj.Path);
            // DatePay and DateFinished are nullable; with no value they are written as NULL
            // instead of a default date.
            if (obj.DatePay.HasValue) { cmd.Parameters.AddWithValue("@DatePay", obj.DatePay.Value); }
            else { cmd.Parameters.AddWithValue("@DatePay", DBNull.Value); }
            if (obj.DateFinished.HasValue) { cmd.Parameters.AddWithValue("@DateFinished", obj.DateFinished.Value); }
            else { cmd.Parameters.AddWithValue("@DateFinished", DBNull.Value); }
            //
            try { cmd.ExecuteNonQuery(); }
            catch { return 0; }
            // Get ID
            cmd.CommandText = "SELECT @@IDENTITY";
            object res = cmd.ExecuteScalar();
            if (res == DBNull.Value) { return 0; }
            // The key is read in the insert's session via @@IDENTITY, as in the other inserts.
            int OrderID = Convert.ToInt32(res);
            // Update object
            if (OrderID != 0) { obj.ID = OrderID; }
            return OrderID;
        }
        /// <summary>
        /// Edit customer order
        /// </summary>
        /// <param name="obj">Customer order object</param>
        /// <returns>true - Successfully, false - Error</returns>
        public override bool CustomerOrderEdit(ClassCustomerOrder obj)
        {
            // SQL statement
            MySqlCommand cmd = new MySqlCommand("UPDATE CustomerOrder SET Number = @Number, Data = @Data, DeliveryData = @DeliveryData, CustomerID = @CustomerID, State = @State, Note = @Note, Contract = @Contract, " +
                "StoreID = @StoreID, PersonID = @PersonID, Path = @Path, DatePay = @DatePay, DateFinished = @DateFinished WHERE ID = @ID", Connection);
            //
            cmd.Parameters.AddWithValue("@Number", obj.Number);
            cmd.Parameters.AddWithValue("@Data", obj.Data);
            cmd.Parameters.AddWithValue("@DeliveryData", obj.DeliveryData);
            // The NULL mapping for zero IDs and empty dates matches CustomerOrderAdd, so an edit
            // can clear a customer, store, person or date.
            if (obj.Customer.ID != 0) { cmd.Parameters.AddWithValue("@CustomerID", obj.Customer.ID); }
            else { cmd.Parameters.AddWithValue("@CustomerID", DBNull.Value); }
            cmd.Parameters.AddWithValue("@State", obj.State);
            cmd.Parameters.AddWithValue("@Note", obj.Note);
            cmd.Parameters.AddWithValue("@Contract", obj.Contract);
            if (obj.Store.ID != 0) { cmd.Parameters.AddWithValue("@StoreID", obj.Store.ID); }
            else { cmd.Parameters.AddWithValue("@StoreID", DBNull.Value); }
            if (obj.Person.ID != 0) { cmd.Parameters.AddWithValue("@PersonID", obj.Person.ID); }
            else { cmd.Parameters.AddWithValue("@PersonID", DBNull.Value); }
            cmd.Parameters.AddWithValue("@Path", obj.Path);
            if (obj.DatePay.HasValue) { cmd.Parameters.AddWithValue("@DatePay", obj.DatePay.Value); }
            else { cmd.Parameters.AddWithValue("@DatePay", DBNull.Value); }
            if (obj.DateFinished.HasValue) { cmd.Parameters.AddWithValue("@DateFinished", obj.DateFinished.Value); }
            else { cmd.Parameters.AddWithValue("@DateFinished", DBNull.Value); }
            // ID selects the row. An ID with no matching row changes nothing and still reports
            // true.
            cmd.Parameters.AddWithValue("@ID", obj.ID);
            //
            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Delete customer order
        /// </summary>
        /// <param name="obj">Customer order object</param>
        /// <returns>true - Successfully, false - Error</returns>
        public override bool CustomerOrderDel(ClassCustomerOrder obj)
        {
            // This opens a transaction in the shared Transaction field, which
            // CustomerOrderPosDelByOrder attaches to its own command. The positions are removed
            // first, and a failure in either delete rolls back both, leaving both tables as they
            // were.
            Transaction = Connection.BeginTransaction();

            // Customer order position
            if (!CustomerOrderPosDelByOrder(obj.ID))
            {
                // A failed position delete aborts the method before the order row is touched.
                Transaction.Rollback();
                return false;
            }

            MySqlCommand cmd = new MySqlCommand("DELETE FROM CustomerOrder WHERE ID = @ID", Connection);
            // Binding the order delete to the same transaction keeps it inside the rollback and
            // commit below.
            cmd.Transaction = Transaction;
            cmd.Parameters.AddWithValue("@ID", obj.ID);
            try { cmd.ExecuteNonQuery(); }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            // The commit happens only after both deletes have succeeded.
            Transaction.Commit();
            return true;
        }
        /// <summary>
        /// Delete all customer orders
        /// </summary>
        /// <returns>true - Successfully, false - Error</returns>
        public override bool CustomerOrdersDel()
        {
            // SQL statement
            MySqlCommand cmd = new MySqlCommand("DELETE FROM CustomerOrder", Connection);
            // Only CustomerOrder rows are removed here; positions are left in place and are
            // cleared separately by CustomerOrderPosDelAll.
            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
#endregion

#region CustomerOrderPosition
        /// <summary>
        /// Load customer order positions by criteria
        /// </summary>
        /// <param name="Filter">Criteria object</param>
        /// <param name="Positions">Positions list</param>
        /// <returns>true - Successfully, false - Error</returns>
        public override bool CustomerOrderPosLoad(ClassFilterRec Filter, ClassList<ClassCustomerOrderPos> Positions)
        {
            // The log lines at entry and exit record the load and its row count.
            ClassLog.WriteEx("CustomerOrderPosLoad Loading");

            // Clear
            Positions.Clear();
            // Check connect
            if (Connection.State != ConnectionState.Open) { return false; }
            // SQL statement
            string query = "SELECT CustomerOrderPos.*, Product.Name AS p_name, Product.Description AS p_des, Component.Name AS c_name, Component.Code AS c_code " +
                "FROM CustomerOrderPos LEFT JOIN Product ON " +
                "(CustomerOrderPos.ProductID = Product.ID) LEFT JOIN Component ON (CustomerOrderPos.CompID = Component.ID) " +
                "WHERE CustomerOrderPos.ID > 0";
            // Orders
            if (Filter.Order > 0) { query += " AND CustomerOrderPos.OrderID = @OrderID"; }
            // Positions without a product have a NULL Product.Name, which MySQL sorts first in
            // ascending order.
            query += " ORDER BY Product.Name";
            MySqlCommand cmd = new MySqlCommand(query, Connection);
            // An Order of 0 or less applies no order filter and loads the positions of every
            // order.
            if (Filter.Order > 0) { cmd.Parameters.AddWithValue("@OrderID", Filter.Order); }
            Adapter.SelectCommand = cmd;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ClassCustomerOrderPos pos = new ClassCustomerOrderPos();
                // SN counts from 1 in product-name order because the list was cleared at the
                // start.
                pos.SN = Positions.Count + 1;
                pos.ID = (int)row["ID"];
                // OrderID is cast with no null check, so every position row must reference an
                // order.
                pos.Order.ID = (int)row["OrderID"];
                if (!row.IsNull("ProductID")) { pos.Product.ID = (int)row["ProductID"]; }
                if (!row.IsNull("p_name")) { pos.Product.Name = (string)row["p_name"]; }
                if (!row.IsNull("p_des")) { pos.Product.Description = (string)row["p_des"]; }
                // Qty is read as decimal and Price as float. Convert handles whatever numeric
                // types the driver returns.
                pos.Qty = Convert.ToDecimal(row["Qty"]);
                pos.Price = Convert.ToSingle(row["Price"]);
                // Component name and code come from the LEFT JOIN and stay unset when CompID is
                // NULL or matches no Component row.
                if (!row.IsNull("CompID")) { pos.Comp.ID = (int)row["CompID"]; }
                if (!row.IsNull("c_name")) { pos.Comp.Name = (string)row["c_name"]; }
                if (!row.IsNull("c_code")) { pos.Comp.Code = (string)row["c_code"]; }
                //
                Positions.Add(pos);
            }
            ClassLog.WriteEx("CustomerOrderPosLoad Loaded - " + ds.Tables[0].Rows.Count.ToString());
            return true;
        }
        /// <summary>
        /// Add new customer order position
        /// </summary>
        /// <param name="obj">Customer order position object</param>
        /// <returns>ID customer order position</returns>
        public override int CustomerOrderPosAdd(ClassCustomerOrderPos obj)
        {
            // SQL statement
            MySqlCommand cmd = new MySqlCommand("INSERT INTO CustomerOrderPos (OrderID, ProductID, Qty, Price, CompID) " +
                "VALUES (@OrderID, @ProductID, @Qty, @Price, @CompID)", Connection);
            // The insert joins the shared transaction when one is open, so it can be grouped with
            // other writes.
            cmd.Transaction = Transaction;
            //
            cmd.Parameters.AddWithValue("@OrderID", obj.Order.ID);
            // Product and Comp are both optional; an ID of 0 is stored as NULL. OrderID, by
            // contrast, is written exactly as given.
            if (obj.Product.ID != 0) { cmd.Parameters.AddWithValue("@ProductID", obj.Product.ID); }
            else { cmd.Parameters.AddWithValue("@ProductID", DBNull.Value); }
            cmd.Parameters.AddWithValue("@Qty", obj.Qty);
            cmd.Parameters.AddWithValue("@Price", obj.Price);
            if (obj.Comp.ID != 0) { cmd.Parameters.AddWithValue("@CompID", obj.Comp.ID); }
            else { cmd.Parameters.AddWithValue("@CompID", DBNull.Value); }
            //
            try { cmd.ExecuteNonQuery(); }
            catch { return 0; }
            // Get ID
            cmd.CommandText = "SELECT @@IDENTITY";
            // The key is read via @@IDENTITY on the same command, so it belongs to the row just
            // inserted.
            object res = cmd.ExecuteScalar();
            if (res == DBNull.Value) { return 0; }
            // The refresh event fires only after the key is obtained, so failed inserts do not
            // notify listeners.
            int PosID = Convert.ToInt32(res);
            //
            if (EventCustomerOrderPosRefresh != null) { EventCustomerOrderPosRefresh.Invoke(); }
            return PosID;
        }
        /// <summary>
        /// Edit customer order position
        /// </summary>
        /// <param name="obj">Order position object</param>
        /// <returns>true - Successfully, false - Error</returns>
        public override bool CustomerOrderPosEdit(ClassCustomerOrderPos obj)
        {
            // SQL statement
            MySqlCommand cmd = new MySqlCommand("UPDATE CustomerOrderPos SET OrderID = @OrderID, ProductID = @ProductID, Qty = @Qty, Price = @Price, CompID = @CompID WHERE ID = @ID", Connection);
            //
            cmd.Parameters.AddWithValue("@OrderID", obj.Order.ID);
            if (obj.Product.ID != 0) { cmd.Parameters.AddWithValue("@ProductID", obj.Product.ID); }
            else { cmd.Parameters.AddWithValue("@ProductID", DBNull.Value); }
            cmd.Parameters.AddWithValue("@Qty", obj.Qty);
            cmd.Parameters.AddWithValue("@Price", obj.Price);
            if (obj.Comp.ID != 0) { cmd.Parameters.AddWithValue("@CompID", obj.Comp.ID); }
            else { cmd.Parameters.AddWithValue("@CompID", DBNull.Value); }
            // ID selects the row. All other columns, including OrderID, are overwritten with obj's
            // values.
            cmd.Parameters.AddWithValue("@ID", obj.ID);
            //
            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            //
            if (EventCustomerOrderPosRefresh != null) { EventCustomerOrderPosRefresh.Invoke(); }
            // Listeners are notified only after the update succeeds; a caught exception returns
            // false first.
            return true;
        }
        /// <summary>
        /// Delete customer order position
        /// </summary>
        /// <param name="ID">Customer Order position ID</param>
        /// <returns>true - Successfully, false - Error</returns>
        public override bool CustomerOrderPosDel(int ID)
        {
            // SQL statement
            MySqlCommand cmd = new MySqlCommand("DELETE FROM CustomerOrderPos WHERE ID = @ID", Connection);
            // This takes the position key directly. A missing ID still counts as success and fires
            // the event.
            cmd.Parameters.AddWithValue("@ID", ID);
            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            //
            if (EventCustomerOrderPosRefresh != null) { EventCustomerOrderPosRefresh.Invoke(); }
            // The event fires after every delete that does not throw.
            return true;
        }
        /// <summary>
        /// Delete customer Order positions by order
        /// </summary>
        /// <param name="OrderID">Order ID</param>
        /// <returns>true - Successfully, false - Error</returns>
        public override bool CustomerOrderPosDelByOrder(int OrderID)
        {
            // Command
            MySqlCommand cmd = new MySqlCommand("DELETE FROM CustomerOrderPos WHERE OrderID = @OrderID", Connection);
            // The delete joins the shared transaction, which is how CustomerOrderDel can roll it
            // back together with the order row.
            cmd.Transaction = Transaction;
            cmd.Parameters.AddWithValue("@OrderID", OrderID);
            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            // When called from CustomerOrderDel, listeners are notified before that method commits
            // or rolls back.
            if (EventCustomerOrderPosRefresh != null) { EventCustomerOrderPosRefresh.Invoke(); }
            return true;
        }
        /// <summary>
        /// Delete all customer orders positions
        /// </summary>
        /// <returns>true - Successfully, false - Error</returns>
        public override bool CustomerOrderPosDelAll()
        {
            // This removes every position in one statement, with no transaction and no refresh
            // event.
            MySqlCommand cmd = new MySqlCommand("DELETE FROM CustomerOrderPos", Connection);
            try { cmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        #endregion

        /// <summary>
        /// Вернуть последний серийный номер
        /// </summary>
        public override string SNGetLast()
        {
            // An empty string is returned when no serial number qualifies.
            string num = "";
            // The condition on Product.NeedSN drops serials whose product is missing or not
            // flagged, so the LEFT JOIN acts as an inner join. Among the rest, the row with the
            // highest SN.ID is returned.
            string query = "SELECT Num FROM SN LEFT JOIN Product ON (SN.ProductID = Product.ID) WHERE Product.NeedSN = 1 ORDER BY SN.ID DESC LIMIT 1";

            // Passing Transaction lets the lookup run inside the current transaction, so it can
            // see serials written there before commit.
            MySqlCommand cmd = new MySqlCommand(query, Connection, Transaction);
            object sn = cmd.ExecuteScalar();
            // ExecuteScalar gives null when no row matches and DBNull when Num is NULL; both cases
            // leave num empty.
            if ((sn != null) && (sn != DBNull.Value))
            {
                num = (string)sn;
            }
            
            return num;
        }
        /// <summary>
        /// Вернуть последний серийный номер
        /// </summary>
        public override string SNGetLast(int ProductID)
        {
            string num = "";
            // Unlike the overload above, this checks no NeedSN flag and returns the highest-ID
            // serial of the given product.
            string query = "SELECT Num FROM SN WHERE ProductID = @ProductID ORDER BY ID DESC LIMIT 1";

            MySqlCommand cmd = new MySqlCommand(query, Connection, Transaction);            
            // The product key is bound as a parameter; a product with no serials yields an empty
            // string.
            cmd.Parameters.AddWithValue("@ProductID", ProductID);
            object sn = cmd.ExecuteScalar();
            if ((sn != null) && (sn != DBNull.Value))
            {
                num = (string)sn;
            }

            return num;
        }
    }
}

/*
 * Reads and writes production batches, reserves and their positions, ordered quantities and task
 * counts in SQL Server, as overrides of the ClassDB base. Every method runs on the shared
 * Connection. The load methods and ReservesGetAutoNo also use the shared Adapter, and several
 * writes join the shared Transaction when one is set. Load methods clear the target list, return
 * false if the connection is closed, fill a DataSet and map its rows to objects numbered by SN
 * from 1. Add methods insert a row and then read @@IDENTITY on the same connection, returning 0 on
 * failure. Edit and delete methods report failure as false instead of throwing. ReserveDel starts
 * its own transaction so that a reserve and its positions are deleted together.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Linq;

namespace Comp
{
    public partial class ClassDB_SQL : ClassDB
    {
        /// <summary>
        /// Sums OrderPos.Qty over the positions of orders in one batch. A CompID or ItemID of 0
        /// drops that filter. Although the join is a LEFT JOIN, the WHERE test on Orders.BatchID
        /// rejects positions with no matching order, because their BatchID comes back NULL. SUM
        /// over no rows yields NULL, which arrives as DBNull, so the result stays 0. Exceptions
        /// from the query are not caught here and reach the caller.
        /// </summary>
        public override int OrderPosGetQtyOrderedByBatch(int BatchID, int CompID, int ItemID = 0)
        {
            int Result = 0;
            string SQL = "SELECT SUM(OrderPos.Qty) FROM OrderPos LEFT JOIN Orders ON (OrderPos.OrderID = Orders.ID) WHERE Orders.BatchID = @BatchID";
            if (CompID != 0) SQL = SQL + " AND OrderPos.CompID = @CompID";
            if (ItemID != 0) SQL = SQL + " AND OrderPos.ItemID = @ItemID";
            SqlCommand MyCommand = new SqlCommand(SQL, Connection);
            MyCommand.Parameters.AddWithValue("@BatchID", BatchID);
            if (CompID != 0) MyCommand.Parameters.AddWithValue("@CompID", CompID);
            if (ItemID != 0) MyCommand.Parameters.AddWithValue("@ItemID", ItemID);
            object obj = MyCommand.ExecuteScalar();
            if (obj != DBNull.Value) Result = Convert.ToInt32(obj);
            return Result;
        }
        //------
        public override decimal OrderPosGetQtyOrdered(int CompID, int ClientID = 0)
        {
            // One OrderPos row can appear several times when its order is linked to more than one
            // customer order through LinkOrder. Sorting by OrderPos.ID groups those copies so that
            // the loop below can count each position once. Only orders with State = 2 are
            // included. A ClientID of 0 drops the customer filter.
            string SQL = "SELECT OrderPos.ID, OrderPos.Qty FROM OrderPos" +
                " LEFT JOIN Orders ON (OrderPos.OrderID = Orders.ID)" +
                " LEFT JOIN LinkOrder ON (Orders.ID = LinkOrder.SuppOrderID)" +
                " LEFT JOIN CustomerOrder ON (LinkOrder.CustOrderID = CustomerOrder.ID)" +
                " WHERE Orders.State = 2 AND OrderPos.CompID = @CompID";
            if (ClientID != 0) SQL += " AND CustomerOrder.CustomerID = @ClientID";
            SQL += " ORDER BY OrderPos.ID";
            SqlCommand MyCommand = new SqlCommand(SQL, Connection);
            MyCommand.Parameters.AddWithValue("@CompID", CompID);
            if (ClientID != 0) MyCommand.Parameters.AddWithValue("@ClientID", ClientID);
            Adapter.SelectCommand = MyCommand;
            DataSet Dataset = new DataSet();
            Adapter.Fill(Dataset);
            // Tracks the last position ID added. A run of equal IDs adds Qty only once: rows (5,
            // 10), (5, 10), (7, 3) give 10 + 3 = 13. Because the tracker starts at 0, the first
            // row is always counted unless its ID is 0.
            int ID = 0;
            decimal Result = 0;
            foreach (DataRow MyRow in Dataset.Tables[0].Rows)
            {
                if (ID != (int)MyRow["ID"])
                {
                    ID = (int)MyRow["ID"];
                    // The unboxing cast requires the Qty column to come back as decimal. Any other
                    // numeric type throws InvalidCastException.
                    Result += (decimal)MyRow["Qty"];
                }

            }
            return Result;
        }
        //------
        public override bool BatchesLoad(ClassFilterRec Filter, ClassList<ClassBatch> Batches, ClassBatch.enumProduction State)
        {
            // The list is cleared before the connection check, so on a closed connection the
            // caller gets an empty list and false.
            Batches.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            string SQL = "SELECT Batch.*, Product.Name AS prod_name, Product.Description AS prod_desc, Providers.Name AS prov_name FROM Batch" +
                " LEFT JOIN Product ON (Batch.ProductID = Product.ID)" +
                " LEFT JOIN Providers ON (Batch.CustomerID = Providers.ID)";
            // This always-true condition lets every optional filter below start with AND.
            SQL += " WHERE Batch.ID > 0";
            if (Filter.Product.ID > 0) SQL = SQL + " AND [ProductID] = @ProductID";
            // An enum value of 0 means no state filter. The filter value and the @State parameter
            // must be added under the same conditions, or the query fails for a missing or unused
            // parameter.
            if (State != 0) SQL = SQL + " AND State = @State";
            // Newest batches come first, so SN 1 is the most recent batch.
            SQL += " ORDER BY Data DESC";
            SqlCommand MyCommand = new SqlCommand(SQL, Connection);
            if (Filter.Product.ID > 0) MyCommand.Parameters.AddWithValue("@ProductID", Filter.Product.ID);
            if (State != 0) MyCommand.Parameters.AddWithValue("@State", State);
            Adapter.SelectCommand = MyCommand;
            DataSet Dataset = new DataSet();
            Adapter.Fill(Dataset);
            foreach (DataRow MyRow in Dataset.Tables[0].Rows)
            {
                ClassBatch MyBatch = new ClassBatch();
                MyBatch.SN = Batches.Count + 1;
                // ID, Data, Num, ProductID and Qty are cast without a null check, so a NULL in any
                // of them throws and aborts the whole load. The remaining columns are guarded with
                // IsNull.
                MyBatch.ID = (int)MyRow["ID"];
                MyBatch.Data = (DateTime)MyRow["Data"];
                MyBatch.Num = (string)MyRow["Num"];
                MyBatch.Product.ID = (int)MyRow["ProductID"];
                if (!MyRow.IsNull("prod_name")) MyBatch.Product.Name = (string)MyRow["prod_name"];
                if (!MyRow.IsNull("prod_desc")) MyBatch.Product.Description = (string)MyRow["prod_desc"];
                MyBatch.Qty = (int)MyRow["Qty"];
                if (!MyRow.IsNull("Note")) MyBatch.Note = (string)MyRow["Note"];
                // The batch customer is read from the Providers table by CustomerID.
                if (!MyRow.IsNull("CustomerID")) MyBatch.Customer.ID = (int)MyRow["CustomerID"];
                if (!MyRow.IsNull("prov_name")) MyBatch.Customer.Name = (string)MyRow["prov_name"];
                if (!MyRow.IsNull("State")) MyBatch.State = (ClassBatch.enumProduction)MyRow["State"];
                // The database column is DateP, while the property and the insert parameter are
                // named DataP.
                if (!MyRow.IsNull("DateP")) MyBatch.DataP = (DateTime)MyRow["DateP"];
                if (!MyRow.IsNull("Priority")) MyBatch.Priority = (int)MyRow["Priority"];
                if (!MyRow.IsNull("OrderID")) MyBatch.ProdOrder.ID = (int)MyRow["OrderID"];
                if (!MyRow.IsNull("MapID")) MyBatch.Map.ID = (int)MyRow["MapID"];
                Batches.Add(MyBatch);
            }
            return true;
        }
        //------
        //------
        public override int BatchAdd(ClassBatch obj)
        {
            // The insert runs inside the shared Transaction when one is set. This matters because
            // SqlClient rejects a command without a transaction while the connection has a pending
            // local transaction.
            SqlCommand MyCommand = new SqlCommand("INSERT INTO [Batch] ([Data], [Num], [ProductID], [Qty], [Note], [CustomerID], [State], [DateP], [Priority], [OrderID], [MapID])" +
                " VALUES (@Data, @Num, @ProductID, @Qty, @Note, @CustomerID, @State, @DataP, @Priority, @OrderID, @MapID)", Connection);
            MyCommand.Transaction = Transaction;
            MyCommand.Parameters.AddWithValue("@Data", obj.Data);
            MyCommand.Parameters.AddWithValue("@Num", obj.Num);
            MyCommand.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            MyCommand.Parameters.AddWithValue("@Qty", obj.Qty);
            MyCommand.Parameters.AddWithValue("@Note", obj.Note);
            // A customer, production order or map ID of 0 is stored as NULL. Loading reverses
            // this: a NULL column leaves the ID at its default.
            if (obj.Customer.ID != 0)
                MyCommand.Parameters.AddWithValue("@CustomerID", obj.Customer.ID);
            else
                MyCommand.Parameters.AddWithValue("@CustomerID", DBNull.Value);
            MyCommand.Parameters.AddWithValue("@State", (int)obj.State);
            MyCommand.Parameters.AddWithValue("@DataP", obj.DataP);
            MyCommand.Parameters.AddWithValue("@Priority", obj.Priority);
            if (obj.ProdOrder.ID != 0)
                MyCommand.Parameters.AddWithValue("@OrderID", obj.ProdOrder.ID);
            else
                MyCommand.Parameters.AddWithValue("@OrderID", DBNull.Value);
            if (obj.Map.ID != 0)
                MyCommand.Parameters.AddWithValue("@MapID", obj.Map.ID);
            else
                MyCommand.Parameters.AddWithValue("@MapID", DBNull.Value);
            // Any insert error is swallowed and reported as 0, so callers must treat 0 as failure.
            try
            {
                MyCommand.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }
            // The same command is reused to read the last identity created on this connection,
            // inside the same transaction. The old parameters are still attached but are not
            // referenced by the new text.
            MyCommand.CommandText = "SELECT @@IDENTITY";
            object scalar = MyCommand.ExecuteScalar();
            if (scalar == DBNull.Value) return 0;
            return Convert.ToInt32(scalar);

        }
        //------
        //------
        public override bool BatchEdit(ClassBatch obj)
        {
            // Overwrites every column of the batch row from the object, so fields the caller left
            // unset are written as their defaults. Unlike BatchAdd, this command is not given the
            // shared Transaction.
            SqlCommand MyCommand = new SqlCommand("UPDATE [Batch] SET [Data] = @Data, [Num] = @Num, [ProductID] = @ProductID, [Qty] = @Qty, [Note] = @Note, [CustomerID] = @CustomerID, [State] = @State, [DateP] = @DataP, [Priority] = @Priority, [OrderID] = @OrderID, [MapID] = @MapID" +
                " WHERE [ID] = @ID", Connection);
            MyCommand.Parameters.AddWithValue("@Data", obj.Data);
            MyCommand.Parameters.AddWithValue("@Num", obj.Num);
            MyCommand.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            MyCommand.Parameters.AddWithValue("@Qty", obj.Qty);
            MyCommand.Parameters.AddWithValue("@Note", obj.Note);
            if (obj.Customer.ID != 0)
                MyCommand.Parameters.AddWithValue("@CustomerID", obj.Customer.ID);
            else
                MyCommand.Parameters.AddWithValue("@CustomerID", DBNull.Value);
            MyCommand.Parameters.AddWithValue("@State", (int)obj.State);
            MyCommand.Parameters.AddWithValue("@DataP", obj.DataP);
            MyCommand.Parameters.AddWithValue("@Priority", obj.Priority);
            if (obj.ProdOrder.ID != 0)
                MyCommand.Parameters.AddWithValue("@OrderID", obj.ProdOrder.ID);
            else
                MyCommand.Parameters.AddWithValue("@OrderID", DBNull.Value);
            if (obj.Map.ID != 0)
                MyCommand.Parameters.AddWithValue("@MapID", obj.Map.ID);
            else
                MyCommand.Parameters.AddWithValue("@MapID", DBNull.Value);
            // The number of rows affected is not checked. An ID that matches no row still returns
            // true.
            MyCommand.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                MyCommand.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        //------
        //------
        public override bool BatchDel(int ID)
        {
            // Deletes one batch row by ID. Any database error, such as a constraint that still
            // references the row, is reported as false.
            SqlCommand MyCommand = new SqlCommand("DELETE FROM [Batch] WHERE [ID] = @ID", Connection);
            MyCommand.Parameters.AddWithValue("@ID", ID);
            try
            {
                MyCommand.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        //------
        //------
        public override bool BatchesDel()
        {
            // Deletes every batch row with no filter. A database error is reported as false.
            SqlCommand MyCommand = new SqlCommand("DELETE FROM [Batch]", Connection);
            try
            {
                MyCommand.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        //------
        //------
        public override int ReservesGetAutoNo()
        {
            int Result = 0;
            // Only the reserve with the highest ID is inspected, not the highest number.
            SqlCommand MyCommand = new SqlCommand("SELECT TOP 1 [ID], [Num] FROM [Reserve] ORDER BY [ID] DESC", Connection);
            Adapter.SelectCommand = MyCommand;
            DataSet Dataset = new DataSet();
            Adapter.Fill(Dataset);
            if (Dataset.Tables[0].Rows.Count > 0)
            {
                DataRow MyRow = Dataset.Tables[0].Rows[0];
                if (!MyRow.IsNull("Num"))
                {
                    string Num = (string)MyRow["Num"];
                    // The number is reused only when Num is non-empty and made entirely of digits.
                    // For example, Num "41" gives 42, while Num "R-7" on ID 15 falls back to the
                    // ID and gives 16. A digit string beyond the int range makes Convert.ToInt32
                    // throw OverflowException, which is not caught here.
                    if (Num.Length > 0 && Num.All(char.IsDigit)) Result = Convert.ToInt32(Num);
                }
                // A Num of "0" also gives 0 and falls back to the ID.
                if (Result == 0) Result = (int)MyRow["ID"];
            }
            // With an empty table, Result is still 0 here, so the first number is 1.
            Result++;
            return Result;
        }
        //------
        //------
        public override bool ReservesLoad(ClassFilterRec Filter, ClassList<ClassReserve> Reserves)
        {
            Reserves.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            // The LEFT JOIN to ResPos combined with COUNT(ResPos.ID) gives each reserve its number
            // of positions. A reserve with no positions counts 0, because COUNT skips the NULL IDs
            // that the join produces.
            string SQL = "SELECT Reserve.ID, Reserve.Data, Reserve.Num, Reserve.DataEnd, Reserve.State, Reserve.Note, Reserve.UserID, Reserve.OrderID, Reserve.CustOrderID, k.ID AS kid, k.Name AS k_name, u.Name AS u_name, COUNT(ResPos.ID) AS PosQty FROM Reserve" +
                " LEFT JOIN Kit AS k ON (Reserve.OrderID = k.ID)" +
                " LEFT JOIN Users AS u ON (Reserve.UserID = u.ID)" +
                " LEFT JOIN ResPos ON (Reserve.ID = ResPos.ResID)" +
                " WHERE Reserve.ID > 0";
            if (Filter.State > 0) SQL = SQL + " AND Reserve.State = @State";
            // Filter.Order is compared directly with Reserve.OrderID, while ResPosLoad filters on
            // Filter.OrderID. Values above 0 enable each filter.
            if (Filter.Order > 0) SQL = SQL + " AND [OrderID] = @OrderID";
            if (Filter.CustomerOrder.ID > 0) SQL = SQL + " AND CustOrderID = @CustOrderID";
            // The GROUP BY repeats every non-aggregated column in the select list, as SQL Server
            // requires alongside COUNT. A column added to the select list must also be added here.
            SQL = SQL + " GROUP BY Reserve.ID, Reserve.Data, Reserve.Num, Reserve.DataEnd, Reserve.State, Reserve.Note, Reserve.UserID, Reserve.OrderID, Reserve.CustOrderID, k.ID, k.Name, u.Name" +
                " ORDER BY Reserve.Data DESC";
            SqlCommand MyCommand = new SqlCommand(SQL, Connection);
            if (Filter.State > 0) MyCommand.Parameters.AddWithValue("@State", Filter.State);
            if (Filter.Order > 0) MyCommand.Parameters.AddWithValue("@OrderID", Filter.Order);
            if (Filter.CustomerOrder.ID > 0) MyCommand.Parameters.AddWithValue("@CustOrderID", Filter.CustomerOrder.ID);
            Adapter.SelectCommand = MyCommand;
            DataSet Dataset = new DataSet();
            Adapter.Fill(Dataset);
            foreach (DataRow MyRow in Dataset.Tables[0].Rows)
            {
                ClassReserve MyReserve = new ClassReserve();
                MyReserve.SN = Reserves.Count + 1;
                MyReserve.ID = (int)MyRow["ID"];
                MyReserve.Data = (DateTime)MyRow["Data"];
                if (!MyRow.IsNull("Num")) MyReserve.Num = (string)MyRow["Num"];
                // DataEnd and State are cast without a null check, so a NULL in either throws and
                // aborts the load.
                MyReserve.DataEnd = (DateTime)MyRow["DataEnd"];
                MyReserve.State = (int)MyRow["State"];
                if (!MyRow.IsNull("Note")) MyReserve.Note = (string)MyRow["Note"];
                MyReserve.PosQty = (int)MyRow["PosQty"];
                if (!MyRow.IsNull("kid")) MyReserve.Order.ID = (int)MyRow["kid"];
                if (!MyRow.IsNull("k_name")) MyReserve.Order.Name = (string)MyRow["k_name"];
                if (!MyRow.IsNull("UserID")) MyReserve.User.ID = (int)MyRow["UserID"];
                if (!MyRow.IsNull("u_name")) MyReserve.User.Name = (string)MyRow["u_name"];
                // This line overwrites Order.ID with Reserve.OrderID even when no Kit row matched
                // and kid was NULL.
                if (!MyRow.IsNull("OrderID")) MyReserve.Order.ID = (int)MyRow["OrderID"];
                if (!MyRow.IsNull("CustOrderID")) MyReserve.ClientOrder.ID = (int)MyRow["CustOrderID"];

                Reserves.Add(MyReserve);
            }
            return true;
        }
        //------
        //------
        public override int ReserveAdd(ClassReserve obj)
        {
            // Runs inside the shared Transaction when one is set. A zero order or customer-order
            // ID is stored as NULL.
            SqlCommand MyCommand = new SqlCommand("INSERT INTO [Reserve] ([Data], [Num], [DataEnd], [State], [Note], [OrderID], [UserID], [CustOrderID])" +
                " VALUES (@Data, @Num, @DataEnd, @State, @Note, @OrderID, @UserID, @CustOrderID)", Connection);
            MyCommand.Transaction = Transaction;
            MyCommand.Parameters.AddWithValue("@Data", obj.Data);
            MyCommand.Parameters.AddWithValue("@Num", obj.Num);
            MyCommand.Parameters.AddWithValue("@DataEnd", obj.DataEnd);
            MyCommand.Parameters.AddWithValue("@State", obj.State);
            MyCommand.Parameters.AddWithValue("@Note", obj.Note);
            if (obj.Order.ID != 0) MyCommand.Parameters.AddWithValue("@OrderID", obj.Order.ID); else MyCommand.Parameters.AddWithValue("@OrderID", DBNull.Value);
            // The user is always taken from the application's active user, not from obj.User.
            // ReserveEdit never updates UserID, so the stored user remains the one who created the
            // reserve.
            MyCommand.Parameters.AddWithValue("@UserID", FormMain.DBase.Users.ActiveUser.ID);
            if (obj.ClientOrder.ID != 0) MyCommand.Parameters.AddWithValue("@CustOrderID", obj.ClientOrder.ID);
            else MyCommand.Parameters.AddWithValue("@CustOrderID", DBNull.Value);
            try
            {
                MyCommand.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }
            // Returns the new reserve ID read with @@IDENTITY on the same connection and
            // transaction, or 0 on failure.
            MyCommand.CommandText = "SELECT @@IDENTITY";
            object scalar = MyCommand.ExecuteScalar();
            if (scalar == DBNull.Value) return 0;
            return Convert.ToInt32(scalar);

        }
        //------
        //------
        public override bool ReserveEdit(ClassReserve obj)
        {
            // Updates every editable column of the reserve except UserID. An ID that matches no
            // row still returns true.
            SqlCommand MyCommand = new SqlCommand("UPDATE [Reserve] SET [Data] = @Data, [Num] = @Num, [DataEnd] = @DataEnd, [State] = @State, [Note] = @Note, [OrderID] = @OrderID, [CustOrderID] = @CustOrderID" +
                " WHERE [ID] = @ID", Connection);
            MyCommand.Parameters.AddWithValue("@Data", obj.Data);
            MyCommand.Parameters.AddWithValue("@Num", obj.Num);
            MyCommand.Parameters.AddWithValue("@DataEnd", obj.DataEnd);
            MyCommand.Parameters.AddWithValue("@State", obj.State);
            MyCommand.Parameters.AddWithValue("@Note", obj.Note);
            if (obj.Order.ID != 0) MyCommand.Parameters.AddWithValue("@OrderID", obj.Order.ID); else MyCommand.Parameters.AddWithValue("@OrderID", DBNull.Value);
            if (obj.ClientOrder.ID != 0) MyCommand.Parameters.AddWithValue("@CustOrderID", obj.ClientOrder.ID);
            else MyCommand.Parameters.AddWithValue("@CustOrderID", DBNull.Value);
            MyCommand.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                MyCommand.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        //------
        //------
        public override bool ReserveDel(int ID)
        {
            // The new transaction is stored in the shared Transaction field. Positions are deleted
            // before their reserve, and a failure at either step rolls back both, so a reserve is
            // never removed while keeping its positions.
            Transaction = Connection.BeginTransaction();
            string SQL = "DELETE FROM ResPos WHERE ResID = @ResID";
            SqlCommand MyCommand = new SqlCommand(SQL, Connection);
            MyCommand.Transaction = Transaction;
            MyCommand.Parameters.AddWithValue("@ResID", ID);
            try
            {
                MyCommand.ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            // A fresh command is built so that the @ResID parameter from the first delete is not
            // carried over. Its text is then replaced before it runs.
            MyCommand = new SqlCommand(SQL, Connection);
            MyCommand.CommandText = "DELETE FROM Reserve WHERE ID = @ID";
            MyCommand.Transaction = Transaction;
            MyCommand.Parameters.AddWithValue("@ID", ID);
            try
            {
                MyCommand.ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            // Commit is reached only after both deletes succeed. Either rollback path returns
            // false.
            Transaction.Commit();
            return true;
        }
        //------
        //------
        public override bool ReservesDel()
        {
            // Deletes every reserve row without touching ResPos. A database error is reported as
            // false.
            SqlCommand MyCommand = new SqlCommand("DELETE FROM [Reserve]", Connection);
            try
            {
                MyCommand.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        //------
        //------
        public override bool ReservesCancelByDate()
        {
            // Moves reserves from state 1 to state 3 when their DataEnd falls before the start of
            // today, using local time. A DataEnd of yesterday 23:00 is changed, while one of today
            // 00:00 is not.
            SqlCommand MyCommand = new SqlCommand("UPDATE Reserve SET State = @State WHERE State = 1 AND DataEnd < @DataEnd", Connection);
            MyCommand.Parameters.AddWithValue("@State", 3);
            MyCommand.Parameters.AddWithValue("@DataEnd", DateTime.Now.Date);
            try
            {
                MyCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.WriteEx(ex.Message);
                return false;
            }
            return true;
        }
        //------
        public override bool ReservesCancelByOrder(int OrderID)
        {
            // Moves only the state-1 reserves of the given OrderID to state 4. Reserves in other
            // states are left as they are.
            SqlCommand MyCommand = new SqlCommand("UPDATE Reserve SET State = @State WHERE State = 1 AND OrderID = @OrderID", Connection);
            MyCommand.Parameters.AddWithValue("@State", 4);
            MyCommand.Parameters.AddWithValue("@OrderID", OrderID);
            try
            {
                MyCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.WriteEx(ex.Message);
                return false;
            }
            return true;
        }

        //------
        public override bool ResPosLoad(ClassFilterRec Filter, ClassList<ClassResItem> Items)
        {
            Items.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            // Each position is joined to its reserve header and, through its stock row, to the
            // component, store and unit. All joins are LEFT JOINs, so missing links arrive as NULL
            // columns.
            string SQL = "SELECT ResPos.*, r.ID AS rid, r.Data AS r_data, r.Num AS r_num, r.DataEnd AS r_de, r.State AS r_st, r.OrderID AS r_order, r.CustOrderID AS r_custorder, Stock.Num AS s_num," +
                " c.ID AS cid, c.Name AS c_name, c.Code AS c_code, Store.ID AS sid, Store.Name AS s_name, Unit.ID AS uid, Unit.Symbol AS u_sym" +
                " FROM ResPos" +
                " LEFT JOIN Reserve AS r ON (ResPos.ResID = r.ID)" +
                " LEFT JOIN Stock ON (ResPos.StockID = Stock.ID)" +
                " LEFT JOIN Store ON (Stock.Store = Store.ID)" +
                " LEFT JOIN Component AS c ON (Stock.Comp = c.ID)" +
                " LEFT JOIN Unit ON (c.UnitID = Unit.ID)" +
                " WHERE ResPos.ID > 0";
            // A value above 0 enables each filter, and the condition for each parameter below must
            // match its filter.
            if (Filter.CompID > 0) SQL = SQL + " AND c.ID = @CompID";
            if (Filter.ReserveID > 0) SQL += " AND ResPos.ResID = @ReserveID";
            if (Filter.State > 0) SQL = SQL + " AND r.State = @State";
            if (Filter.OrderID > 0) SQL = SQL + " AND r.OrderID = @OrderID";
            if (Filter.CustomerOrder.ID > 0) SQL = SQL + " AND r.CustOrderID = @CustOrderID";
            // Results are sorted by component name, not by reserve.
            SQL = SQL + " ORDER BY c.Name";
            SqlCommand MyCommand = new SqlCommand(SQL, Connection);
            if (Filter.CompID > 0) MyCommand.Parameters.AddWithValue("@CompID", Filter.CompID);
            if (Filter.ReserveID > 0) MyCommand.Parameters.AddWithValue("@ReserveID", Filter.ReserveID);
            if (Filter.State > 0) MyCommand.Parameters.AddWithValue("@State", Filter.State);
            if (Filter.OrderID > 0) MyCommand.Parameters.AddWithValue("@OrderID", Filter.OrderID);
            if (Filter.CustomerOrder.ID > 0) MyCommand.Parameters.AddWithValue("@CustOrderID", Filter.CustomerOrder.ID);
            Adapter.SelectCommand = MyCommand;
            DataSet Dataset = new DataSet();
            Adapter.Fill(Dataset);
            foreach (DataRow MyRow in Dataset.Tables[0].Rows)
            {
                ClassResItem MyItem = new ClassResItem();
                // SN is taken before the try block. A row that fails is not added, so the next
                // good row reuses the same SN and numbering has no gaps.
                MyItem.SN = Items.Count + 1;
                // Each row is mapped inside its own try block. A NULL in an unguarded column such
                // as rid, r_data, r_de, cid, c_name or s_num makes the cast or conversion throw.
                // That row is then logged and skipped while the rest still load, and the method
                // still returns true.
                try
                {
                    MyItem.ID = (int)MyRow["ID"];
                    MyItem.Reserve.ID = (int)MyRow["rid"];
                    MyItem.Reserve.Data = (DateTime)MyRow["r_data"];
                    if (!MyRow.IsNull("r_num")) MyItem.Reserve.Num = (string)MyRow["r_num"];
                    MyItem.Reserve.DataEnd = (DateTime)MyRow["r_de"];
                    if (!MyRow.IsNull("r_st")) MyItem.Reserve.State = (int)MyRow["r_st"];
                    if (!MyRow.IsNull("r_order")) MyItem.Reserve.Order.ID = (int)MyRow["r_order"];
                    if (!MyRow.IsNull("r_custorder")) MyItem.Reserve.ClientOrder.ID = (int)MyRow["r_custorder"];
                    MyItem.Comp.StockID = (int)MyRow["StockID"];
                    MyItem.Comp.ID = (int)MyRow["cid"];
                    MyItem.Comp.Name = (string)MyRow["c_name"];
                    if (!MyRow.IsNull("c_code")) MyItem.Comp.Code = (string)MyRow["c_code"];
                    // Convert.ToDecimal accepts any numeric column type here, unlike the direct
                    // casts, but throws on DBNull.
                    MyItem.Comp.Num = Convert.ToDecimal(MyRow["s_num"]);
                    if (!MyRow.IsNull("uid")) MyItem.Comp.Unit.ID = (int)MyRow["uid"];
                    if (!MyRow.IsNull("u_sym")) MyItem.Comp.Unit.Symbol = (string)MyRow["u_sym"];
                    if (!MyRow.IsNull("sid")) MyItem.Comp.Store.ID = (int)MyRow["sid"];
                    if (!MyRow.IsNull("s_name")) MyItem.Comp.Store.Name = (string)MyRow["s_name"];
                    MyItem.Qty = Convert.ToDecimal(MyRow["Qty"]);
                    Items.Add(MyItem);
                }
                catch (Exception ex)
                {
                    ClassLog.Write("ResPosLoad Row ID = " + MyItem.ID.ToString());
                    ClassLog.Write(ex.Message);
                }
            }
            return true;
        }
        //------
        public override int ResPosAdd(ClassResItem obj)
        {
            // A position with no stock or a zero quantity is rejected with 0 before any database
            // call. Negative quantities pass this check.
            if (obj.Comp.StockID == 0 || obj.Qty == decimal.Zero) return 0;
            SqlCommand MyCommand = new SqlCommand("INSERT INTO [ResPos] ([ResID], [StockID], [Qty])" +
                " VALUES (@ResID, @StockID, @Qty)", Connection);
            // The insert joins the shared Transaction when one is set, so positions can be written
            // in the same transaction as their reserve.
            MyCommand.Transaction = Transaction;
            MyCommand.Parameters.AddWithValue("@ResID", obj.Reserve.ID);
            MyCommand.Parameters.AddWithValue("@StockID", obj.Comp.StockID);
            MyCommand.Parameters.AddWithValue("@Qty", obj.Qty);
            try
            {
                MyCommand.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }
            // Returns the new position ID read with @@IDENTITY on the same connection and
            // transaction, or 0 on failure.
            MyCommand.CommandText = "SELECT @@IDENTITY";
            object scalar = MyCommand.ExecuteScalar();
            if (scalar == DBNull.Value) return 0;
            return Convert.ToInt32(scalar);

        }
        //------
        public override bool ResPosEdit(ClassResItem obj)
        {
            // The quantity is always written. The stock link changes only when a nonzero StockID
            // is given, so passing 0 keeps the current stock. The owning reserve (ResID) is never
            // changed here.
            string SQL = "UPDATE [ResPos] SET [Qty] = @Qty";
            if (obj.Comp.StockID != 0) SQL += ", [StockID] = @StockID";
            SQL += " WHERE [ID] = @ID";
            SqlCommand MyCommand = new SqlCommand(SQL, Connection);
            MyCommand.Parameters.AddWithValue("@Qty", obj.Qty);
            if (obj.Comp.StockID != 0) MyCommand.Parameters.AddWithValue("@StockID", obj.Comp.StockID);
            MyCommand.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                MyCommand.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        //------
        public override bool ResPosDel(int ID)
        {
            // Deletes one position by ID. An ID that matches no row still returns true.
            SqlCommand MyCommand = new SqlCommand("DELETE FROM [ResPos] WHERE [ID] = @ID", Connection);
            MyCommand.Parameters.AddWithValue("@ID", ID);
            try
            {
                MyCommand.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        //------
        public override bool ResPosDelByStock(int StockID)
        {
            // Removes the positions for this stock from all reserves, whatever their state.
            SqlCommand MyCommand = new SqlCommand("DELETE FROM [ResPos] WHERE [StockID] = @StockID", Connection);
            MyCommand.Parameters.AddWithValue("@StockID", StockID);
            try
            {
                MyCommand.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        //------
        public override bool ResPosDelAll()
        {
            // Deletes every reserve position with no filter. A database error is reported as
            // false.
            SqlCommand MyCommand = new SqlCommand("DELETE FROM [ResPos]", Connection);
            try
            {
                MyCommand.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        //------
        public override bool ResPosFind(int StockID)
        {
            // Reports whether any position, in any reserve state, references the stock. A query
            // error also returns false, so callers cannot tell an error from no positions.
            ClassLog.WriteEx("ResPosFind Loading");
            int n = 0;
            SqlCommand MyCommand = new SqlCommand("SELECT COUNT(ID) FROM ResPos WHERE StockID = @StockID", Connection);
            // The query runs inside the shared Transaction when one is set, so it can be called
            // during an open transaction.
            MyCommand.Transaction = Transaction;
            MyCommand.Parameters.AddWithValue("@StockID", StockID);
            try
            {
                object obj = MyCommand.ExecuteScalar();
                if ((obj != DBNull.Value) && (obj != null)) n = Convert.ToInt32(obj);
            }
            catch (Exception ex)
            {
                ClassLog.WriteEx(ex.Message);
                return false;
            }
            ClassLog.WriteEx("ResPosFind Loaded");
            if (n > 0) return true;
            return false;
        }
        //------
        public override decimal ResPosSum(int StockID, int ID)
        {
            ClassLog.WriteEx("ResPosFind Loading");
            decimal Qty = 0;
            // Sums the quantities of positions for this stock in state-1 reserves, leaving out one
            // position ID. For example, with position 10 holding 5 and position 11 holding 3 on
            // the same stock, passing ID 11 returns 5. Positions whose reserve row is missing fail
            // the State test and are not counted.
            SqlCommand MyCommand = new SqlCommand("SELECT SUM(Qty) FROM ResPos LEFT JOIN Reserve AS r ON (ResPos.ResID = r.ID) WHERE State = 1 AND StockID = @StockID AND ResPos.ID <> @ID", Connection);
            MyCommand.Transaction = Transaction;
            MyCommand.Parameters.AddWithValue("@StockID", StockID);
            MyCommand.Parameters.AddWithValue("@ID", ID);
            try
            {
                object obj = MyCommand.ExecuteScalar();
                if ((obj != DBNull.Value) && (obj != null)) Qty = Convert.ToDecimal(obj);
            }
            catch (Exception ex)
            {
                ClassLog.WriteEx(ex.Message);
                // An error returns 0, the same value as nothing reserved.
                return 0;
            }
            ClassLog.WriteEx("ResPosFind Loaded");
            return Qty;
        }
        //------
        public override decimal ResPosQtyByOrder(int StockID, int ProdOrderID, int CustOrderID)
        {
            ClassLog.WriteEx("ResPosQtyByOrder Loading");
            decimal Qty = 0;
            // Sums the quantities reserved from this stock in state-1 reserves tied to either the
            // production order or the customer order. ReserveAdd and ReserveEdit store a zero
            // order ID as NULL, and NULL never equals 0. Passing 0 for one side therefore matches
            // no rows saved through those methods, leaving only the other side to match.
            SqlCommand MyCommand = new SqlCommand("SELECT SUM(Qty) FROM ResPos LEFT JOIN Reserve AS r ON (ResPos.ResID = r.ID) WHERE StockID = @StockID AND State = 1 AND (r.OrderID = @ProdOrderID OR r.CustOrderID = @CustOrderID)", Connection);
            MyCommand.Transaction = Transaction;
            MyCommand.Parameters.AddWithValue("@StockID", StockID);
            MyCommand.Parameters.AddWithValue("@ProdOrderID", ProdOrderID);
            MyCommand.Parameters.AddWithValue("@CustOrderID", CustOrderID);
            try
            {
                object obj = MyCommand.ExecuteScalar();
                if ((obj != DBNull.Value) && (obj != null)) Qty = Convert.ToDecimal(obj);
            }
            catch (Exception ex)
            {
                ClassLog.WriteEx(ex.Message);
                return 0;
            }
            ClassLog.WriteEx("ResPosQtyByOrder Loaded");
            return Qty;
        }

        //------
        public override int TasksCount(int PersonID, int State)
        {
            ClassLog.WriteEx("TasksCount Loading");
            int Qty = 0;
            string SQL = "SELECT COUNT(*) FROM Task WHERE ID > 0";
            if (PersonID > 0) SQL += " AND PersonID = @PersonID";
            // A negative State disables the state filter, so it can count tasks in all states, and
            // a PersonID of 0 or less counts tasks for everyone. State 0 is a real filter value
            // here, unlike the filters of the load methods.
            if (State >= 0) SQL += " AND State = @State";
            SqlCommand MyCommand = new SqlCommand(SQL, Connection);
            if (PersonID > 0) MyCommand.Parameters.AddWithValue("@PersonID", PersonID);
            if (State >= 0)  MyCommand.Parameters.AddWithValue("@State", State);
            // COUNT(*) always returns one row, so a value always comes back. Unlike the ResPos
            // queries, this one has no try block, so exceptions reach the caller.
            object obj = MyCommand.ExecuteScalar();
            if (obj != DBNull.Value) Qty = Convert.ToInt32(obj);
            ClassLog.WriteEx("TasksCount - " + Qty.ToString() + " Loaded");
            return Qty;
        }
    }
}

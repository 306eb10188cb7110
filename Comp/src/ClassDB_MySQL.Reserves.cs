/*
 * Provides the MySQL storage for production batches, stock reserves with their positions (ResPos
 * rows), and tasks. Every method builds parameterized SQL on the shared Connection. Loads go
 * through the shared Adapter into a fresh DataSet, clear the caller's list, return false if the
 * connection is not open, and number items 1, 2, 3 through SN. Inserts and the scalar queries take
 * the shared Transaction field, so a reserve and its positions can be written together. Write
 * statements catch failures and report false or 0, while count and sum queries let exceptions
 * propagate.
 */
using System;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;


namespace Comp
{
    public partial class ClassDB_MySQL: ClassDB
    {
        public override bool BatchEdit(ClassBatch obj)
        {
            string str = "UPDATE Batch SET Data = @Data, Num = @Num, ProductID = @ProductID, Qty = @Qty, Note = @Note, CustomerID = @CustomerID, State = @State, DateP = @DataP, Priority = @Priority, OrderID = @OrderID, MapID = @MapID WHERE ID = @ID";
            MySqlCommand command = new MySqlCommand(str, this.Connection);
            command.Parameters.AddWithValue("@Data", obj.Data);
            command.Parameters.AddWithValue("@Num", obj.Num);
            command.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            command.Parameters.AddWithValue("@Qty", obj.Qty);
            command.Parameters.AddWithValue("@Note", obj.Note);
            if (obj.Customer.ID != 0)
                command.Parameters.AddWithValue("@CustomerID", obj.Customer.ID);
            else
                command.Parameters.AddWithValue("@CustomerID", DBNull.Value);
            command.Parameters.AddWithValue("@State", (int)obj.State);
            command.Parameters.AddWithValue("@DataP", obj.DataP);
            command.Parameters.AddWithValue("@Priority", obj.Priority);
            if (obj.ProdOrder.ID != 0)
                command.Parameters.AddWithValue("@OrderID", obj.ProdOrder.ID);
            else
                command.Parameters.AddWithValue("@OrderID", DBNull.Value);
            if (obj.Map.ID != 0)
                command.Parameters.AddWithValue("@MapID", obj.Map.ID);
            else
                command.Parameters.AddWithValue("@MapID", DBNull.Value);
            command.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes a single batch by ID. Any exception from the statement is swallowed and turned
        /// into false; an ID that matches nothing still returns true.
        /// </summary>
        public override bool BatchDel(int ID)
        {
            MySqlCommand Command = new MySqlCommand("DELETE FROM Batch WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Removes every row of the Batch table in one statement, outside any transaction,
        /// returning false only if the statement throws.
        /// </summary>
        public override bool BatchesDel()
        {
            MySqlCommand Command = new MySqlCommand("DELETE FROM Batch", Connection);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Suggests the next reserve number from the newest Reserve row by ID. A purely numeric Num
        /// is parsed and incremented; otherwise the row ID is used. For example, a last row with ID
        /// 57 and Num "120" gives 121, Num "A-5" falls back to 57 and gives 58, and an empty table
        /// gives 1.
        /// </summary>
        public override int ReservesGetAutoNo()
        {
            int Num = 0;
            MySqlCommand Command = new MySqlCommand("SELECT ID, Num FROM Reserve ORDER BY ID DESC LIMIT 1", Connection);
            // Reuses the shared Adapter by swapping its SelectCommand, so this select must not
            // overlap another load that uses the Adapter.
            Adapter.SelectCommand = Command;
            System.Data.DataSet DS = new System.Data.DataSet();
            Adapter.Fill(DS);
            if (DS.Tables[0].Rows.Count > 0)
            {
                System.Data.DataRow Row = DS.Tables[0].Rows[0];
                if (Row.IsNull("Num") == false)
                {
                    string SNum = (string)Row["Num"];
                    // An empty Num is skipped like a null one and falls back to the row ID. A digit
                    // string longer than int range throws here.
                    if (SNum.Length > 0 && SNum.All(char.IsDigit))
                    {
                        Num = System.Convert.ToInt32(SNum);
                    }
                }
                // Also covers a stored Num of "0", which is numeric but parses to 0 and so yields
                // the row ID instead.
                if (Num == 0)
                {
                    Num = (int)Row["ID"];
                }
            }
            Num++;
            return Num;
        }
        /// <summary>
        /// Fills Reserves with one item per Reserve row, newest Data first. The list is cleared
        /// before the connection check, so a closed connection leaves it empty and returns false.
        /// Filter values of 0 or less skip their condition. The optional WHERE parts and their
        /// parameters are added under identical tests, so both sets must be changed together.
        /// PosQty counts the reserve's ResPos rows through a LEFT JOIN; COUNT ignores the NULLs of
        /// reserves with no positions, so those get 0.
        /// </summary>
        public override bool ReservesLoad(ClassFilterRec Filter, ClassList<ClassReserve> Reserves)
        {
            Reserves.Clear();
            if (Connection.State != ConnectionState.Open) return false;

            String SQL = "SELECT Reserve.ID, Reserve.Data, Reserve.Num, Reserve.DataEnd, Reserve.State, Reserve.Note, " +
                "Reserve.UserID, Reserve.OrderID, Reserve.CustOrderID, k.ID AS kid, k.Name AS k_name, u.Name AS u_name, " +
                  "COUNT(ResPos.ID) AS PosQty " +
                "FROM Reserve " +
                  "LEFT JOIN Kit AS k ON (Reserve.OrderID = k.ID) " +
                  "LEFT JOIN Users AS u ON (Reserve.UserID = u.ID) " +
                  "LEFT JOIN ResPos ON (Reserve.ID = ResPos.ResID) " +
                "WHERE Reserve.ID > 0";
            // This method reads the production order filter from Filter.Order, while ResPosLoad
            // reads Filter.OrderID.
            if (Filter.State > 0) SQL += " AND Reserve.State = @State";
            if (Filter.Order > 0) SQL += " AND OrderID = @OrderID";
            if (Filter.CustomerOrder.ID > 0) SQL += " AND CustOrderID = @CustOrderID";
            // GROUP BY collapses the joined ResPos rows back to one row per reserve, which COUNT
            // needs to give the per-reserve position total.
            SQL += " GROUP BY Reserve.ID, Reserve.Data, Reserve.Num, Reserve.DataEnd, Reserve.State, Reserve.Note, " +
                    "Reserve.UserID, Reserve.CustOrderID, k.ID, k.Name, u.Name ORDER BY Reserve.Data DESC";
            MySqlCommand Command = new MySqlCommand(SQL, Connection);
            if (Filter.State > 0) Command.Parameters.AddWithValue("@State", Filter.State);
            if (Filter.Order > 0) Command.Parameters.AddWithValue("@OrderID", Filter.Order);
            if (Filter.CustomerOrder.ID > 0) Command.Parameters.AddWithValue("@CustOrderID", Filter.CustomerOrder.ID);
            Adapter.SelectCommand = Command;
            System.Data.DataSet DS = new System.Data.DataSet();
            Adapter.Fill(DS);
            foreach (System.Data.DataRow Row in DS.Tables[0].Rows)
            {
                ClassReserve Item = new ClassReserve();
                Item.SN = Reserves.Count + 1;
                Item.ID = (int)Row["ID"];
                Item.Data = (DateTime)Row["Data"];
                if (Row.IsNull("Num") == false) Item.Num = (string)Row["Num"];
                Item.DataEnd = (DateTime)Row["DataEnd"];
                Item.State = (int)Row["State"];
                if (Row.IsNull("Note") == false) Item.Note = (string)Row["Note"];
                // COUNT comes back as a 64-bit value, so Convert is used here instead of a direct
                // int cast.
                Item.PosQty = Convert.ToInt32(Row["PosQty"]);
                // Order.ID is first taken from the joined Kit row and then, when the raw OrderID
                // column is not null, overwritten by it, so the raw column wins when both are
                // present.
                if (Row.IsNull("kid") == false) Item.Order.ID = (int)Row["kid"];
                if (Row.IsNull("k_name") == false) Item.Order.Name = (string)Row["k_name"];
                if (Row.IsNull("UserID") == false) Item.User.ID = (int)Row["UserID"];
                if (Row.IsNull("u_name") == false) Item.User.Name = (string)Row["u_name"];
                if (Row.IsNull("OrderID") == false) Item.Order.ID = (int)Row["OrderID"];
                if (Row.IsNull("CustOrderID") == false) Item.ClientOrder.ID = (int)Row["CustOrderID"];
                Reserves.Add(Item);
            }
            return true;
        }
        /// <summary>
        /// Inserts a reserve and returns its new ID, or 0 if the insert fails or no identity comes
        /// back. The command joins the shared Transaction, so a caller can add the reserve and its
        /// positions through ResPosAdd as one unit. UserID is always the application's active user,
        /// not obj.User. Order and client order IDs of 0 are stored as NULL.
        /// </summary>
        public override int ReserveAdd(ClassReserve obj)
        {
            MySqlCommand Command = new MySqlCommand("INSERT INTO Reserve (Data, Num, DataEnd, State, Note, OrderID, UserID, CustOrderID) VALUES (@Data, @Num, @DataEnd, @State, @Note, @OrderID, @UserID, @CustOrderID)", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Data", obj.Data);
            Command.Parameters.AddWithValue("@Num", obj.Num);
            Command.Parameters.AddWithValue("@DataEnd", obj.DataEnd);
            Command.Parameters.AddWithValue("@State", obj.State);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            if (obj.Order.ID != 0)
                Command.Parameters.AddWithValue("@OrderID", obj.Order.ID);
            else
                Command.Parameters.AddWithValue("@OrderID", DBNull.Value);
            Command.Parameters.AddWithValue("@UserID", FormMain.DBase.Users.ActiveUser.ID);
            if (obj.ClientOrder.ID != 0)
                Command.Parameters.AddWithValue("@CustOrderID", obj.ClientOrder.ID);
            else
                Command.Parameters.AddWithValue("@CustOrderID", DBNull.Value);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }
            // Reuses the same command on the same connection, so @@IDENTITY reports the ID
            // generated by the insert just executed. Its parameters stay attached but are unused
            // by this text.
            Command.CommandText = "SELECT @@IDENTITY";
            Object value = Command.ExecuteScalar();
            if (value == DBNull.Value) return 0;
            return Convert.ToInt32(value);
        }
        /// <summary>
        /// Rewrites a reserve's fields by obj.ID. UserID is not in the SET list, so the user
        /// recorded at insert is kept. Zero order and client order IDs are stored as NULL, matching
        /// ReserveAdd.
        /// </summary>
        public override bool ReserveEdit(ClassReserve obj)
        {
            string str = "UPDATE Reserve SET Data = @Data, Num = @Num, DataEnd = @DataEnd, State = @State, Note = @Note, OrderID = @OrderID, CustOrderID = @CustOrderID WHERE ID = @ID";
            MySqlCommand Command = new MySqlCommand(str, Connection);
            Command.Parameters.AddWithValue("@Data", obj.Data);
            Command.Parameters.AddWithValue("@Num", obj.Num);
            Command.Parameters.AddWithValue("@DataEnd", obj.DataEnd);
            Command.Parameters.AddWithValue("@State", obj.State);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            if (obj.Order.ID != 0)
                Command.Parameters.AddWithValue("@OrderID", obj.Order.ID);
            else
                Command.Parameters.AddWithValue("@OrderID", DBNull.Value);
            if (obj.ClientOrder.ID != 0)
                Command.Parameters.AddWithValue("@CustOrderID", obj.ClientOrder.ID);
            else
                Command.Parameters.AddWithValue("@CustOrderID", DBNull.Value);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes a reserve and all its positions inside a new transaction stored in the shared
        /// Transaction field. Positions go first, so no ResPos row is left pointing at a removed
        /// reserve. If either delete throws, both are rolled back and false is returned; only when
        /// both succeed is the transaction committed.
        /// </summary>
        public override bool ReserveDel(int ID)
        {
            Transaction = Connection.BeginTransaction();
            string str = "DELETE FROM ResPos WHERE ResID = @ResID";
            MySqlCommand Command = new MySqlCommand(str, Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@ResID", ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            // A fresh command is created so the ResID parameter of the first delete does not carry
            // over; the text passed to the constructor is replaced at once.
            Command = new MySqlCommand(str, Connection);
            Command.CommandText = "DELETE FROM Reserve WHERE ID = @ID";
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@ID", ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }
        /// <summary>
        /// Deletes every reserve row in one statement with no transaction. Positions in ResPos are
        /// left untouched, unlike ReserveDel.
        /// </summary>
        public override bool ReservesDel()
        {
            MySqlCommand Command = new MySqlCommand("DELETE FROM Reserve", Connection);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Moves every reserve still in State 1 to State 3 once its DataEnd falls before today's
        /// date. DateTime.Now.Date is midnight, so a reserve ending yesterday is changed and one
        /// ending today is kept. Failures are written to the log with the exception message and
        /// return false.
        /// </summary>
        public override bool ReservesCancelByDate()
        {
            MySqlCommand Command = new MySqlCommand("UPDATE Reserve SET State = @State WHERE State = 1 AND DataEnd < @DataEnd", Connection);
            Command.Parameters.AddWithValue("@State", 3);
            Command.Parameters.AddWithValue("@DataEnd", DateTime.Now.Date);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch (Exception E)
            {
                ClassLog.WriteEx(E.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sets every reserve in State 1 that belongs to the given production order to State 4.
        /// Reserves in any other state keep their state. An order with no matching reserves changes
        /// nothing and returns true.
        /// </summary>
        public override bool ReservesCancelByOrder(int OrderID)
        {
            MySqlCommand Command = new MySqlCommand("UPDATE Reserve SET State = @State WHERE State = 1 AND OrderID = @OrderID", Connection);
            Command.Parameters.AddWithValue("@State", 4);
            Command.Parameters.AddWithValue("@OrderID", OrderID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch (Exception E)
            {
                ClassLog.WriteEx(E.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Fills Items with reserve positions joined to their reserve, stock row, store, component
        /// and unit, sorted by component name. Each filter value above 0 adds a condition, and the
        /// conditions and parameters are appended under matching tests. Rows are read one by one
        /// inside try, so a row that cannot be cast, for example one whose reserve or component
        /// join came back NULL, is logged and skipped while the rest still load.
        /// </summary>
        public override bool ResPosLoad(ClassFilterRec Filter, ClassList<ClassResItem> Items)
        {
            Items.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            string SQL = "SELECT ResPos.*, r.ID AS rid, r.Data AS r_data, r.Num AS r_num, r.DataEnd AS r_de, r.State AS r_st, r.OrderID AS r_order, r.CustOrderID AS r_custorder, " +
                "Stock.Num AS s_num, c.ID AS cid, c.Name AS c_name, c.Code AS c_code, Store.ID AS sid, Store.Name AS s_name, " +
                    "Unit.ID AS uid, Unit.Symbol AS u_sym FROM ResPos " +
                "LEFT JOIN Reserve AS r ON (ResPos.ResID = r.ID) " +
                "LEFT JOIN Stock ON (ResPos.StockID = Stock.ID) " +
                "LEFT JOIN Store ON (Stock.Store = Store.ID) " +
                "LEFT JOIN Component AS c ON (Stock.Comp = c.ID) " +
                "LEFT JOIN Unit ON (c.UnitID = Unit.ID) " +
                "WHERE ResPos.ID > 0";
            // Filtering on c.ID turns the component LEFT JOIN into a strict match, because
            // positions with no component yield NULL and fail the comparison.
            if (Filter.CompID > 0) SQL += " AND c.ID = @CompID";
            if (Filter.ReserveID > 0) SQL += " AND ResPos.ResID = @ReserveID";
            if (Filter.State > 0) SQL += " AND r.State = @State";
            if (Filter.OrderID > 0) SQL += " AND r.OrderID = @OrderID";
            if (Filter.CustomerOrder.ID > 0) SQL += " AND r.CustOrderID = @CustOrderID";
            SQL += " ORDER BY c.Name";
            MySqlCommand Command = new MySqlCommand(SQL, Connection);
            if (Filter.CompID > 0) Command.Parameters.AddWithValue("@CompID", Filter.CompID);
            if (Filter.ReserveID > 0) Command.Parameters.AddWithValue("@ReserveID", Filter.ReserveID);
            if (Filter.State > 0) Command.Parameters.AddWithValue("@State", Filter.State);
            if (Filter.OrderID > 0) Command.Parameters.AddWithValue("@OrderID", Filter.OrderID);
            if (Filter.CustomerOrder.ID > 0) Command.Parameters.AddWithValue("@CustOrderID", Filter.CustomerOrder.ID);
            Adapter.SelectCommand = Command;
            System.Data.DataSet DS = new System.Data.DataSet();
            Adapter.Fill(DS);
            foreach (System.Data.DataRow Row in DS.Tables[0].Rows)
            {
                ClassResItem Item = new ClassResItem();
                // SN is taken from the count of items already added, so skipped rows leave no gaps
                // in the numbering.
                Item.SN = Items.Count + 1;
                try
                {
                    Item.ID = (int)Row["ID"];

                    Item.Reserve.ID = (int)Row["rid"];
                    Item.Reserve.Data = (DateTime)Row["r_data"];
                    if (Row.IsNull("r_num") == false) Item.Reserve.Num = (string)Row["r_num"];
                    Item.Reserve.DataEnd = (DateTime)Row["r_de"];
                    if (Row.IsNull("r_st") == false) Item.Reserve.State = (int)Row["r_st"];
                    if (Row.IsNull("r_order") == false) Item.Reserve.Order.ID = (int)Row["r_order"];
                    if (Row.IsNull("r_custorder") == false) Item.Reserve.ClientOrder.ID = (int)Row["r_custorder"];

                    Item.Comp.StockID = (int)Row["StockID"];
                    Item.Comp.ID = (int)Row["cid"];
                    Item.Comp.Name = (string)Row["c_name"];
                    if (Row.IsNull("c_code") == false) Item.Comp.Code = (string)Row["c_code"];
                    // The stock quantity and the position quantity are converted with
                    // Convert.ToDecimal, so numeric column types other than decimal are accepted
                    // as well.
                    Item.Comp.Num = Convert.ToDecimal(Row["s_num"]);
                    if (Row["uid"] != DBNull.Value) Item.Comp.Unit.ID = (int)Row["uid"];
                    if (Row.IsNull("u_sym") == false) Item.Comp.Unit.Symbol = (string)Row["u_sym"];
                    if (Row.IsNull("sid") == false) Item.Comp.Store.ID = (int)Row["sid"];
                    if (Row.IsNull("s_name") == false) Item.Comp.Store.Name = (string)Row["s_name"];

                    Item.Qty = Convert.ToDecimal(Row["Qty"]);

                    Items.Add(Item);
                }
                catch (Exception E)
                {
                    // Item.ID is still 0 in the log if the failure happened on the first cast.
                    ClassLog.Write("ResPosLoad Row ID = " + Item.ID.ToString());
                    ClassLog.Write(E.Message);
                }
            }
            return true;
        }
        /// <summary>
        /// Inserts one position into the reserve given by obj.Reserve.ID under the shared
        /// Transaction and returns its new ID. A position with no stock row or a zero quantity is
        /// not written and returns 0, the same value used for a failed insert, so callers cannot
        /// tell these cases apart.
        /// </summary>
        public override int ResPosAdd(ClassResItem obj)
        {
            if (obj.Comp.StockID == 0 || obj.Qty == 0) return 0;
            string str = "INSERT INTO ResPos (ResID, StockID, Qty) VALUES (@ResID, @StockID, @Qty)";
            MySqlCommand Command = new MySqlCommand(str, Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@ResID", obj.Reserve.ID);
            Command.Parameters.AddWithValue("@StockID", obj.Comp.StockID);
            Command.Parameters.AddWithValue("@Qty", obj.Qty);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }
            Command.CommandText = "SELECT @@IDENTITY";
            Object value = Command.ExecuteScalar();
            if (value == DBNull.Value) return 0;
            return Convert.ToInt32(value);
        }
        /// <summary>
        /// Updates a position's quantity, and its stock row only when obj.Comp.StockID is non-zero.
        /// With StockID 0 the SET clause and the parameter are both left out, so the current stock
        /// link is kept.
        /// </summary>
        public override bool ResPosEdit(ClassResItem obj)
        {
            string str = "UPDATE ResPos SET Qty = @Qty";
            if (obj.Comp.StockID != 0) str += ", StockID = @StockID";
            str += " WHERE ID = @ID";
            MySqlCommand Command = new MySqlCommand(str, Connection);
            Command.Parameters.AddWithValue("@Qty", obj.Qty);
            if (obj.Comp.StockID != 0) Command.Parameters.AddWithValue("@StockID", obj.Comp.StockID);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes one position by its own ID, returning false only if the statement throws.
        /// </summary>
        public override bool ResPosDel(int ID)
        {
            MySqlCommand Command = new MySqlCommand("DELETE FROM ResPos WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes every position that reserves the given stock row, in whichever reserve it sits.
        /// </summary>
        public override bool ResPosDelByStock(int StockID)
        {
            MySqlCommand Command = new MySqlCommand("DELETE FROM ResPos WHERE StockID = @StockID", Connection);
            Command.Parameters.AddWithValue("@StockID", StockID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Empties the ResPos table in one statement, outside any transaction.
        /// </summary>
        public override bool ResPosDelAll()
        {
            MySqlCommand Command = new MySqlCommand("DELETE FROM ResPos", Connection);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reports whether any position references the stock row, in any reserve state. The count
        /// runs under the shared Transaction, and a null or DBNull result is treated as 0, which
        /// gives false.
        /// </summary>
        public override bool ResPosFind(int StockID)
        {
            int Count = 0;
            MySqlCommand Command = new MySqlCommand("SELECT COUNT(ID) FROM ResPos WHERE StockID = @StockID", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@StockID", StockID);
            Object value = Command.ExecuteScalar();
            if (value != DBNull.Value && value != null)
                Count = Convert.ToInt32(value);
            if (Count > 0) return true;
            return false;
        }
        /// <summary>
        /// Totals the quantity already reserved from one stock row by reserves in State 1, leaving
        /// out the position whose ID is passed. This lets a position being edited be checked
        /// against the others without counting itself; an ID that matches no row sums every
        /// matching position. SUM over no rows gives NULL, which comes back as 0.
        /// </summary>
        public override decimal ResPosSum(int StockID, int ID)
        {
            decimal Sum = 0;
            MySqlCommand Command = new MySqlCommand("SELECT SUM(Qty) FROM ResPos LEFT JOIN Reserve AS r ON (ResPos.ResID = r.ID) WHERE State = 1 AND StockID = @StockID AND ResPos.ID <> @ID", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@StockID", StockID);
            Command.Parameters.AddWithValue("@ID", ID);
            Object value = Command.ExecuteScalar();
            if (value != DBNull.Value && value != null)
                Sum = Convert.ToDecimal(value);
            return Sum;
        }
        /// <summary>
        /// Totals State 1 reservations of one stock row whose reserve belongs to either the
        /// production order or the customer order. The two IDs are combined with OR, so a match on
        /// either side counts. Reserves written by ReserveAdd store NULL for an unset order, so
        /// passing 0 for one side matches none of those rows on that side. An empty result gives 0.
        /// </summary>
        public override decimal ResPosQtyByOrder(int StockID, int ProdOrderID, int CustOrderID)
        {
            decimal Qty = 0;
            MySqlCommand Command = new MySqlCommand("SELECT SUM(Qty) FROM ResPos LEFT JOIN Reserve AS r ON (ResPos.ResID = r.ID) WHERE StockID = @StockID AND State = 1 AND (r.OrderID = @ProdOrderID OR r.CustOrderID = @CustOrderID)", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@StockID", StockID);
            Command.Parameters.AddWithValue("@ProdOrderID", ProdOrderID);
            Command.Parameters.AddWithValue("@CustOrderID", CustOrderID);
            Object value = Command.ExecuteScalar();
            if (value != DBNull.Value && value != null)
                Qty = Convert.ToDecimal(value);
            return Qty;
        }

        /// <summary>
        /// Counts tasks, optionally for one person and one state. PersonID of 0 or less and State
        /// below 0 switch their filter off, so State 0 is a valid filter value. Unlike TasksLoad,
        /// the person filter matches PersonID only, not Author. The start and the result are
        /// written to the log.
        /// </summary>
        public override int TasksCount(int PersonID, int State)
        {
            ClassLog.WriteEx("TasksCount Loading");
            int Count = 0;
            string str = "SELECT COUNT(*) FROM Task WHERE ID > 0";
            if (PersonID > 0)
                str += " AND PersonID = @PersonID";
            if (State >= 0)
                str += " AND State = @State";
            MySqlCommand Command = new MySqlCommand(str, Connection);
            if (PersonID > 0)
                Command.Parameters.AddWithValue("@PersonID", PersonID);
            if (State >= 0)
                Command.Parameters.AddWithValue("@State", State);
            Object value = Command.ExecuteScalar();
            if (value != DBNull.Value)
                Count = Convert.ToInt32(value);
            ClassLog.WriteEx("TasksCount - " + Count.ToString() + " Loaded");
            return Count;
        }
        /// <summary>
        /// Fills Tasks with matching tasks in Data order, joining the Person table twice: P1 for
        /// the assignee and P2 for the author. A person filter matches tasks the person is assigned
        /// to or wrote. State below 0 disables the state filter. A non-empty FullText is wrapped in
        /// % on both sides and matched against Name or Topic, so any % or _ it contains also act as
        /// LIKE wildcards. A null FullText passes the test below and becomes "%%", which matches
        /// any non-null Name or Topic.
        /// </summary>
        public override bool TasksLoad(int PersonID, int State, string FullText, ClassList<ClassTask> Tasks)
        {
            Tasks.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            string SQL = "SELECT T.*, P1.LastName AS p1_ln, P1.FirstName AS p1_fn, P1.SecondName AS p1_sn, " +
                "P2.LastName AS p2_ln, P2.FirstName AS p2_fn, P2.SecondName AS p2_sn " +
                "FROM Task AS T LEFT JOIN Person AS P1 ON T.PersonID = P1.ID " +
                "LEFT JOIN Person AS P2 ON T.Author = P2.ID " +
                "WHERE T.ID > 0";
            if (PersonID > 0) SQL += " AND (PersonID = @PersonID OR Author = @PersonID)";
            if (State >= 0) SQL += " AND State = @State";
            if (FullText != "") SQL += " AND (Name LIKE @FullText OR Topic LIKE @FullText)";
            SQL += " ORDER BY Data";
            MySqlCommand Command = new MySqlCommand(SQL, Connection);
            if (PersonID > 0) Command.Parameters.AddWithValue("@PersonID", PersonID);
            if (State >= 0) Command.Parameters.AddWithValue("@State", State);
            if (FullText != "") Command.Parameters.AddWithValue("@FullText", "%" + FullText + "%");
            Adapter.SelectCommand = Command;
            System.Data.DataSet DS = new System.Data.DataSet();
            Adapter.Fill(DS);
            foreach (System.Data.DataRow Row in DS.Tables[0].Rows)
            {
                ClassTask Item = new ClassTask();
                Item.SN = Tasks.Count + 1;
                Item.ID = (int)Row["ID"];
                Item.Data = (DateTime)Row["Data"];
                // A task with no DataEnd is given its start Data as the end, so callers always get
                // a usable end date.
                if (Row.IsNull("DataEnd") == false)
                    Item.DataEnd = (DateTime)Row["DataEnd"];
                else
                    Item.DataEnd = Item.Data;
                if (Row.IsNull("Name") == false) Item.Name = (string)Row["Name"];
                if (Row.IsNull("Duration") == false) Item.Duration = (int)Row["Duration"];
                if (Row.IsNull("Topic") == false) Item.Topic = (string)Row["Topic"];
                if (Row.IsNull("Priority") == false) Item.Priority = (int)Row["Priority"];
                if (Row.IsNull("Note") == false) Item.Note = (string)Row["Note"];
                if (Row.IsNull("State") == false) Item.State = (int)Row["State"];
                if (Row.IsNull("PersonID") == false) Item.Person.ID = (int)Row["PersonID"];
                if (Row.IsNull("Author") == false) Item.Author.ID = (int)Row["Author"];
                if (Row.IsNull("Kind") == false) Item.Kind = (int)Row["Kind"];
                if (Row.IsNull("p1_ln") == false) Item.Person.LastName = (string)Row["p1_ln"];
                if (Row.IsNull("p1_fn") == false) Item.Person.FirstName = (string)Row["p1_fn"];
                if (Row.IsNull("p1_sn") == false) Item.Person.SecondName = (string)Row["p1_sn"];
                if (Row.IsNull("p2_ln") == false) Item.Author.LastName = (string)Row["p2_ln"];
                if (Row.IsNull("p2_fn") == false) Item.Author.FirstName = (string)Row["p2_fn"];
                if (Row.IsNull("p2_sn") == false) Item.Author.SecondName = (string)Row["p2_sn"];
                Tasks.Add(Item);
            }
            return true;
        }
        public override int TaskAdd(ClassTask obj)
        {
            string str = "INSERT INTO Task (Name, Data, DataEnd, Topic, Duration, Priority, Note, State, PersonID, Author, Kind) " +
                "VALUES (@Name, @Data, @DataEnd, @Topic, @Duration, @Priority, @Note, @State, @PersonID, @Author, @Kind)";
            MySqlCommand Command = new MySqlCommand(str, Connection);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Data", obj.Data);
            Command.Parameters.AddWithValue("@DataEnd", obj.DataEnd);
            Command.Parameters.AddWithValue("@Topic", obj.Topic);
            Command.Parameters.AddWithValue("@Duration", obj.Duration);
            Command.Parameters.AddWithValue("@Priority", obj.Priority);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            Command.Parameters.AddWithValue("@State", obj.State);
            if (obj.Person.ID != 0)
                Command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            else
                Command.Parameters.AddWithValue("@PersonID", DBNull.Value);
            if (obj.Author.ID != 0)
                Command.Parameters.AddWithValue("@Author", obj.Author.ID);
            else
                Command.Parameters.AddWithValue("@Author", DBNull.Value);
            Command.Parameters.AddWithValue("@Kind", obj.Kind);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }
            Command.CommandText = "SELECT @@IDENTITY";
            Object value = Command.ExecuteScalar();
            if (value == DBNull.Value) return 0;
            return Convert.ToInt32(value);
        }
        /// <summary>
        /// Rewrites every field of the task with ID obj.ID, storing NULL for a zero Person or
        /// Author, and returns false only if the statement throws.
        /// </summary>
        public override bool TaskEdit(ClassTask obj)
        {
            string str = "UPDATE Task SET Name = @Name, Data = @Data, DataEnd = @DataEnd, Topic = @Topic, Duration = @Duration, " +
                "Priority = @Priority, Note = @Note, State = @State, PersonID = @PersonID, Author = @Author, Kind = @Kind WHERE ID = @ID";
            MySqlCommand Command = new MySqlCommand(str, Connection);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Data", obj.Data);
            Command.Parameters.AddWithValue("@DataEnd", obj.DataEnd);
            Command.Parameters.AddWithValue("@Topic", obj.Topic);
            Command.Parameters.AddWithValue("@Duration", obj.Duration);
            Command.Parameters.AddWithValue("@Priority", obj.Priority);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            Command.Parameters.AddWithValue("@State", obj.State);
            if (obj.Person.ID != 0)
                Command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            else
                Command.Parameters.AddWithValue("@PersonID", DBNull.Value);
            if (obj.Author.ID != 0)
                Command.Parameters.AddWithValue("@Author", obj.Author.ID);
            else
                Command.Parameters.AddWithValue("@Author", DBNull.Value);
            Command.Parameters.AddWithValue("@Kind", obj.Kind);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes the task by obj.ID alone; the other fields of obj are not used.
        /// </summary>
        public override bool TaskDel(ClassTask obj)
        {
            string str = "DELETE FROM Task WHERE ID = @ID";
            MySqlCommand Command = new MySqlCommand(str, Connection);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Empties the Task table in one statement, returning false only if it throws.
        /// </summary>
        public override bool TasksDel()
        {
            string str = "DELETE FROM Task";
            MySqlCommand Command = new MySqlCommand(str, Connection);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}

/*
 * Reads and writes four kinds of records in PostgreSQL through Npgsql: reserve positions, tasks,
 * payments and payment orders. The methods use the class's shared Connection, Adapter and
 * Transaction. Each load method clears the caller's list and builds a SELECT on a "WHERE ... ID >
 * 0" base, so every active filter can be appended as " AND ...". It then adds the matching
 * parameters in a second pass under the same tests, fills a DataSet through the shared Adapter,
 * and maps each row onto a new object. Each add method inserts a row and then runs SELECT
 * LASTVAL() on the same command to return the new ID, giving 0 on failure. Edit and delete methods
 * return false when the command throws.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using Npgsql;
using System.Security.Cryptography;
using System.ComponentModel;

namespace Comp
{
    public partial class ClassDB_PSQL : ClassDB
    {
        #region Работа с позициями резерва (ResPos)

        // Заполнение списка
        public override bool ResPosLoad(ClassFilterRec Filter,
            ClassList<ClassResItem> Items)
        {
            // The list is emptied before the connection check, so a closed connection leaves the
            // caller with an empty list and a false result.
            Items.Clear();

            if (Connection.State != ConnectionState.Open) return false;

            // The LEFT JOINs keep a position even when its reserve, stock, store, component or
            // unit row is missing. The columns from a missing row then arrive as DBNull.
            string str = "SELECT ResPos.*, r.ID AS rid, r.Data AS r_data, r.Num AS r_num, "
                + "r.DataEnd AS r_de, r.State AS r_st, r.OrderID AS r_order, "
                + "r.CustOrderID AS r_custorder, Stock.Num AS s_num, "
                + "c.ID AS cid, c.Name AS c_name, c.Code AS c_code, "
                + "Store.ID AS sid, Store.Name AS s_name, Unit.ID AS uid, Unit.Symbol AS u_sym "
                + "FROM ResPos LEFT JOIN Reserve AS r ON (ResPos.ResID = r.ID) "
                + "LEFT JOIN Stock ON (ResPos.StockID = Stock.ID) "
                + "LEFT JOIN Store ON (Stock.Store = Store.ID) "
                + "LEFT JOIN Component AS c ON (Stock.Comp = c.ID) "
                + "LEFT JOIN Unit ON (c.UnitID = Unit.ID) "
                + "WHERE ResPos.ID > 0";

            // Вставка фильтра
            if (Filter.CompID > 0)
            {
                // Each condition here must be added under exactly the same test as its parameter
                // below. Otherwise the command names a parameter it was never given.
                str += " AND c.ID = @CompID";
            }
            if (Filter.ReserveID > 0)
            {
                str += " AND ResPos.ResID = @ReserveID";
            }
            if (Filter.State > 0)
            {
                // Only State values above zero filter here, so state 0 means no filter. TasksCount
                // and TasksLoad instead treat any value of 0 or more as a filter.
                str += " AND r.State = @State";
            }
            if (Filter.OrderID > 0)
            {
                str += " AND r.OrderID = @OrderID";
            }
            // Filter.CustomerOrder is dereferenced without a check, so the filter must carry a
            // non-null CustomerOrder object even when no order filter is wanted.
            if (Filter.CustomerOrder.ID > 0)
            {
                str += " AND r.CustOrderID = @CustOrderID";
            }

            // In ascending order PostgreSQL puts NULLs last, so positions whose component join
            // found nothing come after all named ones.
            str += " ORDER BY c.Name";

            // This command gets no Transaction, so the load sees only what is visible outside any
            // open transaction on this connection.
            NpgsqlCommand Command = new NpgsqlCommand(str, Connection);

            // Параметры
            if (Filter.CompID > 0)
            {
                Command.Parameters.AddWithValue("@CompID", Filter.CompID);
            }
            if (Filter.ReserveID > 0)
            {
                Command.Parameters.AddWithValue("@ReserveID", Filter.ReserveID);
            }
            if (Filter.State > 0)
            {
                Command.Parameters.AddWithValue("@State", Filter.State);
            }
            if (Filter.OrderID > 0)
            {
                Command.Parameters.AddWithValue("@OrderID", Filter.OrderID);
            }
            if (Filter.CustomerOrder.ID > 0)
            {
                Command.Parameters.AddWithValue("@CustOrderID", Filter.CustomerOrder.ID);
            }

            // The shared Adapter's SelectCommand is replaced on every load. Fill puts the single
            // result set into DS.Tables[0].
            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);

            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                ClassResItem Item = new ClassResItem();

                // SN is the 1-based count of items kept so far, not the row index. If row 2 of 3
                // fails, the kept rows get SN 1 and 2.
                Item.SN = Items.Count + 1;

                // Each row is mapped inside its own try, so a row that fails a cast is logged and
                // skipped while the remaining rows still load.
                try
                {
                    // ID is read first so the log line in the catch can name the row. If this cast
                    // itself fails, the log shows whatever ID the new item already held.
                    Item.ID = (int)Row["ID"];

                    // rid, r_data and r_de are cast without null checks. A position whose reserve
                    // row is missing therefore throws here and is skipped.
                    Item.Reserve.ID = (int)Row["rid"];
                    Item.Reserve.Data = (DateTime)Row["r_data"];
                    if (!Row.IsNull("r_num"))
                    {
                        Item.Reserve.Num = (string)Row["r_num"];
                    }
                    Item.Reserve.DataEnd = (DateTime)Row["r_de"];
                    if (!Row.IsNull("r_st"))
                    {
                        Item.Reserve.State = (int)Row["r_st"];
                    }
                    if (!Row.IsNull("r_order"))
                    {
                        Item.Reserve.Order.ID = (int)Row["r_order"];
                    }
                    if (!Row.IsNull("r_custorder"))
                    {
                        Item.Reserve.ClientOrder.ID = (int)Row["r_custorder"];
                    }

                    // StockID, cid, c_name and s_num are also required. A position whose stock or
                    // component is missing is dropped by the catch below.
                    Item.Comp.StockID = (int)Row["StockID"];
                    Item.Comp.ID = (int)Row["cid"];
                    Item.Comp.Name = (string)Row["c_name"];
                    if (!Row.IsNull("c_code"))
                    {
                        Item.Comp.Code = (string)Row["c_code"];
                    }
                    // Comp.Num receives the stock quantity from Stock.Num, while the quantity
                    // reserved by this position is read into Qty further down. Convert.ToDecimal
                    // accepts any numeric column type, but it throws on DBNull.
                    Item.Comp.Num = Convert.ToDecimal(Row["s_num"]);
                    if (!Row.IsNull("uid"))
                    {
                        Item.Comp.Unit.ID = (int)Row["uid"];
                    }
                    if (!Row.IsNull("u_sym"))
                    {
                        Item.Comp.Unit.Symbol = (string)Row["u_sym"];
                    }
                    if (!Row.IsNull("sid"))
                    {
                        Item.Comp.Store.ID = (int)Row["sid"];
                    }
                    if (!Row.IsNull("s_name"))
                    {
                        Item.Comp.Store.Name = (string)Row["s_name"];
                    }

                    Item.Qty = Convert.ToDecimal(Row["Qty"]);

                    Items.Add(Item);
                }
                catch (Exception ex)
                {
                    // Two log entries are written: the row ID, then the exception message. The
                    // method still goes on and returns true.
                    ClassLog.Write("ResPosLoad Row ID = " + Item.ID.ToString());
                    ClassLog.Write(ex.Message);
                }
            }

            // A true result only means the query ran. Rows skipped by the catch are not reported
            // to the caller.
            return true;
        }

        // Добавление
        public override int ResPosAdd(ClassResItem obj)
        {
            // A position without a stock or with zero quantity is rejected before any database
            // call. A negative Qty passes this guard.
            if ((obj.Comp.StockID == 0) || (obj.Qty == 0)) return 0;

            NpgsqlCommand Command = new NpgsqlCommand("INSERT INTO ResPos (ResID, StockID, Qty) VALUES "
                + "(@ResID, @StockID, @Qty)", Connection);

            // The insert joins the current Transaction when one is set. Since LASTVAL reuses this
            // command, it runs in the same transaction too.
            Command.Transaction = Transaction;
            // Reserve.ID is written as given, with no mapping of 0 to NULL.
            Command.Parameters.AddWithValue("@ResID", obj.Reserve.ID);
            Command.Parameters.AddWithValue("@StockID", obj.Comp.StockID);
            Command.Parameters.AddWithValue("@Qty", obj.Qty);

            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                // Any insert error returns 0, the same value the guard returns, so the caller
                // cannot tell the two cases apart.
                return 0;
            }

            // LASTVAL returns the latest sequence value drawn in this session, so it yields the
            // new ResPos ID only when the insert took that ID from a sequence. The old parameters
            // stay attached but are not used. This call sits outside the try, so its errors
            // propagate.
            Command.CommandText = "SELECT LASTVAL()";
            object val = Command.ExecuteScalar();

            // A DBNull result is turned into 0, the failure value.
            if (val == DBNull.Value) return 0;
            return Convert.ToInt32(val);
        }

        // Изменение
        public override bool ResPosEdit(ClassResItem obj)
        {
            // Qty is always written. StockID is written only when it is non-zero, so with StockID
            // 0 and Qty 5 the text becomes "UPDATE ResPos SET Qty = @Qty WHERE ID = @ID" and the
            // stock link stays unchanged.
            string str = "UPDATE ResPos SET Qty = @Qty";
            if (obj.Comp.StockID != 0)
            {
                str += ", StockID = @StockID";
            }
            str += " WHERE ID = @ID";
            // This command has no Transaction, unlike ResPosAdd.
            NpgsqlCommand Command = new NpgsqlCommand(str, Connection);

            Command.Parameters.AddWithValue("@Qty", obj.Qty);
            if (obj.Comp.StockID != 0)
            {
                Command.Parameters.AddWithValue("@StockID", obj.Comp.StockID);
            }
            Command.Parameters.AddWithValue("@ID", obj.ID);

            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                // An error gives false. An ID that matches no row updates nothing and still
                // returns true.
                return false;
            }

            return true;
        }

        // Удаление по ID
        public override bool ResPosDel(int ID)
        {
            // Deleting an ID that does not exist is not an error, so the result is still true.
            NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM ResPos WHERE ID = @ID",
                Connection);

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

        // Удаление по StockID
        public override bool ResPosDelByStock(int StockID)
        {
            // Every position on this stock row is removed, whichever reserve it belongs to.
            NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM ResPos WHERE StockID = @StockID",
                Connection);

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

        // Удаление всех записей
        public override bool ResPosDelAll()
        {
            // There is no WHERE clause, so every reserve position is deleted.
            NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM ResPos",
                Connection);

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

        // Проверка резерва по StockID
        public override bool ResPosFind(int StockID)
        {
            int ResCount = 0;

            // The count covers positions on this stock under any reserve in any state.
            NpgsqlCommand Command = new NpgsqlCommand("SELECT COUNT(ID) FROM ResPos "
                + "WHERE StockID = @StockID",
                Connection);

            // Running inside the current Transaction lets the count include rows that transaction
            // has inserted but not yet committed.
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@StockID", StockID);
            // ExecuteScalar is outside any try, so a database error reaches the caller instead of
            // turning into false.
            object res = Command.ExecuteScalar();
            // COUNT yields 0 rather than NULL when nothing matches. The check still guards against
            // DBNull and null before converting.
            if ((res != DBNull.Value) && (res != null))
            {
                ResCount = Convert.ToInt32(res);
            }

            if (ResCount > 0) return true;
            return false;
        }

        // Суммарный резерв по StockID
        public override decimal ResPosSum(int StockID, int ID)
        {
            decimal ResCount = 0;

            // The sum covers only positions whose row passes State = 1, and it leaves out position
            // @ID. Passing the position being edited therefore gives the quantity held by the
            // others. For example, with positions 7 (Qty 3) and 9 (Qty 2) on one stock,
            // ResPosSum(stock, 7) returns 2.
            NpgsqlCommand Command = new NpgsqlCommand("SELECT SUM(Qty) FROM ResPos "
                + "LEFT JOIN Reserve AS r ON (ResPos.ResID = r.ID) "
                + "WHERE State = 1 AND StockID = @StockID AND ResPos.ID <> @ID",
                Connection);

            // The query runs in the current Transaction, so reserves inserted earlier in that
            // transaction are counted.
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@StockID", StockID);
            Command.Parameters.AddWithValue("@ID", ID);
            object res = Command.ExecuteScalar();
            // SUM over no rows is NULL, which arrives as DBNull and leaves the result at 0.
            if ((res != DBNull.Value) && (res != null))
            {
                ResCount = Convert.ToDecimal(res);
            }

            return ResCount;
        }

        // Суммарный резерв по StockID для заказов
        public override decimal ResPosQtyByOrder(int StockID, int ProdOrderID, int CustOrderID)
        {
            decimal ResCount = 0;

            // The OR matches a reserve tied to either order. A zero argument still matches
            // reserves whose column holds 0, while NULL columns never match. For example,
            // ProdOrderID 5 with CustOrderID 0 sums State 1 positions whose reserve has OrderID 5
            // or CustOrderID 0.
            NpgsqlCommand Command = new NpgsqlCommand("SELECT SUM(Qty) FROM ResPos "
                + "LEFT JOIN Reserve AS r ON (ResPos.ResID = r.ID) "
                + "WHERE StockID = @StockID AND State = 1 AND "
                + "(r.OrderID = @ProdOrderID OR r.CustOrderID = @CustOrderID)",
                Connection);

            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@StockID", StockID);
            Command.Parameters.AddWithValue("@ProdOrderID", ProdOrderID);
            Command.Parameters.AddWithValue("@CustOrderID", CustOrderID);
            object res = Command.ExecuteScalar();
            // With no matching rows SUM is NULL, so the method returns 0.
            if ((res != DBNull.Value) && (res != null))
            {
                ResCount = Convert.ToDecimal(res);
            }

            return ResCount;
        }

        #endregion

        #region Работа с задачами (Task)

        // Число задач
        public override int TasksCount(int PersonID, int State)
        {
            // The count is logged before and after the query.
            ClassLog.WriteEx("TasksCount Loading");

            int TasksCount = 0;
            string str = "SELECT COUNT(*) FROM Task WHERE ID > 0";
            // PersonID matches only the assigned person here. TasksLoad also matches tasks where
            // the person is the author, so this count can be lower than the number of tasks loaded
            // for the same person.
            if (PersonID > 0)
            {
                str += " AND PersonID = @PersonID";
            }
            // Pass a negative State, such as -1, to count tasks of every state. State 0 is a real
            // filter here.
            if (State >= 0)
            {
                str += " AND State = @State";
            }

            NpgsqlCommand Command = new NpgsqlCommand(str, Connection);
            if (PersonID > 0)
            {
                Command.Parameters.AddWithValue("@PersonID", PersonID);
            }
            if (State >= 0)
            {
                Command.Parameters.AddWithValue("@State", State);
            }

            // There is no open-connection check and no try, so a closed connection or query error
            // throws to the caller.
            object val = Command.ExecuteScalar();
            if (val != DBNull.Value)
            {
                TasksCount = Convert.ToInt32(val);
            }

            ClassLog.WriteEx("TasksCount - " + TasksCount.ToString() + " Loaded");

            return TasksCount;
        }
       
        // Заполнение списка
        public override bool TasksLoad(int PersonID, int State, string FullText,
            ClassList<ClassTask> Tasks)
        {
            // The list is cleared before the connection check, so a false result always leaves it
            // empty.
            Tasks.Clear();

            if (Connection.State != ConnectionState.Open) return false;

            string str = "SELECT T.*, P1.LastName AS p1_ln, P1.FirstName AS p1_fn, "
                + "P1.SecondName AS p1_sn, P2.LastName AS p2_ln, P2.FirstName AS p2_fn, "
                + "P2.SecondName AS p2_sn FROM Task AS T "
                + "LEFT JOIN Person AS P1 ON T.PersonID = P1.ID "
                + "LEFT JOIN Person AS P2 ON T.Author = P2.ID "
                + "WHERE T.ID > 0";

            // Вставка фильтра
            if (PersonID > 0)
            {
                // One parameter feeds both sides of the OR, so the list shows tasks assigned to
                // the person and tasks the person created.
                str += " AND (PersonID = @PersonID OR Author = @PersonID)";
            }
            if (State >= 0)
            {
                str += " AND State = @State";
            }
            // The text is wrapped in % on both sides for a case-insensitive substring match on
            // Name or Topic. Any % or _ typed by the user keeps its pattern meaning because it is
            // not escaped.
            if (FullText != "")
            {
                str += " AND (Name ILIKE @FullText OR Topic ILIKE @FullText)";
            }

            // Tasks come back oldest first by start date.
            str += " ORDER BY Data";

            NpgsqlCommand Command = new NpgsqlCommand(str, Connection);

            // Парамеры
            if (PersonID > 0)
            {
                Command.Parameters.AddWithValue("@PersonID", PersonID);
            }
            if (State >= 0)
            {
                Command.Parameters.AddWithValue("@State", State);
            }
            if (FullText != "")
            {
                Command.Parameters.AddWithValue("@FullText", "%" + FullText + "%");
            }

            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);

            // Unlike ResPosLoad there is no per-row try. A failing cast throws out of the method
            // and leaves Tasks holding the rows mapped so far.
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                ClassTask Task = new ClassTask();

                // Because no row is skipped, SN equals the row's 1-based position in the result.
                Task.SN = Tasks.Count + 1;
                Task.ID = (int)Row["ID"];
                Task.Data = (DateTime)Row["Data"];
                // A task with no end date gets its start date as the end, so DataEnd is never left
                // unset.
                if (!Row.IsNull("DataEnd"))
                {
                    Task.DataEnd = (DateTime)Row["DataEnd"];
                }
                else
                {
                    Task.DataEnd = Task.Data;
                }
                if (!Row.IsNull("Name"))
                {
                    Task.Name = (string)Row["Name"];
                }
                if (!Row.IsNull("Duration"))
                {
                    Task.Duration = (int)Row["Duration"];
                }
                if (!Row.IsNull("Topic"))
                {
                    Task.Topic = (string)Row["Topic"];
                }
                if (!Row.IsNull("Priority"))
                {
                    Task.Priority = (int)Row["Priority"];
                }
                if (!Row.IsNull("Note"))
                {
                    Task.Note = (string)Row["Note"];
                }
                if (!Row.IsNull("State"))
                {
                    Task.State = (int)Row["State"];
                }
                if (!Row.IsNull("PersonID"))
                {
                    Task.Person.ID = (int)Row["PersonID"];
                }
                if (!Row.IsNull("Author"))
                {
                    Task.Author.ID = (int)Row["Author"];
                }
                if (!Row.IsNull("Kind"))
                {
                    Task.Kind = (int)Row["Kind"];
                }

                // The P1 columns come from the assigned person and the P2 columns from the author.
                // Either set is NULL when the matching ID is NULL or unmatched.
                if (!Row.IsNull("p1_ln"))
                {
                    Task.Person.LastName = (string)Row["p1_ln"];
                }
                if (!Row.IsNull("p1_fn"))
                {
                    Task.Person.FirstName = (string)Row["p1_fn"];
                }
                if (!Row.IsNull("p1_sn"))
                {
                    Task.Person.SecondName = (string)Row["p1_sn"];
                }

                if (!Row.IsNull("p2_ln"))
                {
                    Task.Author.LastName = (string)Row["p2_ln"];
                }
                if (!Row.IsNull("p2_fn"))
                {
                    Task.Author.FirstName = (string)Row["p2_fn"];
                }
                if (!Row.IsNull("p2_sn"))
                {
                    Task.Author.SecondName = (string)Row["p2_sn"];
                }

                Tasks.Add(Task);
            }

            return true;
        }

        // Добавление
        public override int TaskAdd(ClassTask obj)
        {
            NpgsqlCommand Command = new NpgsqlCommand("INSERT INTO Task "
                + "(Name, Data, DataEnd, Topic, Duration, Priority, Note, "
                + "State, PersonID, Author, Kind) VALUES "
                + "(@Name, @Data, @DataEnd, @Topic, @Duration, @Priority, @Note, "
                + "@State, @PersonID, @Author, @Kind)", Connection);

            // Name, Topic and Note are written exactly as held in the object.
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Data", obj.Data);
            Command.Parameters.AddWithValue("@DataEnd", obj.DataEnd);
            Command.Parameters.AddWithValue("@Topic", obj.Topic);
            Command.Parameters.AddWithValue("@Duration", obj.Duration);
            Command.Parameters.AddWithValue("@Priority", obj.Priority);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            Command.Parameters.AddWithValue("@State", obj.State);
            // A Person.ID of 0 is stored as NULL. On load, a NULL PersonID leaves Person.ID unset,
            // so the two methods round-trip.
            if (obj.Person.ID != 0)
            {
                Command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("@PersonID", DBNull.Value);
            }
            // The Author is mapped the same way: 0 becomes NULL.
            if (obj.Author.ID != 0)
            {
                Command.Parameters.AddWithValue("@Author", obj.Author.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("@Author", DBNull.Value);
            }
            Command.Parameters.AddWithValue("@Kind", obj.Kind);

            // The insert has no Transaction and returns 0 on any error.
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            // The same LASTVAL approach as ResPosAdd: the new ID depends on the insert having
            // drawn a sequence value in this session.
            Command.CommandText = "SELECT LASTVAL()";
            object val = Command.ExecuteScalar();

            if (val == DBNull.Value) return 0;
            return Convert.ToInt32(val);
        }

        // Изменение
        public override bool TaskEdit(ClassTask obj)
        {
            // Kind is in the SET list, so editing also writes a task's kind from the @Kind
            // parameter.
            NpgsqlCommand Command = new NpgsqlCommand("UPDATE Task SET " +
                "Name = @Name, Data = @Data, DataEnd = @DataEnd, " +
                "Topic = @Topic, Duration = @Duration, Priority = @Priority, " +
                "Note = @Note, State = @State, PersonID = @PersonID, " +
                "Author = @Author, Kind = @Kind WHERE ID = @ID", Connection);

            // Every column is overwritten from obj. An object that was only partly filled will
            // replace the stored values with its defaults.
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Data", obj.Data);
            Command.Parameters.AddWithValue("@DataEnd", obj.DataEnd);
            Command.Parameters.AddWithValue("@Topic", obj.Topic);
            Command.Parameters.AddWithValue("@Duration", obj.Duration);
            Command.Parameters.AddWithValue("@Priority", obj.Priority);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            Command.Parameters.AddWithValue("@State", obj.State);
            // As in TaskAdd, a Person.ID or Author.ID of 0 clears the link to NULL.
            if (obj.Person.ID != 0)
            {
                Command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("@PersonID", DBNull.Value);
            }
            if (obj.Author.ID != 0)
            {
                Command.Parameters.AddWithValue("@Author", obj.Author.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("@Author", DBNull.Value);
            }
            Command.Parameters.AddWithValue("@Kind", obj.Kind);
            Command.Parameters.AddWithValue("@ID", obj.ID);

            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                // An error returns false. An ID that matches no row still returns true.
                return false;
            }

            return true;
        }

        // Удаление
        public override bool TaskDel(ClassTask obj)
        {
            // Only obj.ID is used, so the other fields of the object do not matter.
            NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM Task WHERE ID = @ID",
                Connection);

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

        // Удаление всех записей
        public override bool TasksDel()
        {
            // There is no WHERE clause, so every task is deleted.
            NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM Task",
                Connection);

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

        #endregion

        #region Работа с платежами (Payment)

        // Число платежей
        public override int PaymentsCount()
        {
            int PaymentsCount = 0;

            // The count takes no filter and ignores any filter used by PaymentsLoad.
            NpgsqlCommand Command = new NpgsqlCommand("SELECT COUNT(*) FROM " +
                "Payment", Connection);

            // There is no connection check and no try, so errors reach the caller.
            object val = Command.ExecuteScalar();
            if (val != DBNull.Value)
            {
                PaymentsCount = Convert.ToInt32(val);
            }

            return PaymentsCount;
        }

        // Выборка списка платежей
        public override bool PaymentsLoad(ClassFilter Filter,
            ClassList<ClassPayment> Payments)
        {
            Payments.Clear();

            if (Connection.State != ConnectionState.Open) return false;

            // The LEFT JOIN to Curr adds the currency symbol. Payments with no matching currency
            // still load, with Symbol NULL.
            string str = "SELECT p.*, Curr.Symbol FROM Payment AS p " +
                "LEFT JOIN Curr ON (p.CurrID = Curr.ID) " +
                "WHERE p.ID > 0";

            // Вставка фильтра
            if (Filter.IsName)
            {
                // LIKE is case-sensitive in PostgreSQL, unlike the ILIKE used in TasksLoad.
                str += " AND p.Name LIKE @Name";
            }
            if (Filter.IsGroup)
            {
                str += " AND p.CostItem LIKE @CostItem";
            }
            // The IsComp flag drives a filter on p.Period, and the value comes from Filter.CompID
            // below.
            if (Filter.IsComp)
            {
                str += " AND p.Period = @Period";
            }
            if (Filter.IsAmount)
            {
                // Both bounds are inclusive, so a payment equal to AmountMin or AmountMax is kept.
                str += " AND p.Amount >= @AmountMin" +
                    " AND p.Amount <= @AmountMax";
            }
            if (Filter.IsPeriod)
            {
                // The end bound is the day after DTEnd and is exclusive, as in PayOrdersLoad, so
                // every payment on the whole of the last day is included.
                str += " AND p.Data >= @Begin AND p.Data < @End";
            }

            // Payments are sorted by name, not by date.
            str += " ORDER BY p.Name";

            NpgsqlCommand Command = new NpgsqlCommand(str, Connection);
            if (Filter.IsName)
            {
                Command.Parameters.AddWithValue("@Name", "%" + Filter.CompName + "%");
            }
            if (Filter.IsGroup)
            {
                Command.Parameters.AddWithValue("@CostItem", "%" + Filter.GroupName + "%");
            }
            if (Filter.IsComp)
            {
                Command.Parameters.AddWithValue("@Period", Filter.CompID);
            }
            if (Filter.IsAmount)
            {
                Command.Parameters.AddWithValue("@AmountMin", Filter.AmountMin);
                Command.Parameters.AddWithValue("@AmountMax", Filter.AmountMax);
            }
            if (Filter.IsPeriod)
            {
                // For example, DTBegin at 10:30 on the 5th gives a start bound of the 5th at
                // 00:00. DTEnd at any time on the 9th gives an end bound of the 10th at 00:00.
                Command.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                Command.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
            }

            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);

            // n counts rows as they are mapped. With no skipping and no try, SN is the 1-based row
            // position.
            int n = 0;
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                n++;
                ClassPayment Item = new ClassPayment();

                Item.SN = n;
                // ID is cast without a null check, so a failure here throws out of the method and
                // leaves Payments partly filled.
                Item.ID = (int)Row["ID"];
                if (!Row.IsNull("CostItem"))
                {
                    Item.CostItem = (string)Row["CostItem"];
                }
                if (!Row.IsNull("Name"))
                {
                    Item.Name = (string)Row["Name"];
                }
                if (!Row.IsNull("Period"))
                {
                    Item.Period.ID = (int)Row["Period"];
                }
                if (!Row.IsNull("Data"))
                {
                    Item.Data = (DateTime)Row["Data"];
                }
                if (!Row.IsNull("CurrID"))
                {
                    Item.Curr.ID = (int)Row["CurrID"];
                }
                if (!Row.IsNull("Symbol"))
                {
                    Item.Curr.Symbol = (string)Row["Symbol"];
                }
                if (!Row.IsNull("Amount"))
                {
                    // Summa is filled with Convert.ToSingle, and a single-precision float keeps
                    // about 7 significant digits. An Amount of 12345678.91 therefore reads back as
                    // 12345679.
                    Item.Summa = Convert.ToSingle(Row["Amount"]);
                }

                Payments.Add(Item);
            }

            return true;
        }

        // Добавление
        public override int PaymentAdd(ClassPayment obj)
        {
            NpgsqlCommand Command = new NpgsqlCommand("INSERT INTO Payment " +
                "(CostItem, Name, Period, Data, CurrID, Amount) VALUES " +
                "(@CostItem, @Name, @Period, @Data, @CurrID, @Amount)", Connection);

            Command.Parameters.AddWithValue("@CostItem", obj.CostItem);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            // Period.ID and Curr.ID are written as given, with no 0-to-NULL mapping as in the Task
            // and PayOrder methods.
            Command.Parameters.AddWithValue("@Period", obj.Period.ID);
            Command.Parameters.AddWithValue("@Data", obj.Data);
            Command.Parameters.AddWithValue("@CurrID", obj.Curr.ID);
            Command.Parameters.AddWithValue("@Amount", obj.Summa);

            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            // The new ID comes from LASTVAL, as in the other add methods. The insert here has no
            // Transaction.
            Command.CommandText = "SELECT LASTVAL()";
            object val = Command.ExecuteScalar();

            if (val == DBNull.Value) return 0;
            return Convert.ToInt32(val);
        }

        // Изменение
        public override bool PaymentEdit(ClassPayment obj)
        {
            NpgsqlCommand Command = new NpgsqlCommand("UPDATE Payment SET " +
                "CostItem = @CostItem, Name = @Name, Period = @Period, Data = @Data, " +
                "CurrID = @CurrID, Amount = @Amount " +
                "WHERE ID = @ID", Connection);

            // Every column is overwritten from obj, so obj must hold the full, current payment.
            Command.Parameters.AddWithValue("@CostItem", obj.CostItem);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Period", obj.Period.ID);
            Command.Parameters.AddWithValue("@Data", obj.Data);
            Command.Parameters.AddWithValue("@CurrID", obj.Curr.ID);
            Command.Parameters.AddWithValue("@Amount", obj.Summa);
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

        // Удаление
        public override bool PaymentDel(ClassPayment obj)
        {
            NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM Payment WHERE ID = @ID",
                Connection);

            // Only obj.ID is used.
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

        // Удаление всех записей
        public override bool PaymentsDel()
        {
            // There is no WHERE clause, so every payment is deleted.
            NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM Payment",
                Connection);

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

        #endregion

        #region Работа с расходными ордерами (PayOrder)

        // Заполнение списка
        public override bool PayOrdersLoad(ClassFilterRec Filter,
            BindingList<ClassPayOrder> PayOrders)
        {
            // Clear and each later Add raise the BindingList's ListChanged event, so any bound
            // control updates as the list refills.
            PayOrders.Clear();

            if (Connection.State != ConnectionState.Open) return false;

            string str = "SELECT PayOrder.*, Orders.Num AS o_num FROM PayOrder "
                + "LEFT JOIN Orders ON (PayOrder.OrderID = Orders.ID) WHERE PayOrder.ID > 0";

            // Вставка фильтра
            if (Filter.IsPeriod)
            {
                // The range is half-open: start of DTBegin's day up to, but not including, the
                // start of the day after DTEnd.
                str += " AND (PayOrder.Data >= @Begin AND PayOrder.Data < @End)";
            }
            if (Filter.OrderID > 0)
            {
                str += " AND PayOrder.OrderID = @OrderID";
            }

            // Newest orders are listed first.
            str += " ORDER BY PayOrder.Data DESC";

            NpgsqlCommand Command = new NpgsqlCommand(str, Connection);
            if (Filter.IsPeriod)
            {
                Command.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                Command.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
            }
            if (Filter.OrderID > 0)
            {
                Command.Parameters.AddWithValue("@OrderID", Filter.OrderID);
            }

            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);

            // SN is not set here, unlike the other load methods.
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                ClassPayOrder PayOrder = new ClassPayOrder();

                PayOrder.ID = (int)Row["ID"];
                // Number, Data and Amount have no null checks, and there is no try. A NULL in any
                // of them throws out of the method.
                PayOrder.Number = (string)Row["Number"];
                PayOrder.Data = (DateTime)Row["Data"];
                PayOrder.Amount = Convert.ToDecimal(Row["Amount"]);
                if (!Row.IsNull("Note"))
                {
                    PayOrder.Note = (string)Row["Note"];
                }
                if (!Row.IsNull("OrderID"))
                {
                    PayOrder.Order.ID = (int)Row["OrderID"];
                }
                // o_num is NULL when the order has no OrderID or when the linked order row is
                // missing.
                if (!Row.IsNull("o_num"))
                {
                    PayOrder.Order.Num = (string)Row["o_num"];
                }

                PayOrders.Add(PayOrder);
            }

            return true;
        }

        // Добавление
        public override int PayOrderAdd(ClassPayOrder obj)
        {
            NpgsqlCommand Command = new NpgsqlCommand("INSERT INTO PayOrder " +
                "(Data, Number, Amount, Note, OrderID) VALUES " +
                "(@Data, @Number, @Amount, @Note, @OrderID)", Connection);

            // The insert joins the current Transaction when one is set.
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Data", obj.Data);
            Command.Parameters.AddWithValue("@Number", obj.Number);
            Command.Parameters.AddWithValue("@Amount", obj.Amount);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            // An Order.ID of 0 is stored as NULL, which PayOrdersLoad reads back as an unset
            // Order.ID.
            if (obj.Order.ID != 0)
            {
                Command.Parameters.AddWithValue("@OrderID", obj.Order.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("@OrderID", DBNull.Value);
            }

            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                // An insert error returns 0 and raises no refresh event.
                return 0;
            }

            Command.CommandText = "SELECT LASTVAL()";
            object val = Command.ExecuteScalar();

            if (val == DBNull.Value) return 0;
            int ID = Convert.ToInt32(val);

            // The refresh event fires only after a successful insert whose ID was read. Edit and
            // delete do not raise it.
            if (EventPayOrderRefresh != null)
            {
                EventPayOrderRefresh();
            }

            return ID;
        }

        // Изменение
        public override bool PayOrderEdit(ClassPayOrder obj)
        {
            // All columns are overwritten from obj. This command has no Transaction and raises no
            // refresh event.
            NpgsqlCommand Command = new NpgsqlCommand("UPDATE PayOrder SET " +
                "Data = @Data, Number = @Number, Amount = @Amount, Note = @Note, " +
                "OrderID = @OrderID WHERE ID = @ID", Connection);

            Command.Parameters.AddWithValue("@Data", obj.Data);
            Command.Parameters.AddWithValue("@Number", obj.Number);
            Command.Parameters.AddWithValue("@Amount", obj.Amount);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            // As in PayOrderAdd, 0 unlinks the order by storing NULL.
            if (obj.Order.ID != 0)
            {
                Command.Parameters.AddWithValue("@OrderID", obj.Order.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("@OrderID", DBNull.Value);
            }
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

        // Удаление
        public override bool PayOrderDel(int ID)
        {
            // Deleting an ID that does not exist still returns true.
            NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM PayOrder WHERE ID = @ID",
                Connection);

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

        // Удаление всех записей
        public override bool PayOrdersDel()
        {
            // There is no WHERE clause, so every payment order is deleted.
            NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM PayOrder",
                Connection);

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

        #endregion
    }
}

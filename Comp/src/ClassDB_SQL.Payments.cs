/*
 * Reads and writes tasks, payments, pay orders, customer orders and customer order positions
 * between SQL Server tables and the program's list classes. Each loader starts a SELECT with "ID >
 * 0" and appends an AND condition only for each active filter field, adding the matching parameter
 * under the same test. It then fills a DataSet through the shared Adapter and copies each row into
 * a new object, skipping NULL columns. Add methods run an INSERT, then reuse the command to read
 * @@IDENTITY and return 0 on failure; Edit and Del return false only when the statement throws.
 * PayOrderAdd and CustomerOrderDel use the shared Transaction field.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

namespace Comp
{
    public partial class ClassDB_SQL: ClassDB
    {
        //  lista заявок на задания Задачи
        public override bool TasksLoad(int PersonID, int State, string FullText, ClassList<ClassTask> Tasks)
        {
            //  загружает заявки на задачи
            Tasks.Clear();
            // Tasks is already empty here, so a closed connection leaves the caller with an empty
            // list and a false result.
            if (this.Connection.State != ConnectionState.Open) { return false; }
            // Person is joined twice: P1 is the assignee through PersonID and P2 the author. Their
            // name columns are renamed p1_* and p2_* so the two sets do not collide in the row.
            // LEFT JOIN keeps tasks that have no assignee or author. "T.ID > 0" is a base
            // condition that every optional filter below can extend with AND.
            string PSQL = "SELECT T.*, P1.LastName AS p1_ln, P1.FirstName AS p1_fn, P1.SecondName AS p1_sn," +
                " P2.LastName AS p2_ln, P2.FirstName AS p2_fn, P2.SecondName AS p2_sn" +
                " FROM Task AS T" +
                " LEFT JOIN Person AS P1 ON T.PersonID = P1.ID" +
                " LEFT JOIN Person AS P2 ON T.Author = P2.ID" +
                " WHERE T.ID > 0";
            // A positive PersonID matches tasks where that person is either the assignee or the
            // author. Zero or a negative value turns the person filter off.
            if (PersonID > 0)
                PSQL += " AND (PersonID = @PersonID OR Author = @PersonID)";
            // Any negative State disables the state filter; 0 and above must match exactly.
            if (State >= 0)
                PSQL += " AND State = @State";
            // Non-empty text is searched as a substring of both Name and Topic. For example,
            // "pump" becomes the pattern "%pump%" further down.
            if (FullText != "")
                PSQL += " AND (Name LIKE @FullText OR Topic LIKE @FullText)";
            PSQL += " ORDER BY Data";
            // Parameters are added under exactly the same conditions as the SQL fragments above,
            // so each placeholder gets one value. Changing one condition without the other leaves
            // an unbound or unused parameter.
            SqlCommand PCommand = new SqlCommand(PSQL, this.Connection);
            if (PersonID > 0) PCommand.Parameters.AddWithValue("@PersonID", PersonID);
            if (State >= 0) PCommand.Parameters.AddWithValue("@State", State);
            if (FullText != "") PCommand.Parameters.AddWithValue("@FullText", "%" + FullText + "%");
            // The shared Adapter's SelectCommand is replaced on every load, so it always holds the
            // query of whichever loader ran last.
            Adapter.SelectCommand = PCommand;
            DataSet PDS = new DataSet();
            Adapter.Fill(PDS);

            foreach (DataRow PR in PDS.Tables[0].Rows)
            {
                ClassTask Task = new ClassTask();
                // SN is a 1-based position in the result, which is ordered by Data. It is not the
                // database ID.
                Task.SN = Tasks.Count + 1;
                Task.ID = (int)PR["ID"];
                Task.Data = (DateTime)PR["Data"];
                // When DataEnd is NULL, the end falls back to the start date, so every loaded task
                // has an end value.
                if (!PR.IsNull("DataEnd")) Task.DataEnd = (DateTime)PR["DataEnd"];
                else Task.DataEnd = Task.Data;
                if (!PR.IsNull("Name")) Task.Name = (string)PR["Name"];
                if (!PR.IsNull("Duration")) Task.Duration = (int)PR["Duration"];
                if (!PR.IsNull("Topic")) Task.Topic = (string)PR["Topic"];
                if (!PR.IsNull("Priority")) Task.Priority = (int)PR["Priority"];
                if (!PR.IsNull("Note")) Task.Note = (string)PR["Note"];
                if (!PR.IsNull("State")) Task.State = (int)PR["State"];
                // Person and Author are filled in two steps: their IDs come from the Task columns,
                // their names from the joined columns. If the joined Person row is missing, only
                // the ID is set.
                if (!PR.IsNull("PersonID")) Task.Person.ID = (int)PR["PersonID"];
                if (!PR.IsNull("Author")) Task.Author.ID = (int)PR["Author"];
                if (!PR.IsNull("Kind")) Task.Kind = (int)PR["Kind"];

                if (!PR.IsNull("p1_ln")) Task.Person.LastName = (string)PR["p1_ln"];
                if (!PR.IsNull("p1_fn")) Task.Person.FirstName = (string)PR["p1_fn"];
                if (!PR.IsNull("p1_sn")) Task.Person.SecondName = (string)PR["p1_sn"];
                if (!PR.IsNull("p2_ln")) Task.Author.LastName = (string)PR["p2_ln"];
                if (!PR.IsNull("p2_fn")) Task.Author.FirstName = (string)PR["p2_fn"];
                if (!PR.IsNull("p2_sn")) Task.Author.SecondName = (string)PR["p2_sn"];

                Tasks.Add(Task);
            }
            // true means the query ran, even when no row matched.
            return true;
        }
        public override int TaskAdd(ClassTask obj)
        {
            //Добавляет Задачу в таблицу Task
            //Возвращает код добавленной записи
            string PSQL = "INSERT INTO [Task] ([Name], [Data], [DataEnd], [Topic], [Duration], [Priority], [Note], [State], [PersonID], [Author], [Kind])" +
                " VALUES (@Name, @Data, @DataEnd, @Topic, @Duration, @Priority, @Note, @State, @PersonID, @Author, @Kind)";
            // TaskAdd fills every column from obj and returns the new row's identity.
            SqlCommand PCmd = new SqlCommand(PSQL, this.Connection);
            PCmd.Parameters.AddWithValue("@Name", obj.Name);
            PCmd.Parameters.AddWithValue("@Data", obj.Data);
            PCmd.Parameters.AddWithValue("@DataEnd", obj.DataEnd);
            PCmd.Parameters.AddWithValue("@Topic", obj.Topic);
            PCmd.Parameters.AddWithValue("@Duration", obj.Duration);
            PCmd.Parameters.AddWithValue("@Priority", obj.Priority);
            PCmd.Parameters.AddWithValue("@Note", obj.Note);
            PCmd.Parameters.AddWithValue("@State", obj.State);
            // A Person ID of 0 is stored as NULL, not 0. The loader's LEFT JOIN and IsNull checks
            // then read it back as "no person". Author below follows the same rule.
            if (obj.Person.ID != 0)
                PCmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            else
                PCmd.Parameters.AddWithValue("@PersonID", DBNull.Value);
            if (obj.Author.ID != 0)
                PCmd.Parameters.AddWithValue("@Author", obj.Author.ID);
            else
                PCmd.Parameters.AddWithValue("@Author", DBNull.Value);
            PCmd.Parameters.AddWithValue("@Kind", obj.Kind);
            // An exception from the insert is caught and reported as 0. Callers should read 0 as
            // "not added".
            try { PCmd.ExecuteNonQuery(); }
            catch { return 0; }
            // The same command object, on the same connection, runs SELECT @@IDENTITY to fetch the
            // identity produced by the insert just executed. The parameters stay attached but are
            // not used by this text.
            PCmd.CommandText = "SELECT @@IDENTITY";
            Object PID = PCmd.ExecuteScalar();
            // A NULL identity also maps to 0.
            if (PID == DBNull.Value) return 0;
            else return Convert.ToInt32(PID);
        }
        public override bool TaskEdit(ClassTask obj)
        {
            //изменяет запись Task в таблице
            string PSQL = "UPDATE [Task] SET [Name] = @Name, [Data] = @Data, [DataEnd] = @DataEnd, [Topic] = @Topic," +
                " [Duration] = @Duration, [Priority] = @Priority, [Note] = @Note, [State] = @State," +
                " [PersonID] = @PersonID, [Author] = @Author, [Kind] = @Kind WHERE [ID] = @ID";
            // TaskEdit writes every column, including Kind and the NULL-mapped person fields, so
            // obj must carry the full record, not just the changed fields.
            SqlCommand PCmd = new SqlCommand(PSQL, this.Connection);
            PCmd.Parameters.AddWithValue("@Name", obj.Name);
            PCmd.Parameters.AddWithValue("@Data", obj.Data);
            PCmd.Parameters.AddWithValue("@DataEnd", obj.DataEnd);
            PCmd.Parameters.AddWithValue("@Topic", obj.Topic);
            PCmd.Parameters.AddWithValue("@Duration", obj.Duration);
            PCmd.Parameters.AddWithValue("@Priority", obj.Priority);
            PCmd.Parameters.AddWithValue("@Note", obj.Note);
            PCmd.Parameters.AddWithValue("@State", obj.State);            
            // A Person or Author ID of 0 is cleared to NULL, the same rule as in TaskAdd.
            if (obj.Person.ID != 0)
                PCmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            else
                PCmd.Parameters.AddWithValue("@PersonID", DBNull.Value);
            if (obj.Author.ID != 0)
                PCmd.Parameters.AddWithValue("@Author", obj.Author.ID);
            else
                PCmd.Parameters.AddWithValue("@Author", DBNull.Value);
            PCmd.Parameters.AddWithValue("@Kind", obj.Kind);
            // @ID selects the row. If no row has that ID, nothing is updated and the method still
            // returns true.
            PCmd.Parameters.AddWithValue("@ID", obj.ID);
            // Only an exception gives false; the number of affected rows is not checked.
            try { PCmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        public override bool TaskDel(ClassTask obj)
        {
            //удаляет запись Task
            string PSQL = "DELETE FROM [Task] WHERE [ID] = @ID";
            // TaskDel uses only obj.ID; the other fields of obj are ignored.
            SqlCommand PCmd = new SqlCommand(PSQL, this.Connection);
            PCmd.Parameters.AddWithValue("@ID", obj.ID);
            try { PCmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        public override bool TasksDel()
        {
            //удаляет все записи из таблицы Task
            string PSQL = "DELETE FROM [Task]";
            // Deletes every row of Task with no condition. Returns false only if the statement
            // throws.
            SqlCommand PCmd = new SqlCommand(PSQL, this.Connection);
            try { PCmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }


        //  list Платежи
        public override int PaymentsCount()
        {
            //возвращает количество записей Payment
            int PCount = 0;
            // Counts all Payment rows regardless of any filter.
            string PSQL = "SELECT COUNT (*) FROM Payment";
            SqlCommand PCommand = new SqlCommand(PSQL, this.Connection);
            // COUNT yields a number, so the DBNull check normally leaves it untouched. PCount
            // stays 0 if the result is NULL.
            Object PO = PCommand.ExecuteScalar();
            if (PO != DBNull.Value) PCount = Convert.ToInt32(PO);
            return PCount;
        }
        public override bool PaymentsLoad(ClassFilter Filter, ClassList<ClassPayment> Payments)
        {
            //загружает список платежей
            Payments.Clear();
            // Payments was cleared before this check, so a closed connection returns false with an
            // empty list.
            if (this.Connection.State != ConnectionState.Open) return false;
            // Curr is joined only to bring the currency Symbol. LEFT JOIN keeps payments that have
            // no currency.
            string PSQL = "SELECT p.*, Curr.Symbol FROM Payment AS p LEFT JOIN Curr ON (p.CurrID = Curr.ID) WHERE p.ID > 0";
            // Each Is* flag switches on one condition. The filter names map to different columns
            // here: CompName matches p.Name, GroupName matches CostItem, and CompID (below)
            // matches Period.
            if (Filter.IsName) PSQL += " AND p.Name LIKE @Name";
            if (Filter.IsGroup) PSQL += " AND p.CostItem LIKE @Group";
            if (Filter.IsComp) PSQL += " AND p.Period = @Period";
            // Both bounds are inclusive. With AmountMin 100 and AmountMax 200, payments of exactly
            // 100 and 200 are both kept.
            if (Filter.IsAmount) PSQL += " AND p.Amount >= @AmountMin" +
                    " AND p.Amount <= @AmountMax";
            if (Filter.IsPeriod) PSQL += " AND p.Data >= @Begin AND p.Data < @End";
            PSQL += " ORDER BY p.Name";

            SqlCommand PCommand = new SqlCommand(PSQL, this.Connection);
            // Name and group are substring matches, because the values are wrapped in % here
            // rather than in the SQL text.
            if (Filter.IsName) PCommand.Parameters.AddWithValue("@Name", "%" + Filter.CompName + "%");
            if (Filter.IsGroup) PCommand.Parameters.AddWithValue("@Group", "%" + Filter.GroupName + "%");
            if (Filter.IsComp) PCommand.Parameters.AddWithValue("@Period", Filter.CompID);
            if (Filter.IsAmount)
            {
                PCommand.Parameters.AddWithValue("@AmountMin", Filter.AmountMin);
                PCommand.Parameters.AddWithValue("@AmountMax", Filter.AmountMax);
            }
            if (Filter.IsPeriod)
            {
                // The end bound is midnight after DTEnd's day, used with "<", as in the PayOrder
                // and CustomerOrder filters, so the whole last day is included.
                PCommand.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                // For example, DTBegin on day 2 at 15:30 and DTEnd on day 5 at 09:00 give Begin =
                // day 2 00:00 and End = day 6 00:00. Payments dated anywhere from day 2 through
                // day 5 match.
                PCommand.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
            }
            this.Adapter.SelectCommand = PCommand;
            DataSet PDS = new DataSet();
            Adapter.Fill(PDS);
            // RowNumber gives a 1-based SN in name order, counting only the rows returned.
            int RowNumber = 0;
            foreach (DataRow PR in PDS.Tables[0].Rows)
            {
                RowNumber++;
                ClassPayment Payment = new ClassPayment();
                Payment.SN = RowNumber;
                Payment.ID = (int)PR["ID"];
                if (!PR.IsNull("CostItem")) Payment.CostItem = (string)PR["CostItem"];
                if (!PR.IsNull("Name")) Payment.Name = (string)PR["Name"];
                // The Period column holds an ID, which goes into the nested Period object; no
                // other Period fields are loaded.
                if (!PR.IsNull("Period")) Payment.Period.ID = (int)PR["Period"];
                if (!PR.IsNull("Data")) Payment.Data = (DateTime)PR["Data"];
                if (!PR.IsNull("CurrID")) Payment.Curr.ID = (int)PR["CurrID"];
                if (!PR.IsNull("Symbol")) Payment.Curr.Symbol = (string)PR["Symbol"];
                // Amount goes through Convert.ToSingle into the float Summa, whatever numeric type
                // the column has.
                if (!PR.IsNull("Amount")) Payment.Summa = Convert.ToSingle(PR["Amount"]);
                
                Payments.Add(Payment);
            }
            // true means the query ran, even when no payment matched.
            return true;
        }
        public override int PaymentAdd(ClassPayment obj)
        {
            //Добавляет платёж в таблицу Payment
            //Возвращает код последней добавленной записи
            string PSQL = "INSERT INTO Payment ([CostItem], [Name], [Period], [Data], [CurrID], [Amount])" +
                " VALUES (@CostItem, @Name, @Period, @Data, @CurrID, @Amount)";
            // PaymentAdd returns the new row's identity, or 0 if the insert throws.
            SqlCommand PCmd = new SqlCommand(PSQL, this.Connection);
            PCmd.Parameters.AddWithValue("@CostItem", obj.CostItem);
            PCmd.Parameters.AddWithValue("@Name", obj.Name);
            // Period.ID and Curr.ID are sent as they are, with no 0-to-NULL mapping, so a 0 is
            // stored as 0.
            PCmd.Parameters.AddWithValue("@Period", obj.Period.ID);
            PCmd.Parameters.AddWithValue("@Data", obj.Data);
            PCmd.Parameters.AddWithValue("@CurrID", obj.Curr.ID);
            PCmd.Parameters.AddWithValue("@Amount", obj.Summa);
            // An insert exception is caught and reported as 0.
            try { PCmd.ExecuteNonQuery(); }
            catch { return 0; }
            // The same command reads @@IDENTITY on the same connection. A NULL result also maps to
            // 0.
            PCmd.CommandText = "SELECT @@IDENTITY";
            Object PID = PCmd.ExecuteScalar();
            if (PID == DBNull.Value) return 0;
            else return Convert.ToInt32(PID);
        }
        public override bool PaymentEdit(ClassPayment obj)
        {
            //Изменяет платёж в таблице Payment
            //Возвращает True при успешном выполнении, иначе False
            string PSQL = "UPDATE Payment SET [CostItem] = @CostItem, [Name] = @Name, [Period] = @Period, [Data] = @Data, [CurrID] = @CurrID, [Amount] = @Amount" +
                " WHERE [ID] = @ID";
            // PaymentEdit overwrites all six data columns of the row whose ID is obj.ID.
            SqlCommand PCmd = new SqlCommand(PSQL, this.Connection);
            PCmd.Parameters.AddWithValue("@CostItem", obj.CostItem);
            PCmd.Parameters.AddWithValue("@Name", obj.Name);
            PCmd.Parameters.AddWithValue("@Period", obj.Period.ID);
            PCmd.Parameters.AddWithValue("@Data", obj.Data);
            PCmd.Parameters.AddWithValue("@CurrID", obj.Curr.ID);
            PCmd.Parameters.AddWithValue("@Amount", obj.Summa);
            // If no row has this ID, nothing changes and the method still returns true.
            PCmd.Parameters.AddWithValue("@ID", obj.ID);
            try { PCmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        public override bool PaymentDel(ClassPayment obj)
        {
            //удаляет из таблицы Payment запись obj
            //возвращает True при успешном удалении, иначе False
            string PSQL = "DELETE FROM Payment WHERE [ID] = @ID";
            // Only obj.ID is used to pick the row to delete.
            SqlCommand PCmd = new SqlCommand(PSQL, this.Connection);
            PCmd.Parameters.AddWithValue("@ID", obj.ID);
            try { PCmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        public override bool PaymentsDel()
        {
            //удаляет все записи из таблицы Payment
            string PSQL = "DELETE FROM Payment";
            // Deletes every Payment row. Returns false only if the statement throws.
            SqlCommand PCmd = new SqlCommand(PSQL, this.Connection);
            try { PCmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }


        //  lists Платёжки
        public override bool PayOrdersLoad(ClassFilterRec Filter, BindingList<ClassPayOrder> PayOrders)
        {
            //загружает платёжки
            ClassLog.WriteEx("PayOrdersLoad Loading");
            // Clearing a BindingList raises a reset notification, so bound controls empty before
            // the query runs.
            PayOrders.Clear();
            // Returns false with the list already empty when the connection is not open.
            if (this.Connection.State != ConnectionState.Open) return false;
            // Orders is joined only to carry the linked order's Num as o_num. LEFT JOIN keeps pay
            // orders with no order.
            string PSQL = "SELECT PayOrder.*, Orders.Num AS o_num FROM PayOrder" +
                " LEFT JOIN Orders ON (PayOrder.OrderID = Orders.ID) WHERE PayOrder.ID > 0";
            // The period uses the same midnight-after-DTEnd bound with "<" as the payment filter.
            if (Filter.IsPeriod)
                PSQL += " AND (PayOrder.Data >= @Begin AND PayOrder.Data < @End)";
            // A positive OrderID limits the result to pay orders linked to that order; 0 shows all
            // of them.
            if (Filter.OrderID > 0)
                PSQL += " AND PayOrder.OrderID = @OrderID";
            // Newest pay orders come first.
            PSQL += " ORDER BY PayOrder.Data DESC";

            SqlCommand PCommand = new SqlCommand(PSQL, this.Connection);
            if (Filter.IsPeriod)
            {
                PCommand.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                PCommand.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
            }
            if (Filter.OrderID > 0)
                PCommand.Parameters.AddWithValue("@OrderID", Filter.OrderID);

            this.Adapter.SelectCommand = PCommand;
            DataSet PDS = new DataSet();
            Adapter.Fill(PDS);
            // ID, Number, Data and Amount are read without IsNull checks, so these columns are
            // expected to hold a value in every row.
            foreach (DataRow PR in PDS.Tables[0].Rows)
            {
                ClassPayOrder Pay = new ClassPayOrder();
                Pay.ID = (int)PR["ID"];
                Pay.Number = (string)PR["Number"];
                Pay.Data = (DateTime)PR["Data"];
                // Amount is converted to decimal, whatever numeric type the column returns.
                Pay.Amount = Convert.ToDecimal(PR["Amount"]);
                if (!PR.IsNull("Note")) Pay.Note = (string)PR["Note"];
                if (!PR.IsNull("OrderID")) Pay.Order.ID = (int)PR["OrderID"];
                if (!PR.IsNull("o_num")) Pay.Order.Num = (string)PR["o_num"];
                
                PayOrders.Add(Pay);
            }
            // The log line records how many rows were read, after the list is filled.
            ClassLog.WriteEx("PayOrdersLoad (Rows = " + PDS.Tables[0].Rows.Count.ToString() + ") Loaded");
            return true;
        }
        public override int PayOrderAdd(ClassPayOrder obj)
        {
            //Добавляет платёжку в таблицу PayOrder
            //Возвращает код последней добавленной записи
            string PSQL = "INSERT INTO [PayOrder] ([Data], [Number], [Amount], [Note], [OrderID])" +
                " VALUES (@Data, @Number, @Amount, @Note, @OrderID)";
            // PayOrderAdd returns the new identity and notifies subscribers only on success.
            SqlCommand PCmd = new SqlCommand(PSQL, this.Connection);
            // The command is enlisted in the shared Transaction field. SqlClient requires this
            // when a local transaction is pending on the connection, and it makes the insert and
            // the identity read part of that transaction.
            PCmd.Transaction = this.Transaction;
            PCmd.Parameters.AddWithValue("@Data", obj.Data);
            PCmd.Parameters.AddWithValue("@Number", obj.Number);
            PCmd.Parameters.AddWithValue("@Amount", obj.Amount);
            PCmd.Parameters.AddWithValue("@Note", obj.Note);
            // An Order ID of 0 is stored as NULL, which the loader reads back as "no order".
            if (obj.Order.ID != 0)
                PCmd.Parameters.AddWithValue("@OrderID", obj.Order.ID);
            else
                PCmd.Parameters.AddWithValue("@OrderID", DBNull.Value);
            
            // An insert exception is caught and reported as 0, and no refresh event is raised.
            try { PCmd.ExecuteNonQuery(); }
            catch { return 0; }
            // The same command, still carrying the transaction, reads the identity on the same
            // connection.
            PCmd.CommandText = "SELECT @@IDENTITY";
            Object PID = PCmd.ExecuteScalar();
            if (PID == DBNull.Value) return 0;
            else
            {
                int ResID = Convert.ToInt32(PID);
                // The refresh event fires only after a successful insert with a non-null identity,
                // before the ID is returned. Edit and Del do not raise it.
                if (this.EventPayOrderRefresh != null) this.EventPayOrderRefresh();
                return ResID;
            }
        }
        public override bool PayOrderEdit(ClassPayOrder obj)
        {
            //изменяет платёжку в таблице PayOrder
            string PSQL = "UPDATE [PayOrder] SET [Data] = @Data, [Number] = @Number, [Amount] = @Amount," +
                " [Note] = @Note, [OrderID] = @OrderID WHERE [ID] = @ID";
            // PayOrderEdit does not set Transaction on its command, unlike PayOrderAdd.
            SqlCommand PCmd = new SqlCommand(PSQL, this.Connection);
            PCmd.Parameters.AddWithValue("@Data", obj.Data);
            PCmd.Parameters.AddWithValue("@Number", obj.Number);
            PCmd.Parameters.AddWithValue("@Amount", obj.Amount);
            PCmd.Parameters.AddWithValue("@Note", obj.Note);
            // An Order ID of 0 clears the link to NULL.
            if (obj.Order.ID != 0)
                PCmd.Parameters.AddWithValue("@OrderID", obj.Order.ID);
            else
                PCmd.Parameters.AddWithValue("@OrderID", DBNull.Value);
            // If no row has this ID, nothing changes and the method still returns true.
            PCmd.Parameters.AddWithValue("@ID", obj.ID);
            try { PCmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        public override bool PayOrderDel(int ID)
        {
            //удаляет из таблицы PayOrder запись с кодом = ID
            //возвращает True при успешном удалении, иначе False
            string PSQL = "DELETE FROM [PayOrder] WHERE [ID] = @ID";
            // PayOrderDel takes the row ID directly instead of an object.
            SqlCommand PCmd = new SqlCommand(PSQL, this.Connection);
            PCmd.Parameters.AddWithValue("@ID", ID);
            try { PCmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        public override bool PayOrdersDel()
        {
            //удаляет все записи из таблицы PayOrder
            string PSQL = "DELETE FROM [PayOrder]";
            // Deletes every PayOrder row. Returns false only if the statement throws.
            SqlCommand PCmd = new SqlCommand(PSQL, this.Connection);
            try { PCmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }


        //  list CustomerOrder
        public override bool CustomerOrdersLoad(ClassFilterRec Filter, BindingList<ClassCustomerOrder> CustomerOrders)
        {
            //загружает заявки покупателей
            CustomerOrders.Clear();
            // Returns false with the list already cleared when the connection is not open.
            if (this.Connection.State != ConnectionState.Open) return false;
            // Two correlated subqueries run per order. Amount sums Qty times Price over the
            // order's positions, with Price cast to DECIMAL(9,2) first: positions 2×10.00 and
            // 3×5.50 give 36.50. An order with no positions gets a NULL Amount. SuppOrdersQty
            // counts LinkOrder rows whose CustOrderID points at this order. The customer's name
            // comes from Providers.
            string PSQL = "SELECT CustomerOrder.*, Providers.Name AS p_name," +
                " (SELECT SUM(Qty * CAST(Price AS DECIMAL(9,2))) FROM CustomerOrderPos WHERE CustomerOrderPos.OrderID = CustomerOrder.ID) AS Amount," +
                " (SELECT COUNT(ID) FROM LinkOrder WHERE LinkOrder.CustOrderID = CustomerOrder.ID) AS SuppOrdersQty" +
                " FROM CustomerOrder" +
                " LEFT JOIN Providers ON (CustomerOrder.CustomerID = Providers.ID)";
            PSQL += " WHERE CustomerOrder.ID > 0";
            if (Filter.IsPeriod)
                PSQL += " AND (CustomerOrder.Data >= @Begin AND CustomerOrder.Data < @End)";
            // A positive Provider ID limits the result to that customer's orders.
            if (Filter.Provider.ID > 0)
                PSQL += " AND CustomerID = @CustomerID";
            // State -1 means any state; 0 and above must match exactly.
            if (Filter.State > -1)
                PSQL += " AND CustomerOrder.State = @State";
            // Sorted by date, then by number within the same date.
            PSQL += " ORDER BY CustomerOrder.Data, CustomerOrder.Number";
            SqlCommand PCommand = new SqlCommand(PSQL, this.Connection);
            if (Filter.IsPeriod)
            {
                PCommand.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                PCommand.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
            }
            if (Filter.Provider.ID > 0) PCommand.Parameters.AddWithValue("@CustomerID", Filter.Provider.ID);
            if (Filter.State > -1) PCommand.Parameters.AddWithValue("@State", Filter.State);
            this.Adapter.SelectCommand = PCommand;
            DataSet PDS = new DataSet();
            Adapter.Fill(PDS);
            foreach (DataRow PR in PDS.Tables[0].Rows)
            {
                ClassCustomerOrder Order = new ClassCustomerOrder();
                // SN is 1-based in date and number order.
                Order.SN = CustomerOrders.Count + 1;
                Order.ID = (int)PR["ID"];
                Order.Number = (string)PR["Number"];
                if (!PR.IsNull("Data")) Order.Data = (DateTime)PR["Data"];
                if (!PR.IsNull("DeliveryData")) Order.DeliveryData = (DateTime)PR["DeliveryData"];
                if (!PR.IsNull("CustomerID")) Order.Customer.ID = (int)PR["CustomerID"];
                if (!PR.IsNull("p_name")) Order.Customer.Name = (string)PR["p_name"];
                // State and Note are read without IsNull checks, so these columns are expected to
                // be filled in every row.
                Order.State = (int)PR["State"];
                Order.Note = (string)PR["Note"];
                // A NULL Amount (an order with no positions) leaves the object's default value.
                if (!PR.IsNull("Amount")) Order.Amount = Convert.ToDecimal(PR["Amount"]);
                if (!PR.IsNull("Contract")) Order.Contract = (string)PR["Contract"];
                // COUNT returns an int, so the direct cast matches the column type.
                if (!PR.IsNull("SuppOrdersQty")) Order.SuppOrdersQty = (int)PR["SuppOrdersQty"];
                if (!PR.IsNull("StoreID")) Order.Store.ID = (int)PR["StoreID"];
                if (!PR.IsNull("PersonID")) Order.Person.ID = (int)PR["PersonID"];
                if (!PR.IsNull("Path")) Order.Path = (string)PR["Path"];
                
                // DatePay and DateFinished stay unset when the column is NULL.
                if (!PR.IsNull("DatePay")) Order.DatePay = (DateTime)PR["DatePay"];
                if (!PR.IsNull("DateFinished")) Order.DateFinished = (DateTime)PR["DateFinished"];
                CustomerOrders.Add(Order);
            }
            return true;
        }
        public override int CustomerOrderAdd(ClassCustomerOrder obj)
        {
            //Добавляет Заявку на поставку товара в таблицу CustomerOrder
            //Возвращает код последней добавленной записи
            string PSQL = "INSERT INTO CustomerOrder ([Number], [Data], [DeliveryData], [CustomerID], [State], [Note], [Contract], [StoreID], PersonID, [Path], [DatePay], [DateFinished])" +
                " VALUES (@Number, @Data, @DeliveryData, @CustomerID, @State, @Note, @Contract, @StoreID, @PersonID, @Path, @DatePay, @DateFinished)";
            // CustomerOrderAdd sets obj.ID to the new identity as well as returning it.
            SqlCommand PCmd = new SqlCommand(PSQL, this.Connection);
            PCmd.Parameters.AddWithValue("@Number", obj.Number);
            PCmd.Parameters.AddWithValue("@Data", obj.Data);
            PCmd.Parameters.AddWithValue("@DeliveryData", obj.DeliveryData);
            // Customer, Store and Person IDs of 0 are stored as NULL, not as 0.
            if (obj.Customer.ID != 0)
                PCmd.Parameters.AddWithValue("@CustomerID", obj.Customer.ID);
            else
                PCmd.Parameters.AddWithValue("@CustomerID", DBNull.Value);
            PCmd.Parameters.AddWithValue("@State", obj.State);
            PCmd.Parameters.AddWithValue("@Note", obj.Note);
            PCmd.Parameters.AddWithValue("@Contract", obj.Contract);
            if (obj.Store.ID != 0)
                PCmd.Parameters.AddWithValue("@StoreID", obj.Store.ID);
            else
                PCmd.Parameters.AddWithValue("@StoreID", DBNull.Value);
            if (obj.Person.ID != 0)
                PCmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            else
                PCmd.Parameters.AddWithValue("@PersonID", DBNull.Value);
            PCmd.Parameters.AddWithValue("@Path", obj.Path);
            // An empty DatePay or DateFinished is sent as DBNull, because AddWithValue needs a
            // concrete value.
            if (obj.DatePay != null) PCmd.Parameters.AddWithValue("@DatePay", obj.DatePay.Value);
            else PCmd.Parameters.AddWithValue("@DatePay", DBNull.Value);
            if (obj.DateFinished != null) PCmd.Parameters.AddWithValue("@DateFinished", obj.DateFinished.Value);
            else PCmd.Parameters.AddWithValue("@DateFinished", DBNull.Value);
            // An insert exception is caught and reported as 0, and obj.ID is left unchanged.
            try { PCmd.ExecuteNonQuery(); }
            catch { return 0; }
            PCmd.CommandText = "SELECT @@IDENTITY";
            Object PID = PCmd.ExecuteScalar();
            if (PID == DBNull.Value) return 0;
            else
            {
                int ResID = Convert.ToInt32(PID);
                // Only a non-zero identity is written back into obj.
                if (ResID != 0) obj.ID = ResID;
                return ResID;
            }
        }
        public override bool CustomerOrderEdit(ClassCustomerOrder obj)
        {
            //изменяет Заявку на поставку товара в таблице CustomerOrder
            //Возвращает True при успешном выполнении, иначе False
            string PSQL = "UPDATE [CustomerOrder] SET [Number] = @Number, [Data] = @Data, [DeliveryData] = @DeliveryData, [CustomerID] = @CustomerID," +
                " [State] = @State, [Note] = @Note, [Contract] = @Contract, [StoreID] = @StoreID, PersonID = @PersonID," +
                " [Path] = @Path, [DatePay] = @DatePay, [DateFinished] = @DateFinished WHERE [ID] = @ID";
            // CustomerOrderEdit rewrites all columns, using the same NULL mapping as
            // CustomerOrderAdd.
            SqlCommand PCmd = new SqlCommand(PSQL, this.Connection);
            PCmd.Parameters.AddWithValue("@Number", obj.Number);
            PCmd.Parameters.AddWithValue("@Data", obj.Data);
            PCmd.Parameters.AddWithValue("@DeliveryData", obj.DeliveryData);
            if (obj.Customer.ID != 0)
                PCmd.Parameters.AddWithValue("@CustomerID", obj.Customer.ID);
            else
                PCmd.Parameters.AddWithValue("@CustomerID", DBNull.Value);
            PCmd.Parameters.AddWithValue("@State", obj.State);
            PCmd.Parameters.AddWithValue("@Note", obj.Note);
            PCmd.Parameters.AddWithValue("@Contract", obj.Contract);
            if (obj.Store.ID != 0)
                PCmd.Parameters.AddWithValue("@StoreID", obj.Store.ID);
            else
                PCmd.Parameters.AddWithValue("@StoreID", DBNull.Value);
            if (obj.Person.ID != 0)
                PCmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            else
                PCmd.Parameters.AddWithValue("@PersonID", DBNull.Value);
            PCmd.Parameters.AddWithValue("@Path", obj.Path);
            if (obj.DatePay != null) PCmd.Parameters.AddWithValue("@DatePay", obj.DatePay.Value);
            else PCmd.Parameters.AddWithValue("@DatePay", DBNull.Value);
            if (obj.DateFinished != null) PCmd.Parameters.AddWithValue("@DateFinished", obj.DateFinished.Value);
            else PCmd.Parameters.AddWithValue("@DateFinished", DBNull.Value);
            // If no row has this ID, nothing changes and the method still returns true.
            PCmd.Parameters.AddWithValue("@ID", obj.ID);
            try { PCmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        public override bool CustomerOrderDel(ClassCustomerOrder obj)
        {
            //удаляет из таблицы CustomerOrder запись obj
            //возвращает True при успешном удалении, иначе False
            this.Transaction = Connection.BeginTransaction();
            // The order's positions are deleted first, while the new transaction is held in the
            // shared field. If that step reports failure, the transaction is rolled back and the
            // order row is left alone.
            if (!this.CustomerOrderPosDelByOrder(obj.ID))
            {
                this.Transaction.Rollback();
                return false;
            }
            string PSQL = "DELETE FROM [CustomerOrder] WHERE [ID] = @ID";
            SqlCommand PCmd = new SqlCommand(PSQL, this.Connection);
            // The order delete runs in the same transaction as the position delete.
            PCmd.Transaction = this.Transaction;
            PCmd.Parameters.AddWithValue("@ID", obj.ID);
            // A failure here rolls back the transaction, so the outcome of both steps is undone
            // together.
            try { PCmd.ExecuteNonQuery(); }
            catch { this.Transaction.Rollback(); return false; }
            // Commit runs only after both the positions and the order were deleted.
            this.Transaction.Commit();
            return true;
        }
        public override bool CustomerOrdersDel()
        {
            //удаляет все записи из таблицы CustomerOrder
            string PSQL = "DELETE FROM [CustomerOrder]";
            // Deletes every CustomerOrder row and nothing else; positions are not touched here.
            SqlCommand PCmd = new SqlCommand(PSQL, this.Connection);
            try { PCmd.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }


        //  list Позиции заявки покумепателя
        public override bool CustomerOrderPosLoad(ClassFilterRec Filter, ClassList<ClassCustomerOrderPos> Positions)
        {
            //загружает позиции заявок покупателей
            Positions.Clear();
            // Returns false with Positions already cleared when the connection is not open.
            if (this.Connection.State != ConnectionState.Open) return false;
            // Product supplies name and description, Component supplies name and code. Both are
            // LEFT JOINs, so a position without a product or component still appears.
            string PSQL = "SELECT CustomerOrderPos.*, Product.Name AS p_name, Product.Description AS p_des, Component.Name AS c_name, Component.Code AS c_code FROM CustomerOrderPos" +
                " LEFT JOIN Product ON (CustomerOrderPos.ProductID = Product.ID)" +
                " LEFT JOIN Component ON (CustomerOrderPos.CompID = Component.ID) WHERE CustomerOrderPos.ID > 0";
            // A positive Filter.Order limits the result to one order's positions; otherwise
            // positions of all orders are loaded.
            if (Filter.Order > 0) PSQL += " AND CustomerOrderPos.OrderID = @OrderID";
            // SQL Server sorts NULL first in ascending order, so positions without a product come
            // before the rest.
            PSQL += " ORDER BY Product.Name";
            SqlCommand PCommand = new SqlCommand(PSQL, this.Connection);
            if (Filter.Order > 0) PCommand.Parameters.AddWithValue("@OrderID", Filter.Order);            
            this.Adapter.SelectCommand = PCommand;
            DataSet PDS = new DataSet();
            Adapter.Fill(PDS);            
            foreach (DataRow PR in PDS.Tables[0].Rows)
            {
                ClassCustomerOrderPos Position = new ClassCustomerOrderPos();
                // SN numbers positions from 1 in product-name order.
                Position.SN = Positions.Count + 1;
                Position.ID = (int)PR["ID"];
                // OrderID is cast without an IsNull check, so every position is expected to belong
                // to an order.
                Position.Order.ID = (int)PR["OrderID"];
                if (!PR.IsNull("ProductID")) Position.Product.ID = (int)PR["ProductID"];
                if (!PR.IsNull("p_name")) Position.Product.Name = (string)PR["p_name"];
                if (!PR.IsNull("p_des")) Position.Product.Description = (string)PR["p_des"];
                // Qty is read as decimal and Price as float, matching the types of the object's
                // fields.
                Position.Qty = Convert.ToDecimal(PR["Qty"]);
                Position.Price = Convert.ToSingle(PR["Price"]);
                if (!PR.IsNull("CompID")) Position.Comp.ID = (int)PR["CompID"];
                if (!PR.IsNull("c_name")) Position.Comp.Name = (string)PR["c_name"];
                if (!PR.IsNull("c_code")) Position.Comp.Code = (string)PR["c_code"];
                
                Positions.Add(Position);
            }
            return true;
        }
    }
}

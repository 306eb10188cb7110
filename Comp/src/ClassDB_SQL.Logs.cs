/*
 * Provides the SQL Server storage for order positions, serial numbers, the incoming and outgoing
 * product logs and the user audit log, as one part of the ClassDB_SQL partial class. All methods
 * share the inherited Connection, Transaction and Adapter. Each Load method clears the caller's
 * list, stops with false if the connection is not open, builds a SELECT with optional filter
 * conditions, fills a DataSet through Adapter and maps each row onto a new object. Write methods
 * bind an ID of 0 as SQL NULL and turn any database exception into 0 or false. Insert methods then
 * read the new key with @@IDENTITY on the same command.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace Comp
{
    // реализация класса доступа к данным для сервера MS SQL
    public partial class ClassDB_SQL : ClassDB
    {
        #region Заявки на производство

        // вставить запись о заявке
        public override int CustomerOrderPosAdd(ClassCustomerOrderPos obj)
        {
            // запрос
            SqlCommand sqlcmd = new SqlCommand("INSERT INTO [CustomerOrderPos] " +
                "([OrderID], [ProductID], [Qty], [Price], [CompID]) VALUES " +
                "(@OrderID, @ProductID, @Qty, @Price, @CompID)", Connection);
            // Enlisting in Transaction lets the insert commit or roll back together with other
            // work the caller runs in that transaction; the later identity read reuses this
            // command and so stays in it too.
            sqlcmd.Transaction = Transaction;
            sqlcmd.Parameters.AddWithValue("@OrderID", obj.Order.ID);
            // An ID of 0 means no product was chosen, so it is stored as NULL rather than as a key
            // 0 that no Product row has; the same mapping is used for CompID below.
            if (obj.Product.ID != 0)
                sqlcmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            else
                sqlcmd.Parameters.AddWithValue("@ProductID", DBNull.Value);
            sqlcmd.Parameters.AddWithValue("@Qty", obj.Qty);
            sqlcmd.Parameters.AddWithValue("@Price", obj.Price);
            if (obj.Comp.ID != 0)
                sqlcmd.Parameters.AddWithValue("@CompID", obj.Comp.ID);
            else
                sqlcmd.Parameters.AddWithValue("@CompID", DBNull.Value);

            // выполняем запрос
            try
            {
                // Any database error is swallowed here and reported only as the return value 0, so
                // the caller cannot tell a failed insert from one that produced no key.
                sqlcmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            // читаем id новой записи
            sqlcmd.CommandText = "SELECT @@IDENTITY";
            // Reusing the command keeps the same connection and transaction, so @@IDENTITY returns
            // the last identity value generated in this session, which is the row just inserted
            // unless a trigger inserted into another identity table. The old parameters stay
            // attached but are not referenced by this text, and this read sits outside the try, so
            // an exception here reaches the caller.
            object res = sqlcmd.ExecuteScalar();
            if (res == DBNull.Value)
                return 0;
            // A null result, returned by ExecuteScalar when there is no row, also becomes 0
            // through Convert.ToInt32, so 0 is the single failure value of this method.
            int id = Convert.ToInt32(res);

            // событие
            if (EventCustomerOrderPosRefresh != null)
                EventCustomerOrderPosRefresh();

            // The refresh event fires only after a successful insert and key read; the null check
            // avoids a NullReferenceException when nothing is subscribed.
            return id;
        }

        // изменить запись о заявке
        public override bool CustomerOrderPosEdit(ClassCustomerOrderPos obj)
        {
            // запрос
            SqlCommand sqlcmd = new SqlCommand("UPDATE [CustomerOrderPos] SET [OrderID] = @OrderID, " +
                "[ProductID] = @ProductID, [Qty] = @Qty, [Price] = @Price, [CompID] = @CompID WHERE [ID] = @ID", Connection);
            // Every column, OrderID included, is rewritten from obj, so the caller must pass a
            // fully loaded position and not just the changed fields.
            sqlcmd.Parameters.AddWithValue("@OrderID", obj.Order.ID);
            if (obj.Product.ID != 0)
                sqlcmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            else
                sqlcmd.Parameters.AddWithValue("@ProductID", DBNull.Value);
            sqlcmd.Parameters.AddWithValue("@Qty", obj.Qty);
            sqlcmd.Parameters.AddWithValue("@Price", obj.Price);
            if (obj.Comp.ID != 0)
                sqlcmd.Parameters.AddWithValue("@CompID", obj.Comp.ID);
            else
                sqlcmd.Parameters.AddWithValue("@CompID", DBNull.Value);
            // If obj.ID matches no row, the update touches nothing, raises no error and the method
            // still returns true.
            sqlcmd.Parameters.AddWithValue("@ID", obj.ID);

            // выполняем запрос
            try
            {
                sqlcmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            // событие
            if (EventCustomerOrderPosRefresh != null)
                EventCustomerOrderPosRefresh();

            return true;
        }

        // удалить запись о заявке
        public override bool CustomerOrderPosDel(int ID)
        {
            // запрос
            SqlCommand sqlcmd = new SqlCommand("DELETE FROM [CustomerOrderPos] WHERE [ID] = @ID", Connection);
            // Deleting an ID that does not exist is not an error, so true means only that the
            // statement ran.
            sqlcmd.Parameters.AddWithValue("@ID", ID);

            // выполняем запрос
            try
            {
                sqlcmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            // событие
            if (EventCustomerOrderPosRefresh != null)
                EventCustomerOrderPosRefresh();

            return true;
        }

        // удалить записи о заявках у указанного заказ-наряда
        public override bool CustomerOrderPosDelByOrder(int OrderID)
        {
            // запрос
            SqlCommand sqlcmd = new SqlCommand("DELETE FROM [CustomerOrderPos] WHERE [OrderID] = @OrderID", Connection);
            // Runs in the current Transaction so that removing all positions of an order can be
            // grouped with other order changes the caller makes in the same transaction.
            sqlcmd.Transaction = Transaction;
            sqlcmd.Parameters.AddWithValue("@OrderID", OrderID);

            // выполняем запрос
            try
            {
                sqlcmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            // событие
            if (EventCustomerOrderPosRefresh != null)
                EventCustomerOrderPosRefresh();

            // Subscribers are notified once per call, however many rows were removed, including
            // zero.
            return true;
        }

        // удалить все записи о заявках
        public override bool CustomerOrderPosDelAll()
        {
            // запрос
            SqlCommand sqlcmd = new SqlCommand("DELETE FROM [CustomerOrderPos]", Connection);

            // выполняем запрос
            try
            {
                // Clears the whole table and, unlike the other position writers, raises no refresh
                // event.
                sqlcmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        #endregion
        #region Серийные номера

        // возвращает последний серийный номер
        public override string SNGetLast()
        {
            // The empty string is the result when no serial number has been recorded yet.
            string str = "";
            // запрос
            SqlCommand sqlcmd = new SqlCommand("SELECT TOP 1 [Num] FROM [SN] LEFT JOIN Product ON (SN.ProductID = Product.ID) WHERE Product.NeedSN = 1 ORDER BY SN.ID DESC", Connection, Transaction);

            // выполняем запрос
            object res = sqlcmd.ExecuteScalar();
            // ExecuteScalar gives null when no row matches and DBNull when Num itself is NULL;
            // both leave the empty string.
            if (res != null && res != DBNull.Value)
                str = (string)res;

            return str;
        }

        // возвращает последний серийный номер по указанному типу продукта
        public override string SNGetLast(int ProductID)
        {
            // Same result rules as the overload above, but limited to one product and with no
            // NeedSN condition.
            string str = "";
            // запрос
            SqlCommand sqlcmd = new SqlCommand("SELECT TOP 1 [Num] FROM [SN] WHERE ProductID = @ProductID ORDER BY [ID] DESC", Connection, Transaction);
            // Any ProductID works here, and one with no SN rows yields the empty string.
            sqlcmd.Parameters.AddWithValue("@ProductID", ProductID);

            // выполняем запрос
            object res = sqlcmd.ExecuteScalar();
            if (res != null && res != DBNull.Value)
                str = (string)res;

            return str;
        }


        // загрузка данных
        public override bool SNLoad(ClassFilterRec Filter, ClassList<ClassSN> SNs)
        {
            // очистили
            SNs.Clear();

            // The list is already empty when this returns false, so a caller that ignores the
            // result shows an empty list.
            if (Connection.State != ConnectionState.Open)
                return false;

            // текст запроса
            string subQuery = "SELECT SN.*, Product.Name AS product_name, Product.Description, Product.QRCode, " +
                "Person.LastName AS person_lastname, Person.FirstName AS person_firstname, Person.SecondName AS person_secondname, " +
                "Providers.Name AS providers_name " +
                "FROM SN LEFT JOIN Product ON (SN.ProductID = Product.ID) " +
                "LEFT JOIN Person ON (SN.PersonID = Person.ID) " +
                "LEFT JOIN Providers ON (SN.CustomerID = Providers.ID)";

            // The always-true condition on SN.ID lets every filter below append itself with AND,
            // without checking whether it is the first condition.
            subQuery += " WHERE SN.ID > 0";

            // фильтр-продукт
            if (Filter.Product.ID > 0)
                subQuery += " AND [ProductID] = @ProductID";
            // фильтр-заказчик
            if (Filter.Provider.ID > 0)
                subQuery += " AND [CustomerID] = @CustomerID";
            // фильтр-сотрудник
            if (Filter.UserID > 0)
                subQuery += " AND [PersonID] = @PersonID";

            // фильтр-период-1
            if (Filter.IsPeriod)
                subQuery += " AND (Data >= @Begin AND Data < @End)";
            // фильтр-период-2
            if (Filter.IsPeriod_2)
                subQuery += " AND (SaleDate >= @Begin_2 AND SaleDate < @End_2)";
            // фильтр-состояние
            if (Filter.State > 0)
                subQuery += " AND [State] = @State";
            
            // Rows come back in serial number order, and the running counter below numbers them in
            // that order.
            subQuery += " ORDER BY Num";

            // запрос
            SqlCommand sqlcmd = new SqlCommand(subQuery, Connection);

            // фильтр-продукт
            if (Filter.Product.ID > 0)
                sqlcmd.Parameters.AddWithValue("@ProductID", Filter.Product.ID);
            // фильтр-заказчик
            if (Filter.Provider.ID > 0)
                sqlcmd.Parameters.AddWithValue("@CustomerID", Filter.Provider.ID);
            // фильтр-сотрудник
            if (Filter.UserID > 0)
                sqlcmd.Parameters.AddWithValue("@PersonID", Filter.UserID);

            // фильтр-период
            if (Filter.IsPeriod)
            {
                // Both bounds are cut to midnight: a filter from day D at 14:30 to day E at 09:00
                // becomes D 00:00 up to, but not including, E+1 00:00, so every record on day E is
                // included.
                sqlcmd.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                // конец интервала включаем
                sqlcmd.Parameters.AddWithValue("@End", Filter.DTEnd.Date.AddDays(1));
            }
            // фильтр-период-2
            if (Filter.IsPeriod_2)
            {
                // The second period applies the same midnight bounds to SaleDate, and rows whose
                // SaleDate is NULL never satisfy it.
                sqlcmd.Parameters.AddWithValue("@Begin_2", Filter.DTBegin_2.Date);
                // конец интервала включаем
                sqlcmd.Parameters.AddWithValue("@End_2", Filter.DTEnd_2.Date.AddDays(1));
            }
            // фильтр-состояние
            if (Filter.State > 0)
                sqlcmd.Parameters.AddWithValue("@State", Filter.State);

            // заполнение таблицы с данными
            Adapter.SelectCommand = sqlcmd;
            // таблица с данными
            DataSet ds = new DataSet();
            // заполнили таблицу с данными
            Adapter.Fill(ds);

            // перебираем полученные данные
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // A filled DataSet from a single SELECT always has one table at index 0, which may
                // hold no rows.
                ClassSN el = new ClassSN();
                // Because the list was cleared first, SN is a 1-based row number in this result,
                // for example 1, 2, 3 for three rows, not a stored value.
                el.SN = SNs.Count + 1;
                // ID, Data and Num are cast without a null check. ProductID, and product_name from
                // the LEFT JOIN, are read only when not NULL.
                el.ID = (int)row["ID"];
                el.Data = (DateTime)row["Data"];
                el.SerialNumber = (string)row["Num"];
                if (!row.IsNull("ProductID"))
                    el.Product.ID = (int)row["ProductID"];
                if (!row.IsNull("product_name"))
                    el.Product.Name = (string)row["product_name"];
                // Description and QRCode come from the joined Product row and stay at the ClassSN
                // defaults when the product is missing.
                if (!row.IsNull("Description"))
                    el.Product.Description = (string)row["Description"];
                if (!row.IsNull("QRCode"))
                    el.Product.QRCode = (string)row["QRCode"];

                // The customer is read from the Providers table through SN.CustomerID; the name is
                // NULL when no such provider exists.
                if (!row.IsNull("CustomerID"))
                    el.Customer.ID = (int)row["CustomerID"];
                if (!row.IsNull("providers_name"))
                    el.Customer.Name = (string)row["providers_name"];

                if (!row.IsNull("PersonID"))
                    el.Person.ID = (int)row["PersonID"];
                if (!row.IsNull("person_lastname"))
                    el.Person.LastName = (string)row["person_lastname"];
                if (!row.IsNull("person_firstname"))
                    el.Person.FirstName = (string)row["person_firstname"];
                if (!row.IsNull("person_secondname"))
                    el.Person.SecondName = (string)row["person_secondname"];
                if (!row.IsNull("Note"))
                    el.Note = (string)row["Note"];

                // A NULL SaleDate leaves el.SaleDate at its default, which the save methods below
                // write back as NULL when it is null.
                if (!row.IsNull("SaleDate"))
                    el.SaleDate = (DateTime)row["SaleDate"];
                // The stored integer is cast straight to the enum, so a number with no named
                // member is still accepted.
                if (!row.IsNull("State"))
                    el.State = (ClassSN.eState)row["State"];
                if (!row.IsNull("StoreID"))
                    el.Store.ID = (int)row["StoreID"];

                SNs.Add(el);
            }

            return true;
        }

        // вставить запись
        public override int SNAdd(ClassSN obj)
        {
            // запрос
            SqlCommand sqlcmd = new SqlCommand("INSERT INTO [SN] ([Data], " +
                "[Num], [ProductID], [PersonID], [CustomerID], [Note], [SaleDate], [State], [StoreID]) VALUES " +
                "(@Data, @Num, @ProductID, @PersonID, @CustomerID, @Note, @SaleDate, @State, @StoreID)", Connection);
            // Runs in the current Transaction like the other inserts, so the identity read below
            // stays in the same session and transaction.
            sqlcmd.Transaction = Transaction;
            sqlcmd.Parameters.AddWithValue("@Data", obj.Data);
            sqlcmd.Parameters.AddWithValue("@Num", obj.SerialNumber);
            // Product, person, customer and store follow the same rule as the position writers: an
            // ID of 0 is stored as NULL.
            if (obj.Product.ID != 0)
                sqlcmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            else
                sqlcmd.Parameters.AddWithValue("@ProductID", DBNull.Value);
            if (obj.Person.ID != 0)
                sqlcmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            else
                sqlcmd.Parameters.AddWithValue("@PersonID", DBNull.Value);
            if (obj.Customer.ID != 0)
                sqlcmd.Parameters.AddWithValue("@CustomerID", obj.Customer.ID);
            else
                sqlcmd.Parameters.AddWithValue("@CustomerID", DBNull.Value);
            // Num and Note are bound as given, so a null string in either has no DBNull mapping,
            // unlike the key columns.
            sqlcmd.Parameters.AddWithValue("@Note", obj.Note);

            // Only the date part of SaleDate is stored, so a sale at 16:45 on day D is saved as D
            // 00:00, which matches the midnight bounds of the second period filter above.
            if (obj.SaleDate != null)
                sqlcmd.Parameters.AddWithValue("@SaleDate", ((DateTime)obj.SaleDate).Date);
            else
                sqlcmd.Parameters.AddWithValue("@SaleDate", DBNull.Value);
            // The enum is stored as its integer value, which is the form SNLoad casts back from.
            sqlcmd.Parameters.AddWithValue("@State", (int)obj.State);
            if (obj.Store.ID != 0)
                sqlcmd.Parameters.AddWithValue("@StoreID", obj.Store.ID);
            else
                sqlcmd.Parameters.AddWithValue("@StoreID", DBNull.Value);

            // выполняем запрос
            try
            {
                sqlcmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            // читаем id новой записи
            sqlcmd.CommandText = "SELECT @@IDENTITY";
            // Same identity read as in CustomerOrderPosAdd; a failed insert has already returned 0
            // before this point.
            object res = sqlcmd.ExecuteScalar();
            if (res == DBNull.Value)
                return 0;
            return Convert.ToInt32(res);
        }

        // изменить запись
        public override bool SNEdit(ClassSN obj)
        {
            // запрос
            SqlCommand sqlcmd = new SqlCommand("UPDATE [SN] SET [Data] = @Data, " +
                "[Num] = @Num, [ProductID] = @ProductID, [PersonID] = @PersonID, [CustomerID] = @CustomerID, " +
                "[Note] = @Note, [SaleDate] = @SaleDate, [State] = @State, " + 
                "[StoreID] = @StoreID WHERE [ID] = @ID", Connection);
            // Every column is rewritten from obj, so fields the caller left at defaults overwrite
            // the stored values.
            sqlcmd.Parameters.AddWithValue("@Data", obj.Data);
            sqlcmd.Parameters.AddWithValue("@Num", obj.SerialNumber);
            if (obj.Product.ID != 0)
                sqlcmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            else
                sqlcmd.Parameters.AddWithValue("@ProductID", DBNull.Value);
            if (obj.Person.ID != 0)
                sqlcmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            else
                sqlcmd.Parameters.AddWithValue("@PersonID", DBNull.Value);
            if (obj.Customer.ID != 0)
                sqlcmd.Parameters.AddWithValue("@CustomerID", obj.Customer.ID);
            else
                sqlcmd.Parameters.AddWithValue("@CustomerID", DBNull.Value);
            sqlcmd.Parameters.AddWithValue("@Note", obj.Note);

            if (obj.SaleDate != null)
                sqlcmd.Parameters.AddWithValue("@SaleDate", ((DateTime)obj.SaleDate).Date);
            else
                sqlcmd.Parameters.AddWithValue("@SaleDate", DBNull.Value);
            sqlcmd.Parameters.AddWithValue("@State", (int)obj.State);
            if (obj.Store.ID != 0)
                sqlcmd.Parameters.AddWithValue("@StoreID", obj.Store.ID);
            else
                sqlcmd.Parameters.AddWithValue("@StoreID", DBNull.Value);
            // An ID with no matching row updates nothing and still returns true.
            sqlcmd.Parameters.AddWithValue("@ID", obj.ID);

            // выполняем запрос
            try
            {
                sqlcmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        // удалить запись
        public override bool SNDel(int ID)
        {
            // сначала удаляем фотографии
            PhotosDelBySN(ID);

            // запрос
            SqlCommand sqlcmd = new SqlCommand("DELETE FROM [SN] WHERE [ID] = @ID", Connection);
            // The photo delete above runs before and apart from this statement and its return
            // value is not checked, so the SN row is deleted whatever it reported.
            sqlcmd.Parameters.AddWithValue("@ID", ID);

            // выполняем запрос
            try
            {
                sqlcmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        // удалить все записи
        public override bool SNDel()
        {
            // запрос
            SqlCommand sqlcmd = new SqlCommand("DELETE FROM [SN]", Connection);

            // выполняем запрос
            try
            {
                // Deletes every serial number in one statement without the per-row photo delete
                // that SNDel(int) performs first.
                sqlcmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        #endregion
        #region Журнал прихода

        // загрузка данных
        public override bool LogProductsLoad(ClassFilterRec Filter, ClassList<ClassFinishedGood> Records)
        {
            // очистили
            Records.Clear();

            // As in SNLoad, the caller's list is already cleared when this returns false.
            if (Connection.State != ConnectionState.Open)
                return false;

            // текст запроса
            string subQuery = "SELECT LogProduct.*, Product.Name AS p_name, " +
                "Product.Description AS p_des, Product.Price AS p_price, Person.LastName AS p_ln, " +
                "Person.FirstName AS p_fn, Person.SecondName AS p_sn " +
                "FROM LogProduct LEFT JOIN Product ON (LogProduct.ProductID = Product.ID) " +
                "LEFT JOIN Person ON (LogProduct.PersonID = Person.ID)";

            // Always-true base condition so the optional filters can each start with AND.
            subQuery += " WHERE LogProduct.ID > 0";
            // фильтр-период
            if (Filter.IsPeriod)
                subQuery += " AND (LogProduct.Data >= @Begin AND LogProduct.Data < @End)";
            // The product filter tests != 0, unlike SNLoad's > 0, so a negative product ID would
            // also be applied.
            if (Filter.Product.ID != 0)
                subQuery += " AND (LogProduct.ProductID = @ProductID)";

            // Ordering by ID after Data gives a stable order for records that share a timestamp,
            // with the earlier inserted first.
            subQuery += " ORDER BY LogProduct.Data, LogProduct.ID";

            // запрос
            SqlCommand sqlcmd = new SqlCommand(subQuery, Connection);

            // фильтр-период
            if (Filter.IsPeriod)
            {
                // Same midnight bounds as in SNLoad: day D to day E covers D 00:00 up to E+1
                // 00:00.
                sqlcmd.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                // конец интервала включаем
                sqlcmd.Parameters.AddWithValue("@End", Filter.DTEnd.Date.AddDays(1));
            }
            // фильтр-операция
            if (Filter.Product.ID != 0)
                sqlcmd.Parameters.AddWithValue("@ProductID", Filter.Product.ID);

            // заполнение таблицы с данными
            Adapter.SelectCommand = sqlcmd;
            // таблица с данными
            DataSet ds = new DataSet();
            // заполнили таблицу с данными
            Adapter.Fill(ds);

            // перебираем полученные данные
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // One incoming record per row; only the joined names and the nullable keys are
                // guarded.
                ClassFinishedGood el = new ClassFinishedGood();
                el.ID = (int)row["ID"];
                el.Data = (DateTime)row["Data"];
                // ProductID and Qty are cast without a NULL check, so a NULL in either throws an
                // InvalidCastException.
                el.Product.ID = (int)row["ProductID"];
                if (!row.IsNull("p_name"))
                    el.Product.Name = (string)row["p_name"];
                if (!row.IsNull("p_des"))
                    el.Product.Description = (string)row["p_des"];
                // Convert.ToSingle accepts whatever numeric type the Price column returns, such as
                // decimal, which a direct unboxing cast to float would reject.
                if (!row.IsNull("p_price"))
                    el.Product.Price = Convert.ToSingle(row["p_price"]);
                el.Qty = (int)row["Qty"];
                if (!row.IsNull("PersonID"))
                    el.Person.ID = (int)row["PersonID"];
                if (!row.IsNull("p_ln"))
                    el.Person.LastName = (string)row["p_ln"];
                if (!row.IsNull("p_fn"))
                    el.Person.FirstName = (string)row["p_fn"];
                if (!row.IsNull("p_sn"))
                    el.Person.SecondName = (string)row["p_sn"];
                if (!row.IsNull("ProdOrderID"))
                    el.ProdOrder.ID = (int)row["ProdOrderID"];
                if (!row.IsNull("BatchID"))
                    el.Batch.ID = (int)row["BatchID"];
                if (!row.IsNull("DocN"))
                    el.DocN = (string)row["DocN"];
                // Note is also cast without a NULL check, unlike in the serial number and shipment
                // loaders.
                el.Note = (string)row["Note"];

                // Numbering is assigned before the add, so the first record gets 1 and each
                // following one the count so far plus one.
                el.SN = Records.Count + 1;
                Records.Add(el);
            }

            return true;
        }

        // вставить запись
        public override int LogProductAdd(ClassFinishedGood obj)
        {
            // запрос
            SqlCommand sqlcmd = new SqlCommand("INSERT INTO [LogProduct] " +
                "([Data], [ProductID], [Qty], [PersonID], [ProdOrderID], [BatchID], [DocN], [Note]) VALUES " +
                "(@Data, @ProductID, @Qty, @PersonID, @ProdOrderID, @BatchID, @DocN, @Note)", Connection);
            // Runs in the current Transaction so an incoming record can be written together with
            // related changes the caller makes in that transaction.
            sqlcmd.Transaction = Transaction;
            sqlcmd.Parameters.AddWithValue("@Data", obj.Data);
            // ProductID is bound as given, so 0 is stored as 0 here, not turned into NULL like the
            // optional keys below.
            sqlcmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            sqlcmd.Parameters.AddWithValue("@Qty", obj.Qty);
            if (obj.Person.ID != 0)
                sqlcmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            else
                sqlcmd.Parameters.AddWithValue("@PersonID", DBNull.Value);
            if (obj.ProdOrder.ID != 0)
                sqlcmd.Parameters.AddWithValue("@ProdOrderID", obj.ProdOrder.ID);
            else
                sqlcmd.Parameters.AddWithValue("@ProdOrderID", DBNull.Value);
            if (obj.Batch.ID != 0)
                sqlcmd.Parameters.AddWithValue("@BatchID", obj.Batch.ID);
            else
                sqlcmd.Parameters.AddWithValue("@BatchID", DBNull.Value);
            // DocN and Note go in unchanged, so a null string has no DBNull mapping.
            sqlcmd.Parameters.AddWithValue("@DocN", obj.DocN);
            sqlcmd.Parameters.AddWithValue("@Note", obj.Note);

            // выполняем запрос
            try
            {
                sqlcmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            // читаем id новой записи
            sqlcmd.CommandText = "SELECT @@IDENTITY";
            // Reads the new key on the same command and transaction; 0 means the insert failed or
            // no key came back.
            object res = sqlcmd.ExecuteScalar();
            if (res == DBNull.Value)
                return 0;
            return Convert.ToInt32(res);
        }

        // изменить запись
        public override bool LogProductEdit(ClassFinishedGood obj)
        {
            // запрос
            SqlCommand sqlcmd = new SqlCommand("UPDATE [LogProduct] SET " +
                "[Data] = @Data, [PersonID] = @PersonID, [DocN] = @DocN, [Note] = @Note " +
                "WHERE [ID] = @ID", Connection);
            // Only Data, PersonID, DocN and Note are changed; product, quantity, production order
            // and batch keep their stored values whatever obj holds.
            sqlcmd.Parameters.AddWithValue("@Data", obj.Data);
            if (obj.Person.ID != 0)
                sqlcmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            else
                sqlcmd.Parameters.AddWithValue("@PersonID", DBNull.Value);
            sqlcmd.Parameters.AddWithValue("@DocN", obj.DocN);
            sqlcmd.Parameters.AddWithValue("@Note", obj.Note);
            // The row is chosen by obj.ID, and a missing ID updates nothing and still returns
            // true.
            sqlcmd.Parameters.AddWithValue("@ID", obj.ID);

            // выполняем запрос
            try
            {
                sqlcmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        // удалить запись
        public override bool LogProductDel(ClassFinishedGood obj)
        {
            // запрос
            SqlCommand sqlcmd = new SqlCommand("DELETE FROM [LogProduct] WHERE [ID] = @ID", Connection);
            // Delete runs inside the current Transaction so it can be undone together with the
            // caller's other changes.
            sqlcmd.Transaction = Transaction;
            sqlcmd.Parameters.AddWithValue("@ID", obj.ID);

            // выполняем запрос
            try
            {
                sqlcmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        // удалить все записи
        public override bool LogProductsDel()
        {
            // запрос
            SqlCommand sqlcmd = new SqlCommand("DELETE FROM [LogProduct]", Connection);

            // выполняем запрос
            try
            {
                // Empties the whole incoming log in one statement, outside any transaction.
                sqlcmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        #endregion
        #region Журнал расхода

        // загрузка данных
        public override bool LogShipmentsLoad(ClassFilterRec Filter, ClassList<ClassShipmentGood> Records)
        {
            // очистили
            Records.Clear();

            // The caller's list stays empty when this returns false.
            if (Connection.State != ConnectionState.Open)
                return false;

            // текст запроса
            string subQuery = "SELECT LogShipment.*, Product.Name AS p_name, " +
                "Product.Description AS p_des, Product.Price AS p_price, CustomerOrder.Number AS o_num, " +
                "Kit.Name AS k_name, Store.Name AS s_name, Providers.ID AS pid, Providers.Name AS pr_name " +
                "FROM LogShipment LEFT JOIN Product ON (LogShipment.ProductID = Product.ID) " +
                "LEFT JOIN CustomerOrder ON (LogShipment.OrderID = CustomerOrder.ID) " +
                "LEFT JOIN Kit ON (LogShipment.ProdOrderID = Kit.ID) " +
                "LEFT JOIN Store ON (LogShipment.StoreID = Store.ID) " +
                "LEFT JOIN Providers ON (CustomerOrder.CustomerID = Providers.ID)";

            // Always-true base condition so each filter can append with AND.
            subQuery += " WHERE LogShipment.ID > 0";
            // фильтр-период
            if (Filter.IsPeriod)
                subQuery += " AND (LogShipment.Data >= @Begin AND LogShipment.Data < @End)";
            // ProductID, ProdOrderID and OrderID are unqualified column names; SQL Server can
            // resolve them only while no other joined table has a column of the same name.
            if (Filter.Product.ID != 0)
                subQuery += " AND ProductID = @ProductID";
            // Filter.OrderID selects the production order column, not the customer order, which is
            // filtered by Filter.CustomerOrder.ID below.
            if (Filter.OrderID != 0)
                subQuery += " AND ProdOrderID = @ProdOrderID";
            // Filter.State is reused here as the shipment kind, matched against LogShipment.Kind.
            if (Filter.State != 0)
                subQuery += " AND LogShipment.Kind = @Kind";
            if (Filter.CustomerOrder.ID != 0)
                subQuery += " AND OrderID = @ClientOrderID";

            // Newest shipments come first, and records on the same timestamp are sorted by product
            // name.
            subQuery += " ORDER BY LogShipment.Data DESC, Product.Name";

            // запрос
            SqlCommand sqlcmd = new SqlCommand(subQuery, Connection);

            // фильтр-период
            if (Filter.IsPeriod)
            {
                // Same midnight bounds as the other loaders: day D to day E covers D 00:00 up to
                // E+1 00:00.
                sqlcmd.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                // конец интервала включаем
                sqlcmd.Parameters.AddWithValue("@End", Filter.DTEnd.Date.AddDays(1));
            }
            // фильтр-операция
            if (Filter.Product.ID != 0)
                sqlcmd.Parameters.AddWithValue("@ProductID", Filter.Product.ID);
            // фильтр-операция
            if (Filter.OrderID != 0)
                sqlcmd.Parameters.AddWithValue("@ProdOrderID", Filter.OrderID);
            // фильтр-операция
            if (Filter.State != 0)
                sqlcmd.Parameters.AddWithValue("@Kind", Filter.State);
            // фильтр-операция
            if (Filter.CustomerOrder.ID != 0)
                sqlcmd.Parameters.AddWithValue("@ClientOrderID", Filter.CustomerOrder.ID);

            // заполнение таблицы с данными
            Adapter.SelectCommand = sqlcmd;
            // таблица с данными
            DataSet ds = new DataSet();
            // заполнили таблицу с данными
            Adapter.Fill(ds);

            // перебираем полученные данные
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // One outgoing record per row, mapped with the same NULL guards as the incoming
                // log.
                ClassShipmentGood el = new ClassShipmentGood();
                el.ID = (int)row["ID"];
                el.Data = (DateTime)row["Data"];
                // ProductID, Qty, ID and Data are cast without NULL checks, so a NULL in any of
                // them throws an InvalidCastException.
                el.Product.ID = (int)row["ProductID"];
                if (!row.IsNull("p_name"))
                    el.Product.Name = (string)row["p_name"];
                if (!row.IsNull("p_des"))
                    el.Product.Description = (string)row["p_des"];
                if (!row.IsNull("p_price"))
                    el.Product.Price = Convert.ToSingle(row["p_price"]);
                el.Qty = (int)row["Qty"];
                if (!row.IsNull("OrderID"))
                    el.CustomerOrder.ID = (int)row["OrderID"];
                if (!row.IsNull("o_num"))
                    el.CustomerOrder.Number = (string)row["o_num"];
                if (!row.IsNull("ProdOrderID"))
                    el.ProdOrder.ID = (int)row["ProdOrderID"];
                if (!row.IsNull("k_name"))
                    el.ProdOrder.Name = (string)row["k_name"];
                if (!row.IsNull("StoreID"))
                    el.Store.ID = (int)row["StoreID"];
                if (!row.IsNull("s_name"))
                    el.Store.Name = (string)row["s_name"];
                // pid is the provider key as read through the customer order join, not a column of
                // LogShipment.
                if (!row.IsNull("pid"))
                    el.CustomerOrder.Customer.ID = (int)row["pid"];
                if (!row.IsNull("pr_name"))
                    el.CustomerOrder.Customer.Name = (string)row["pr_name"];
                // The stored Kind integer is cast straight to the enum, and a NULL leaves the
                // default kind.
                if (!row.IsNull("Kind"))
                    el.Kind = (ClassShipmentGood.eKind)row["Kind"];
                if (!row.IsNull("Note"))
                    el.Note = (string)row["Note"];

                // 1-based row number in the result order, newest first.
                el.SN = Records.Count + 1;
                Records.Add(el);
            }

            return true;
        }

        // вставить запись
        public override int LogShipmentAdd(ClassShipmentGood obj)
        {
            // запрос
            SqlCommand sqlcmd = new SqlCommand("INSERT INTO [LogShipment] " +
                "([Data], [ProductID], [Qty], [OrderID], [ProdOrderID], [StoreID], [Kind], [Note]) VALUES " +
                "(@Data, @ProductID, @Qty, @OrderID, @ProdOrderID, @StoreID, @Kind, @Note)", Connection);
            // Runs in the current Transaction, and the identity read below stays on this command.
            sqlcmd.Transaction = Transaction;
            sqlcmd.Parameters.AddWithValue("@Data", obj.Data);
            // ProductID and Qty are bound as given, so a product ID of 0 is stored as 0 rather
            // than NULL.
            sqlcmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            sqlcmd.Parameters.AddWithValue("@Qty", obj.Qty);
            if (obj.CustomerOrder.ID != 0)
                sqlcmd.Parameters.AddWithValue("@OrderID", obj.CustomerOrder.ID);
            else
                sqlcmd.Parameters.AddWithValue("@OrderID", DBNull.Value);
            if (obj.ProdOrder.ID != 0)
                sqlcmd.Parameters.AddWithValue("@ProdOrderID", obj.ProdOrder.ID);
            else
                sqlcmd.Parameters.AddWithValue("@ProdOrderID", DBNull.Value);
            if (obj.Store.ID != 0)
                sqlcmd.Parameters.AddWithValue("@StoreID", obj.Store.ID);
            else
                sqlcmd.Parameters.AddWithValue("@StoreID", DBNull.Value);
            // Kind is stored as its integer value, the same form LogShipmentsLoad casts back and
            // filters on.
            sqlcmd.Parameters.AddWithValue("@Kind", (int)obj.Kind);
            sqlcmd.Parameters.AddWithValue("@Note", obj.Note);

            // выполняем запрос
            try
            {
                sqlcmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            // читаем id новой записи
            sqlcmd.CommandText = "SELECT @@IDENTITY";
            // Same identity read as the other inserts; 0 signals failure.
            object res = sqlcmd.ExecuteScalar();
            if (res == DBNull.Value)
                return 0;
            return Convert.ToInt32(res);
        }

        // удалить запись
        public override bool LogShipmentDel(ClassShipmentGood obj)
        {
            // запрос
            SqlCommand sqlcmd = new SqlCommand("DELETE FROM [LogShipment] WHERE [ID] = @ID", Connection);
            // Runs inside the current Transaction so it can be rolled back with related changes;
            // deleting a missing ID still returns true.
            sqlcmd.Transaction = Transaction;
            sqlcmd.Parameters.AddWithValue("@ID", obj.ID);

            // выполняем запрос
            try
            {
                sqlcmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        // удалить все записи
        public override bool LogShipmentsDel()
        {
            // запрос
            SqlCommand sqlcmd = new SqlCommand("DELETE FROM [LogShipment]", Connection);

            // выполняем запрос
            try
            {
                // Empties the whole outgoing log in one statement, outside any transaction.
                sqlcmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        #endregion
        #region Журнал аудита

        // загрузка данных
        public override bool UserLogsLoad(ClassFilterRec Filter, ClassList<ClassUserLog> Logs)
        {
            // очистили
            Logs.Clear();

            // The caller's list stays empty when this returns false.
            if (Connection.State != ConnectionState.Open)
                return false;

            // текст запроса
            string subQuery = "SELECT UserLog.*, Users.Name AS u_name, Component.Name AS c_name " +
                "FROM [UserLog] LEFT JOIN Users ON (UserLog.UserID = Users.ID) " +
                "LEFT JOIN Component ON (UserLog.CompID = Component.ID) WHERE UserLog.ID > 0";

            // фильтр-период
            if (Filter.IsPeriod)
                subQuery += " AND UserLog.DT >= @Begin AND UserLog.DT < @End";
            // фильтр-операция
            if (Filter.UserID != 0)
                subQuery += " AND UserLog.UserID = @UserID";
            // Filter.State is reused as the audit action code, matched against the Action column.
            if (Filter.State != 0)
                subQuery += " AND Action = @Action";

            // Audit entries come back in time order, oldest first.
            subQuery += " ORDER BY UserLog.DT";

            // запрос
            SqlCommand sqlcmd = new SqlCommand(subQuery, Connection);
            // фильтр-период
            if (Filter.IsPeriod)
            {
                // Unlike the other loaders, neither bound is cut to midnight: a filter ending on
                // day E at 09:00 has an upper bound of E+1 09:00, so the range follows the
                // filter's times of day.
                sqlcmd.Parameters.AddWithValue("@Begin", Filter.DTBegin);
                sqlcmd.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1));
            }
            // фильтр-операция
            if (Filter.UserID != 0)
                sqlcmd.Parameters.AddWithValue("@UserID", Filter.UserID);
            // The parameter is added only when its condition was appended to the text above, so
            // text and parameters always match.
            if (Filter.State != 0)
                sqlcmd.Parameters.AddWithValue("@Action", Filter.State);

            // заполнение таблицы с данными
            Adapter.SelectCommand = sqlcmd;
            // таблица с данными
            DataSet ds = new DataSet();
            // заполнили таблицу с данными
            Adapter.Fill(ds);

            // перебираем полученные данные
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // One audit entry per row; UserID and Action are cast without NULL checks.
                ClassUserLog el = new ClassUserLog();
                el.ID = (int)row["ID"];
                el.DT = (DateTime)row["DT"];
                el.User.ID = (int)row["UserID"];
                if (!row.IsNull("u_name"))
                    el.User.Name = (string)row["u_name"];
                // The stored integer is cast straight to the action enum, so codes without a named
                // member still load.
                el.Action = (ClassUserLog.eAction)row["Action"];
                if (!row.IsNull("CompID"))
                    el.Comp.ID = (int)row["CompID"];
                if (!row.IsNull("c_name"))
                    el.Comp.Name = (string)row["c_name"];
                if (!row.IsNull("Note"))
                    el.Note = (string)row["Note"];

                // No row number is assigned here, unlike the other loaders.
                Logs.Add(el);
            }

            return true;
        }

        #endregion
    }
}

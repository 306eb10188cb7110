/*
 * Maps customer orders, their positions, product serial numbers and the finished-product log
 * between PostgreSQL tables and the program's objects through Npgsql. Each load method clears the
 * target list and returns false if the connection is not open. Otherwise it builds a SELECT that
 * gains one WHERE condition per active filter field, fills a DataSet through the shared Adapter,
 * and turns each row into an object numbered by its place in the list. Write methods bind object
 * fields as parameters, send SQL NULL for an ID of 0 or an empty nullable date, and report a
 * failed INSERT, UPDATE or DELETE as 0 or false. The shared Transaction field lets order deletion
 * remove an order and its positions as one unit, and position and serial inserts run in whatever
 * transaction that field holds.
 */
using System;
using Npgsql;
using System.Windows.Forms;
using System.Data;

namespace Comp
{
    public partial class ClassDB_PSQL : ClassDB
    {
        /// <summary>
        /// Fills CustomerOrders with the orders that match Filter, sorted by date and then number,
        /// and returns true. It returns false only when the connection is closed. Errors from the
        /// query itself are not caught and reach the caller.
        /// </summary>
        public override bool CustomerOrdersLoad(ClassFilterRec Filter, System.ComponentModel.BindingList<ClassCustomerOrder> CustomerOrders)
        {
            // The list is cleared before the connection check, so a caller that gets false still
            // ends up with an empty list rather than stale rows.
            CustomerOrders.Clear();
            if (Connection.State != System.Data.ConnectionState.Open)
                return false;

            // Amount is the per-order sum of Qty times Price, with Price cast to two decimals; for
            // example, positions 2 × 10.50 and 1 × 3.25 give 24.25. SuppOrdersQty counts LinkOrder
            // rows that point to the order. The LEFT JOIN keeps orders that have no matching
            // Providers row, and those rows come back with p_name NULL.
            string sqltext = "SELECT CustomerOrder.*, Providers.Name AS p_name, (SELECT SUM(Qty * CAST(Price AS DECIMAL(9,2))) FROM CustomerOrderPos WHERE CustomerOrderPos.OrderID = CustomerOrder.ID) AS Amount, (SELECT COUNT(ID) FROM LinkOrder WHERE LinkOrder.CustOrderID = CustomerOrder.ID) AS SuppOrdersQty FROM CustomerOrder LEFT JOIN Providers ON (CustomerOrder.CustomerID = Providers.ID)";            
            // This fixed condition gives the WHERE clause a first term, so every optional filter
            // below can be appended with a leading AND.
            sqltext += " WHERE CustomerOrder.ID > 0";
            // Each condition added here has a matching parameter block after the command is
            // created, and both use the same test. Changing one test without the other leaves a
            // placeholder unbound or binds an unused parameter. State > -1 lets state 0 act as a
            // real filter value.
            if (Filter.IsPeriod)
                sqltext += " AND (CustomerOrder.Data >= @Begin AND CustomerOrder.Data < @End)";
            if (Filter.Provider.ID > 0)
                sqltext += " AND CustomerID = @CustomerID";
            if (Filter.State > -1)
                sqltext += " AND CustomerOrder.State = @State";
            sqltext += " ORDER BY CustomerOrder.Data, CustomerOrder.Number";

            NpgsqlCommand cmd = new NpgsqlCommand(sqltext, Connection);
            if (Filter.IsPeriod)
            {
                cmd.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                // The range is half-open, from midnight of DTBegin up to but not including
                // midnight after DTEnd. For example, DTBegin at 14:20 on one day and DTEnd at
                // 09:00 two days later match every row dated on any of those three days.
                cmd.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
            }
            if (Filter.Provider.ID > 0)
                cmd.Parameters.AddWithValue("@CustomerID", Filter.Provider.ID);
            if (Filter.State > -1)
                cmd.Parameters.AddWithValue("@State", Filter.State);
            // Adapter is shared by all load methods, and each call replaces its SelectCommand
            // before filling.
            Adapter.SelectCommand = cmd;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ClassCustomerOrder id = new ClassCustomerOrder();
                // SN is a 1-based row number in query order, not a database value.
                id.SN = CustomerOrders.Count + 1;
                id.ID = (int)dr["ID"];
                // Number, State and Note are cast without NULL checks, so a NULL in any of them
                // makes the cast throw.
                id.Number = (string)dr["Number"];
                if (!dr.IsNull("Data"))
                    id.Data = (DateTime)dr["Data"];
                if (!dr.IsNull("DeliveryData"))
                    id.DeliveryData = (DateTime)dr["DeliveryData"];
                if (!dr.IsNull("CustomerID"))
                    id.Customer.ID = (int)dr["CustomerID"];
                if (!dr.IsNull("p_name"))
                    id.Customer.Name = (string)dr["p_name"];
                id.State = (int)dr["State"];
                id.Note = (string)dr["Note"];
                // Amount comes back NULL for an order with no positions because SUM over no rows
                // is NULL. In that case the object keeps its default.
                if (!dr.IsNull("Amount"))
                    id.Amount = Convert.ToDecimal(dr["Amount"]);
                if (!dr.IsNull("Contract"))
                    id.Contract = (string)dr["Contract"];
                // COUNT returns 0 rather than NULL when there are no links, so this check only
                // guards the column type.
                if (!dr.IsNull("SuppOrdersQty"))
                    id.SuppOrdersQty = Convert.ToInt32(dr["SuppOrdersQty"]);
                if (!dr.IsNull("StoreID"))
                    id.Store.ID = (int)dr["StoreID"];
                if (!dr.IsNull("PersonID"))
                    id.Person.ID = (int)dr["PersonID"];
                if (!dr.IsNull("Path"))
                    id.Path = (string)dr["Path"];
                if (!dr.IsNull("DatePay"))
                    id.DatePay = (DateTime)dr["DatePay"];
                if (!dr.IsNull("DateFinished"))
                    id.DateFinished = (DateTime)dr["DateFinished"];

                CustomerOrders.Add(id);
            }

            return true;
        }


        /// <summary>
        /// Inserts obj as a new CustomerOrder row and returns the new ID, also storing it in
        /// obj.ID. A failed insert returns 0.
        /// </summary>
        public override int CustomerOrderAdd(ClassCustomerOrder obj)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO CustomerOrder (Number, Data, DeliveryData, CustomerID, State, Note, Contract, StoreID, PersonID, \"Path\", DatePay, DateFinished) VALUES (@Number, @Data, @DeliveryData, @CustomerID, @State, @Note, @Contract, @StoreID, @PersonID, @Path, @DatePay, @DateFinished)", Connection);
            cmd.Parameters.AddWithValue("@Number", obj.Number);
            cmd.Parameters.AddWithValue("@Data", obj.Data);
            cmd.Parameters.AddWithValue("@DeliveryData", obj.DeliveryData);
            // An ID of 0 means no customer is selected and is stored as NULL. The store and person
            // references below follow the same rule.
            if (obj.Customer.ID != 0)
                cmd.Parameters.AddWithValue("@CustomerID", obj.Customer.ID);
            else
                cmd.Parameters.AddWithValue("@CustomerID", DBNull.Value);
            cmd.Parameters.AddWithValue("@State", obj.State);
            cmd.Parameters.AddWithValue("@Note", obj.Note);
            cmd.Parameters.AddWithValue("@Contract", obj.Contract);
            if (obj.Store.ID != 0)
                cmd.Parameters.AddWithValue("@StoreID", obj.Store.ID);
            else
                cmd.Parameters.AddWithValue("@StoreID", DBNull.Value);
            if (obj.Person.ID != 0)
                cmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            else
                cmd.Parameters.AddWithValue("@PersonID", DBNull.Value);
            cmd.Parameters.AddWithValue("@Path", obj.Path);
            // An empty nullable date becomes NULL; a set one is stored with its time part.
            if (obj.DatePay.HasValue)
                cmd.Parameters.AddWithValue("@DatePay", obj.DatePay.Value);
            else
                cmd.Parameters.AddWithValue("@DatePay", DBNull.Value);
            if (obj.DateFinished.HasValue)
                cmd.Parameters.AddWithValue("@DateFinished", obj.DateFinished.Value);
            else
                cmd.Parameters.AddWithValue("@DateFinished", DBNull.Value);

            // Any exception from the insert is swallowed and reported as 0, so the caller sees no
            // error detail.
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            // LASTVAL returns the value most recently taken from a sequence in this session, which
            // here is the serial ID that the insert just generated. The command object is reused,
            // and its parameters remain attached but are not referenced by this text.
            cmd.CommandText = @"SELECT LASTVAL()";
            object objResult = cmd.ExecuteScalar();
            if (objResult == DBNull.Value)
                return 0;
            int iID = Convert.ToInt32(objResult);
            // obj.ID is left unchanged when the returned value is 0.
            if (iID != 0)
                obj.ID = iID;

            return iID;
        }


        /// <summary>
        /// Overwrites every column of the row with obj.ID from obj, using the same NULL mapping as
        /// CustomerOrderAdd. The affected-row count is not checked, so an ID that matches no row
        /// still returns true.
        /// </summary>
        public override bool CustomerOrderEdit(ClassCustomerOrder obj)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("UPDATE CustomerOrder SET Number = @Number, Data = @Data, DeliveryData = @DeliveryData, CustomerID = @CustomerID, State = @State, Note = @Note, Contract = @Contract, StoreID = @StoreID, PersonID = @PersonID, \"Path\" = @Path, DatePay = @DatePay, DateFinished = @DateFinished WHERE ID = @ID", Connection);
            cmd.Parameters.AddWithValue("@Number", obj.Number);
            cmd.Parameters.AddWithValue("@Data", obj.Data);
            cmd.Parameters.AddWithValue("@DeliveryData", obj.DeliveryData);
            if (obj.Customer.ID != 0)
                cmd.Parameters.AddWithValue("@CustomerID", obj.Customer.ID);
            else
                cmd.Parameters.AddWithValue("@CustomerID", DBNull.Value);
            cmd.Parameters.AddWithValue("@State", obj.State);
            cmd.Parameters.AddWithValue("@Note", obj.Note);
            cmd.Parameters.AddWithValue("@Contract", obj.Contract);
            if (obj.Store.ID != 0)
                cmd.Parameters.AddWithValue("@StoreID", obj.Store.ID);
            else
                cmd.Parameters.AddWithValue("@StoreID", DBNull.Value);
            if (obj.Person.ID != 0)
                cmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            else
                cmd.Parameters.AddWithValue("@PersonID", DBNull.Value);
            cmd.Parameters.AddWithValue("@Path", obj.Path);
            if (obj.DatePay.HasValue)
                cmd.Parameters.AddWithValue("@DatePay", obj.DatePay.Value);
            else
                cmd.Parameters.AddWithValue("@DatePay", DBNull.Value);
            if (obj.DateFinished.HasValue)
                cmd.Parameters.AddWithValue("@DateFinished", obj.DateFinished.Value);
            else
                cmd.Parameters.AddWithValue("@DateFinished", DBNull.Value);

            cmd.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Deletes an order together with all its positions in one transaction. If either step
        /// fails, both are rolled back and the method returns false.
        /// </summary>
        public override bool CustomerOrderDel(ClassCustomerOrder obj)
        {
            // The new transaction is stored in the shared Transaction field, and
            // CustomerOrderPosDelByOrder reads that field to join it.
            Transaction = Connection.BeginTransaction();

            // Positions are removed first, so no position row is left with the OrderID of an order
            // row that is gone.
            if (!CustomerOrderPosDelByOrder(obj.ID))
            {
                Transaction.Rollback();
                return false;
            }


            NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM CustomerOrder WHERE ID = @ID", Connection);
            cmd.Transaction = Transaction;
            cmd.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }

            // The commit happens only after both deletes succeed. EventCustomerOrderPosRefresh has
            // already fired inside CustomerOrderPosDelByOrder before this commit.
            Transaction.Commit();
            return true;
        }


        /// <summary>
        /// Removes every CustomerOrder row without touching CustomerOrderPos;
        /// CustomerOrderPosDelAll clears positions separately.
        /// </summary>
        public override bool CustomerOrdersDel()
        {
            NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM CustomerOrder", Connection);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Fills Positions with order lines joined to their product and component names. It returns
        /// false only when the connection is closed.
        /// </summary>
        public override bool CustomerOrderPosLoad(ClassFilterRec Filter, ClassList<ClassCustomerOrderPos> Positions)
        {
            Positions.Clear();
            if (Connection.State != System.Data.ConnectionState.Open)
                return false;

            string sqltext = "SELECT CustomerOrderPos.*, Product.Name AS p_name, Product.Description AS p_des, Component.Name AS c_name, Component.Code AS c_code FROM CustomerOrderPos LEFT JOIN Product ON (CustomerOrderPos.ProductID = Product.ID) LEFT JOIN Component ON (CustomerOrderPos.CompID = Component.ID) WHERE CustomerOrderPos.ID > 0";
            // A Filter.Order of 0 or below adds no condition, so positions of all orders are
            // loaded.
            if (Filter.Order > 0)
                sqltext += " AND CustomerOrderPos.OrderID = @OrderID";
            // PostgreSQL places NULL names last in ascending order, so positions with only a
            // component follow those with a product.
            sqltext += " ORDER BY Product.Name";
            NpgsqlCommand cmd = new NpgsqlCommand(sqltext, Connection);
            if (Filter.Order > 0)
                cmd.Parameters.AddWithValue("@OrderID", Filter.Order);
            Adapter.SelectCommand = cmd;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ClassCustomerOrderPos list = new ClassCustomerOrderPos();
                list.SN = Positions.Count + 1;
                list.ID = (int)dr["ID"];
                // OrderID is cast without a NULL check.
                list.Order.ID = (int)dr["OrderID"];
                if (!dr.IsNull("ProductID"))
                    list.Product.ID = (int)dr["ProductID"];
                if (!dr.IsNull("p_name"))
                    list.Product.Name = (string)dr["p_name"];
                if (!dr.IsNull("p_des"))
                    list.Product.Description = (string)dr["p_des"];
                // Qty is read as decimal and Price as single, matching the types that
                // CustomerOrderPosAdd binds.
                list.Qty = Convert.ToDecimal(dr["Qty"]);
                list.Price = Convert.ToSingle(dr["Price"]);
                if (!dr.IsNull("CompID"))
                    list.Comp.ID = (int)dr["CompID"];
                if (!dr.IsNull("c_name"))
                    list.Comp.Name = (string)dr["c_name"];
                if (!dr.IsNull("c_code"))
                    list.Comp.Code = (string)dr["c_code"];
                Positions.Add(list);
            }

            return true;
        }

        /// <summary>
        /// Inserts a position and returns its new ID, or 0 on failure. Unlike CustomerOrderAdd, it
        /// does not write the ID back into obj. The command runs in whatever transaction the shared
        /// Transaction field holds.
        /// </summary>
        public override int CustomerOrderPosAdd(ClassCustomerOrderPos obj)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO CustomerOrderPos (OrderID, ProductID, Qty, Price, CompID) VALUES (@OrderID, @ProductID, @Qty, @Price, @CompID)", Connection);
            cmd.Transaction = Transaction;
            cmd.Parameters.AddWithValue("@OrderID", obj.Order.ID);
            // A product or component ID of 0 is stored as NULL, so a position can reference either
            // one or both.
            if (obj.Product.ID != 0)
                cmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            else
                cmd.Parameters.AddWithValue("@ProductID", DBNull.Value);
            cmd.Parameters.AddWithValue("@Qty", obj.Qty);
            cmd.Parameters.AddWithValue("@Price", obj.Price);
            if (obj.Comp.ID != 0)
                cmd.Parameters.AddWithValue("@CompID", obj.Comp.ID);
            else
                cmd.Parameters.AddWithValue("@CompID", DBNull.Value);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            cmd.CommandText = @"SELECT LASTVAL()";
            object objResult = cmd.ExecuteScalar();
            if (objResult == DBNull.Value)
                return 0;
            int iID = Convert.ToInt32(objResult);

            // The refresh event fires only after a successful insert and ID lookup. Listeners are
            // not notified on failure.
            if (EventCustomerOrderPosRefresh != null)
                EventCustomerOrderPosRefresh();

            return iID;
        }

        /// <summary>
        /// Overwrites the position with obj.ID and raises the refresh event on success. The
        /// affected-row count is not checked, so a missing row still counts as success.
        /// </summary>
        public override bool CustomerOrderPosEdit(ClassCustomerOrderPos obj)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("UPDATE CustomerOrderPos SET OrderID = @OrderID, ProductID = @ProductID, Qty = @Qty, Price = @Price, CompID = @CompID WHERE ID = @ID", Connection);
            cmd.Parameters.AddWithValue("@OrderID", obj.Order.ID);
            if (obj.Product.ID != 0)
                cmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            else
                cmd.Parameters.AddWithValue("@ProductID", DBNull.Value);
            cmd.Parameters.AddWithValue("@Qty", obj.Qty);
            cmd.Parameters.AddWithValue("@Price", obj.Price);
            if (obj.Comp.ID != 0)
                cmd.Parameters.AddWithValue("@CompID", obj.Comp.ID);
            else
                cmd.Parameters.AddWithValue("@CompID", DBNull.Value);
            cmd.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            if (EventCustomerOrderPosRefresh != null)
                EventCustomerOrderPosRefresh();

            return true;
        }

        /// <summary>
        /// Deletes one position by its ID and raises the refresh event only if the DELETE did not
        /// throw.
        /// </summary>
        public override bool CustomerOrderPosDel(int ID)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM CustomerOrderPos WHERE ID = @ID", Connection);
            cmd.Parameters.AddWithValue("@ID", ID);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            if (EventCustomerOrderPosRefresh != null)
                EventCustomerOrderPosRefresh();

            return true;
        }


        /// <summary>
        /// Deletes every position of one order. It runs in the shared Transaction, which is how
        /// CustomerOrderDel makes this step part of its own transaction.
        /// </summary>
        public override bool CustomerOrderPosDelByOrder(int OrderID)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM CustomerOrderPos WHERE OrderID = @OrderID", Connection);
            cmd.Transaction = Transaction;
            cmd.Parameters.AddWithValue("@OrderID", OrderID);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            if (EventCustomerOrderPosRefresh != null)
                EventCustomerOrderPosRefresh();

            return true;
        }


        /// <summary>
        /// Clears the whole position table. Unlike the other position writers, it raises no refresh
        /// event.
        /// </summary>
        public override bool CustomerOrderPosDelAll()
        {
            NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM CustomerOrderPos", Connection);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Returns the Num of the SN row with the largest ID whose product has NeedSN = 1, or an
        /// empty string when none exists.
        /// </summary>
        public override string SNGetLast()
        {
            string id = "";
            // Passing Transaction lets the query see rows that SNAdd inserted earlier in the same
            // open transaction.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT Num FROM SN LEFT JOIN Product ON (SN.ProductID = Product.ID) WHERE Product.NeedSN = 1 ORDER BY SN.ID DESC LIMIT 1", Connection, Transaction);
            object obj = cmd.ExecuteScalar();
            // ExecuteScalar gives null when no row matches and DBNull when the row's Num is NULL.
            // Both cases leave the empty string.
            if (obj != null)
            {
                if (obj != DBNull.Value)
                    id = (string)obj;
            }

            return id;
        }


        /// <summary>
        /// Same as the parameterless overload but limited to one product. The NeedSN flag is not
        /// consulted here.
        /// </summary>
        public override string SNGetLast(int ProductID)
        {
            string id = "";
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT Num FROM SN WHERE ProductID = @ProductID ORDER BY ID DESC LIMIT 1", Connection, Transaction);
            cmd.Parameters.AddWithValue("@ProductID", ProductID);
            object obj = cmd.ExecuteScalar();
            if (obj != null)
            {
                if (obj != DBNull.Value)
                    id = (string)obj;
            }

            return id;
        }


        /// <summary>
        /// Fills SNs with serial-number records joined to product, person and customer names,
        /// sorted by Num. It returns false only when the connection is closed.
        /// </summary>
        public override bool SNLoad(ClassFilterRec Filter, ClassList<ClassSN> SNs)
        {
            SNs.Clear();
            if (Connection.State != System.Data.ConnectionState.Open)
                return false;

            string sqltext = "SELECT SN.*, Product.Name AS product_name, Product.Description, Product.QRCode, Person.LastName AS person_lastname, Person.FirstName AS person_firstname, Person.SecondName AS person_secondname, Providers.Name AS providers_name FROM SN LEFT JOIN Product ON (SN.ProductID = Product.ID) LEFT JOIN Person ON (SN.PersonID = Person.ID) LEFT JOIN Providers ON (SN.CustomerID = Providers.ID)";
            sqltext += " WHERE SN.ID > 0";
            if (Filter.Product.ID > 0)
                sqltext += " AND ProductID = @ProductID";
            if (Filter.Provider.ID > 0)
                sqltext += " AND CustomerID = @CustomerID";
            if (Filter.UserID > 0)
                sqltext += " AND PersonID = @PersonID";
            // The two periods filter different columns, Data and SaleDate, and each uses the same
            // half-open day range as the order filter.
            if (Filter.IsPeriod)
                sqltext += " AND (Data >= @Begin AND Data < @End)";
            if (Filter.IsPeriod_2)
                sqltext += " AND (SaleDate >= @Begin_2 AND SaleDate < @End_2)";
            // Unlike the order filter, only states above 0 filter here, so state 0 cannot be
            // selected on its own.
            if (Filter.State > 0)
                sqltext += " AND State = @State";
            sqltext += " ORDER BY Num";

            NpgsqlCommand cmd = new NpgsqlCommand(sqltext, Connection);
            if (Filter.Product.ID > 0)
                cmd.Parameters.AddWithValue("@ProductID", Filter.Product.ID);
            if (Filter.Provider.ID > 0)
                cmd.Parameters.AddWithValue("@CustomerID", Filter.Provider.ID);
            if (Filter.UserID > 0)
                cmd.Parameters.AddWithValue("@PersonID", Filter.UserID);
            if (Filter.IsPeriod)
            {
                cmd.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                cmd.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
            }
            if (Filter.IsPeriod_2)
            {
                cmd.Parameters.AddWithValue("@Begin_2", Filter.DTBegin_2.Date);
                cmd.Parameters.AddWithValue("@End_2", Filter.DTEnd_2.AddDays(1).Date);
            }
            if (Filter.State > 0)
                cmd.Parameters.AddWithValue("@State", Filter.State);
            Adapter.SelectCommand = cmd;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ClassSN id = new ClassSN();
                id.SN = SNs.Count + 1;
                id.ID = (int)dr["ID"];
                // Data and Num are cast without NULL checks. A serial without a date throws here.
                id.Data = (DateTime)dr["Data"];
                id.SerialNumber = (string)dr["Num"];
                if (!dr.IsNull("ProductID"))
                    id.Product.ID = (int)dr["ProductID"];
                if (!dr.IsNull("product_name"))
                    id.Product.Name = (string)dr["product_name"];
                if (!dr.IsNull("Description"))
                    id.Product.Description = (string)dr["Description"];
                if (!dr.IsNull("QRCode"))
                    id.Product.QRCode = (string)dr["QRCode"];
                if (!dr.IsNull("CustomerID"))
                    id.Customer.ID = (int)dr["CustomerID"];
                if (!dr.IsNull("providers_name"))
                    id.Customer.Name = (string)dr["providers_name"];
                if (!dr.IsNull("PersonID"))
                    id.Person.ID = (int)dr["PersonID"];
                if (!dr.IsNull("person_lastname"))
                    id.Person.LastName = (string)dr["person_lastname"];
                if (!dr.IsNull("person_firstname"))
                    id.Person.FirstName = (string)dr["person_firstname"];
                if (!dr.IsNull("person_secondname"))
                    id.Person.SecondName = (string)dr["person_secondname"];
                if (!dr.IsNull("Note"))
                    id.Note = (string)dr["Note"];
                if (!dr.IsNull("SaleDate"))
                    id.SaleDate = (DateTime)dr["SaleDate"];
                // The stored integer is cast directly to the enum. SNAdd and SNEdit write it back
                // as an int.
                if (!dr.IsNull("State"))
                    id.State = (ClassSN.eState)dr["State"];
                if (!dr.IsNull("StoreID"))
                    id.Store.ID = (int)dr["StoreID"];

                SNs.Add(id);
            }

            return true;
        }

        /// <summary>
        /// Inserts a serial-number row in the shared Transaction and returns its new ID, or 0 if
        /// the insert fails. obj.ID is not updated.
        /// </summary>
        public override int SNAdd(ClassSN obj)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO SN (Data, Num, ProductID, PersonID, CustomerID, Note, SaleDate, State, StoreID) VALUES (@Data, @Num, @ProductID, @PersonID, @CustomerID, @Note, @SaleDate, @State, @StoreID)", Connection);
            cmd.Transaction = Transaction;
            cmd.Parameters.AddWithValue("@Data", obj.Data);
            cmd.Parameters.AddWithValue("@Num", obj.SerialNumber);
            if (obj.Product.ID != 0)
                cmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            else
                cmd.Parameters.AddWithValue("@ProductID", DBNull.Value);
            if (obj.Person.ID != 0)
                cmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            else
                cmd.Parameters.AddWithValue("@PersonID", DBNull.Value);
            if (obj.Customer.ID != 0)
                cmd.Parameters.AddWithValue("@CustomerID", obj.Customer.ID);
            else
                cmd.Parameters.AddWithValue("@CustomerID", DBNull.Value);
            cmd.Parameters.AddWithValue("@Note", obj.Note);
            if (obj.SaleDate.HasValue)
                cmd.Parameters.AddWithValue("@SaleDate", obj.SaleDate.Value.Date);
            else
                cmd.Parameters.AddWithValue("@SaleDate", DBNull.Value);
            cmd.Parameters.AddWithValue("@State", (int)obj.State);
            if (obj.Store.ID != 0)
                cmd.Parameters.AddWithValue("@StoreID", obj.Store.ID);
            else
                cmd.Parameters.AddWithValue("@StoreID", DBNull.Value);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            cmd.CommandText = @"SELECT LASTVAL()";
            object objResult = cmd.ExecuteScalar();
            if (objResult == DBNull.Value)
                return 0;
            return Convert.ToInt32(objResult);
        }

        /// <summary>
        /// Updates the serial row with obj.ID. StoreID is not in the SET list, so the store written
        /// at insert stays unchanged.
        /// </summary>
        public override bool SNEdit(ClassSN obj)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("UPDATE SN SET Data = @Data, Num = @Num, ProductID = @ProductID, PersonID = @PersonID, CustomerID = @CustomerID, Note = @Note, SaleDate = @SaleDate, State = @State WHERE ID = @ID", Connection);
            cmd.Parameters.AddWithValue("@Data", obj.Data);
            cmd.Parameters.AddWithValue("@Num", obj.SerialNumber);
            if (obj.Product.ID != 0)
                cmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            else
                cmd.Parameters.AddWithValue("@ProductID", DBNull.Value);
            if (obj.Person.ID != 0)
                cmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            else
                cmd.Parameters.AddWithValue("@PersonID", DBNull.Value);
            if (obj.Customer.ID != 0)
                cmd.Parameters.AddWithValue("@CustomerID", obj.Customer.ID);
            else
                cmd.Parameters.AddWithValue("@CustomerID", DBNull.Value);
            cmd.Parameters.AddWithValue("@Note", obj.Note);
            // As in SNAdd, the time part of SaleDate is discarded.
            if (obj.SaleDate.HasValue)
                cmd.Parameters.AddWithValue("@SaleDate", obj.SaleDate.Value.Date);
            else
                cmd.Parameters.AddWithValue("@SaleDate", DBNull.Value);
            cmd.Parameters.AddWithValue("@State", (int)obj.State);
            cmd.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Photos linked to the serial are deleted first, and the SN row is deleted whatever that
        /// call returns. The two steps are not wrapped in a transaction.
        /// </summary>
        public override bool SNDel(int ID)
        {
            PhotosDelBySN(ID);
            NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM SN WHERE ID = @ID", Connection);
            cmd.Parameters.AddWithValue("@ID", ID);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Removes every SN row and calls no photo cleanup.
        /// </summary>
        public override bool SNDel()
        {
            NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM SN", Connection);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Fills Records with finished-product log entries joined to the product's name,
        /// description and price and to the person's name, sorted by date and then ID. It returns
        /// false only when the connection is closed.
        /// </summary>
        public override bool LogProductsLoad(ClassFilterRec Filter, ClassList<ClassFinishedGood> Records)
        {
            Records.Clear();
            if (Connection.State != System.Data.ConnectionState.Open)
                return false;

            string sqltext = "SELECT LogProduct.*, Product.Name AS p_name, Product.Description AS p_des, Product.Price AS p_price, Person.LastName AS p_ln, Person.FirstName AS p_fn, Person.SecondName AS p_sn FROM LogProduct LEFT JOIN Product ON (LogProduct.ProductID = Product.ID) LEFT JOIN Person ON (LogProduct.PersonID = Person.ID)";
            sqltext += " WHERE LogProduct.ID > 0";
            if (Filter.IsPeriod)
                sqltext += " AND (LogProduct.Data >= @Begin AND LogProduct.Data < @End)";
            // Any nonzero product ID filters, including negative values, whereas the other loaders
            // require a value above 0.
            if (Filter.Product.ID != 0)
                sqltext += " AND (LogProduct.ProductID = @ProductID)";
            sqltext += " ORDER BY LogProduct.Data, LogProduct.ID";

            NpgsqlCommand cmd = new NpgsqlCommand(sqltext, Connection);
            if (Filter.IsPeriod)
            {
                cmd.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                cmd.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
            }
            if (Filter.Product.ID != 0)
                cmd.Parameters.AddWithValue("@ProductID", Filter.Product.ID);
            Adapter.SelectCommand = cmd;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ClassFinishedGood id = new ClassFinishedGood();
                // ID, Data, ProductID, Qty and Note are cast without NULL checks. Qty must come
                // back as a 4-byte integer for the (int) cast to succeed.
                id.ID = (int)dr["ID"];
                id.Data = (DateTime)dr["Data"];
                id.Product.ID = (int)dr["ProductID"];
                if (!dr.IsNull("p_name"))
                    id.Product.Name = (string)dr["p_name"];
                if (!dr.IsNull("p_des"))
                    id.Product.Description = (string)dr["p_des"];
                if (!dr.IsNull("p_price"))
                    id.Product.Price = Convert.ToSingle(dr["p_price"]);
                id.Qty = (int)dr["Qty"];
                if (!dr.IsNull("PersonID"))
                    id.Person.ID = (int)dr["PersonID"];
                if (!dr.IsNull("p_ln"))
                    id.Person.LastName = (string)dr["p_ln"];
                if (!dr.IsNull("p_fn"))
                    id.Person.FirstName = (string)dr["p_fn"];
                if (!dr.IsNull("p_sn"))
                    id.Person.SecondName = (string)dr["p_sn"];
                if (!dr.IsNull("ProdOrderID"))
                    id.ProdOrder.ID = (int)dr["ProdOrderID"];
                if (!dr.IsNull("BatchID"))
                    id.Batch.ID = (int)dr["BatchID"];
                if (!dr.IsNull("DocN"))
                    id.DocN = (string)dr["DocN"];
                id.Note = (string)dr["Note"];
                // SN is set just before Add, so it equals the entry's 1-based position in Records.
                id.SN = Records.Count + 1;
                Records.Add(id);
            }

            return true;
        }
    }
}

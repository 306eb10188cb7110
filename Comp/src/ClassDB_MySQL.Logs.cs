/*
 * Reads and writes the SN (serial number), LogProduct, LogShipment, UserLog and Doc tables of a
 * MySQL database for the ClassDB_MySQL data layer, using the class's shared Connection, Adapter
 * and Transaction. Each Load method clears the target list, returns false if the connection is not
 * open, builds a SELECT with LEFT JOINs for display names, appends a WHERE clause for each active
 * filter, fills a DataSet through the shared Adapter and maps every row onto a new record object.
 * Add methods insert a row and then run SELECT @@IDENTITY on the same command to return the new
 * id, or 0 on any failure. Reference ids of 0 are written as NULL, and NULL columns are skipped on
 * reading so the object keeps its default value. Date periods end just before midnight after the
 * filter's end day.
 */
using Comp.Properties;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Comp
{
    public partial class ClassDB_MySQL : ClassDB
    {
        /// <summary>
        /// Fills SNs with serial number rows matching Filter, ordered by Num, with product, person
        /// and customer names taken from joined tables. Returns false only when the connection is
        /// not open; a query error inside Fill is not caught here and reaches the caller.
        /// </summary>
        public override bool SNLoad(ClassFilterRec Filter, ClassList<ClassSN> SNs)
        {
            // Clearing comes before the connection check, so a caller sees an empty list even when
            // false is returned.
            SNs.Clear();
            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            // Customer names come from the Providers table, joined on SN.CustomerID.
            var Request = "SELECT SN.*, Product.Name AS product_name, Product.Description, Product.QRCode, Person.LastName AS person_lastname, Person.FirstName AS person_firstname, Person.SecondName AS person_secondname, Providers.Name AS providers_name FROM SN LEFT JOIN Product ON (SN.ProductID = Product.ID) LEFT JOIN Person ON (SN.PersonID = Person.ID)" + " LEFT JOIN Providers ON (SN.CustomerID = Providers.ID)";
            // ID > 0 gives the WHERE clause a fixed first condition, so every optional filter
            // below can simply append " AND ...".
            Request += " WHERE SN.ID > 0";
            // Only positive filter values narrow the query; 0 or a negative id means "any".
            if (Filter.Product.ID > 0)
            {
                Request += " AND ProductID = @ProductID";
            }
            if (Filter.Provider.ID > 0)
            {
                Request += " AND CustomerID = @CustomerID";
            }
            if (Filter.UserID > 0)
            {
                Request += " AND PersonID = @PersonID";
            }
            if (Filter.IsPeriod)
            {
                // The upper bound is exclusive, and @End is set to midnight after DTEnd, so the
                // whole end day is included.
                Request += " AND (Data >= @Begin AND Data < @End)";
            }
            if (Filter.IsPeriod_2)
            {
                Request += " AND (SaleDate >= @Begin_2 AND SaleDate < @End_2)";
            }
            if (Filter.State > 0)
            {
                Request += " AND State = @State";
            }
            Request += " ORDER BY Num";

            // Parameters are bound under exactly the same tests that added their placeholders
            // above; a condition changed in one place must be changed in the other, or the command
            // has an unbound or an unused parameter.
            var Cmd = new MySqlCommand(Request, Connection);

            if (Filter.Product.ID > 0)
            {
                Cmd.Parameters.AddWithValue("@ProductID", Filter.Product.ID);
            }
            if (Filter.Provider.ID > 0)
            {
                Cmd.Parameters.AddWithValue("@CustomerID", Filter.Provider.ID);
            }
            if (Filter.UserID > 0)
            {
                Cmd.Parameters.AddWithValue("@PersonID", Filter.UserID);
            }
            if (Filter.IsPeriod)
            {
                Cmd.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                // Example: a DTEnd of 15:30 on some day becomes 00:00 of the following day, so
                // rows at 23:59 on the end day still match, while DTBegin is cut back to 00:00 of
                // its own day.
                Cmd.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
            }
            if (Filter.IsPeriod_2)
            {
                Cmd.Parameters.AddWithValue("@Begin_2", Filter.DTBegin_2.Date);
                Cmd.Parameters.AddWithValue("@End_2", Filter.DTEnd_2.AddDays(1).Date);
            }
            if (Filter.State > 0)
            {
                Cmd.Parameters.AddWithValue("@State", Filter.State);
            }

            // The shared Adapter's SelectCommand is replaced on every load, so it always holds the
            // most recent query.
            Adapter.SelectCommand = Cmd;
            var DataSet = new DataSet();
            Adapter.Fill(DataSet);

            foreach (DataRow Row in DataSet.Tables[0].Rows)
            {
                var SN = new ClassSN();
                // SN is a 1-based row number in the loaded list, not a database value: the third
                // row read gets 3.
                SN.SN = SNs.Count + 1;
                // ID, Data and Num are cast without a null check, so every SN row must hold
                // non-null values in these columns.
                SN.ID = (int)Row["ID"];
                SN.Data = (DateTime)Row["Data"];
                SN.SerialNumber = (string)Row["Num"];

                if (!Row.IsNull("ProductID"))
                {
                    SN.Product.ID = (int)Row["ProductID"];
                }
                // Product columns come from a LEFT JOIN. An SN row whose product is missing yields
                // a null product_name, which is skipped and leaves the name at its default.
                if (!Row.IsNull("product_name"))
                {
                    SN.Product.Name = (string)Row["product_name"];
                }
                if (!Row.IsNull("Description"))
                {
                    SN.Product.Description = (string)Row["Description"];
                }
                if (!Row.IsNull("QRCode"))
                {
                    SN.Product.QRCode = (string)Row["QRCode"];
                }

                if (!Row.IsNull("CustomerID"))
                {
                    SN.Customer.ID = (int)Row["CustomerID"];
                }
                if (!Row.IsNull("providers_name"))
                {
                    SN.Customer.Name = (string)Row["providers_name"];
                }
                if (!Row.IsNull("PersonID"))
                {
                    SN.Person.ID = (int)Row["PersonID"];
                }
                if (!Row.IsNull("person_lastname"))
                {
                    SN.Person.LastName = (string)Row["person_lastname"];
                }
                if (!Row.IsNull("person_firstname"))
                {
                    SN.Person.FirstName = (string)Row["person_firstname"];
                }
                if (!Row.IsNull("person_secondname"))
                {
                    SN.Person.SecondName = (string)Row["person_secondname"];
                }
                if (!Row.IsNull("Note"))
                {
                    SN.Note = (string)Row["Note"];
                }

                if (!Row.IsNull("SaleDate"))
                {
                    SN.SaleDate = (DateTime)Row["SaleDate"];
                }
                if (!Row.IsNull("State"))
                {
                    // State is stored as an integer and cast to the enum; an integer with no named
                    // member still produces an enum value.
                    SN.State = (ClassSN.eState)(int)Row["State"];
                }
                if (!Row.IsNull("StoreID"))
                {
                    SN.Store.ID = (int)Row["StoreID"];
                }

                SNs.Add(SN);
            }

            return true;
        }

        /// <summary>
        /// Inserts obj as a new SN row within the shared Transaction and returns its new id, or 0
        /// if the insert fails or no id comes back.
        /// </summary>
        public override int SNAdd(ClassSN obj)
        {
            var Cmd = new MySqlCommand("INSERT INTO SN" + " (Data, Num, ProductID, PersonID, CustomerID, Note, SaleDate, State, StoreID)" + " VALUES (@Data, @Num, @ProductID, @PersonID, @CustomerID, @Note, @SaleDate, @State, @StoreID)", Connection);
            Cmd.Transaction = Transaction;

            Cmd.Parameters.AddWithValue("@Data", obj.Data);
            Cmd.Parameters.AddWithValue("@Num", obj.SerialNumber);
            // An id of 0 marks an unset reference and is stored as NULL in the foreign key column;
            // the same rule applies to Person, Customer and Store below.
            if (obj.Product.ID != 0)
            {
                Cmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            }
            else
            {
                Cmd.Parameters.AddWithValue("@ProductID", DBNull.Value);
            }

            if (obj.Person.ID != 0)
            {
                Cmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            }
            else
            {
                Cmd.Parameters.AddWithValue("@PersonID", DBNull.Value);
            }
            if (obj.Customer.ID != 0)
            {
                Cmd.Parameters.AddWithValue("@CustomerID", obj.Customer.ID);
            }
            else
            {
                Cmd.Parameters.AddWithValue("@CustomerID", DBNull.Value);
            }

            Cmd.Parameters.AddWithValue("@Note", obj.Note);
            // A set SaleDate is stored with its time of day dropped; a missing one is stored as
            // NULL.
            if (obj.SaleDate != null)
            {
                Cmd.Parameters.AddWithValue("@SaleDate", obj.SaleDate.Value.Date);
            }
            else
            {
                Cmd.Parameters.AddWithValue("@SaleDate", DBNull.Value);
            }
            Cmd.Parameters.AddWithValue("@State", (int)obj.State);
            if (obj.Store.ID != 0)
            {
                Cmd.Parameters.AddWithValue("@StoreID", obj.Store.ID);
            }
            else
            {
                Cmd.Parameters.AddWithValue("@StoreID", DBNull.Value);
            }

            // Any exception from the insert is swallowed and reported only as the return value 0.
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            // The same command object, with the same connection and transaction, is reused, so
            // @@IDENTITY reports the id created by the insert just run on this connection.
            Cmd.CommandText = "SELECT @@IDENTITY";
            object ID = Cmd.ExecuteScalar();
            // A NULL identity gives 0, the same value returned for a failed insert, so callers can
            // treat 0 as "no row created".
            if (ID == DBNull.Value)
            {
                return 0;
            }

            return Convert.ToInt32(ID);
        }

        /// <summary>
        /// Overwrites every data column of the SN row whose ID equals obj.ID, using the same
        /// 0-to-NULL and date rules as SNAdd. An ID that matches no row still returns true, because
        /// the affected row count is not checked.
        /// </summary>
        public override bool SNEdit(ClassSN obj)
        {
            var Cmd = new MySqlCommand("UPDATE SN SET" + " Data = @Data, Num = @Num, ProductID = @ProductID, PersonID = @PersonID, CustomerID = @CustomerID, Note = @Note, SaleDate = @SaleDate, State = @State, StoreID = @StoreID" + " WHERE ID = @ID", Connection);

            Cmd.Parameters.AddWithValue("@Data", obj.Data);
            Cmd.Parameters.AddWithValue("@Num", obj.SerialNumber);
            if (obj.Product.ID != 0)
            {
                Cmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            }
            else
            {
                Cmd.Parameters.AddWithValue("@ProductID", DBNull.Value);
            }

            if (obj.Person.ID != 0)
            {
                Cmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            }
            else
            {
                Cmd.Parameters.AddWithValue("@PersonID", DBNull.Value);
            }
            if (obj.Customer.ID != 0)
            {
                Cmd.Parameters.AddWithValue("@CustomerID", obj.Customer.ID);
            }
            else
            {
                Cmd.Parameters.AddWithValue("@CustomerID", DBNull.Value);
            }

            Cmd.Parameters.AddWithValue("@Note", obj.Note);
            if (obj.SaleDate != null)
            {
                Cmd.Parameters.AddWithValue("@SaleDate", obj.SaleDate.Value.Date);
            }
            else
            {
                Cmd.Parameters.AddWithValue("@SaleDate", DBNull.Value);
            }
            Cmd.Parameters.AddWithValue("@State", (int)obj.State);
            if (obj.Store.ID != 0)
            {
                Cmd.Parameters.AddWithValue("@StoreID", obj.Store.ID);
            }
            else
            {
                Cmd.Parameters.AddWithValue("@StoreID", DBNull.Value);
            }

            Cmd.Parameters.AddWithValue("@ID", obj.ID);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Unlike most methods here, the failure is written to ClassLog before false is
                // returned.
                ClassLog.WriteEx(ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Deletes one serial number and the photos tied to it.
        /// </summary>
        public override bool SNDel(int ID)
        {
            // Photos are removed before the SN row. The result of this call is not checked, so the
            // returned value reflects only the SN delete.
            PhotosDelBySN(ID);
            var Cmd = new MySqlCommand("DELETE FROM SN WHERE ID = @ID", Connection);
            Cmd.Parameters.AddWithValue("@ID", ID);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Deletes every row of the SN table in one statement; returns false only if the statement
        /// throws.
        /// </summary>
        public override bool SNDel()
        {
            var Cmd = new MySqlCommand("DELETE FROM SN", Connection);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fills Records with LogProduct rows, optionally limited to a period and a product, with
        /// product and person names and the product price from joined tables. Rows are ordered by
        /// date, and by ID within the same date.
        /// </summary>
        public override bool LogProductsLoad(ClassFilterRec Filter, ClassList<ClassFinishedGood> Records)
        {
            Records.Clear();
            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            var Request = "SELECT LogProduct.*" + ", Product.Name AS p_name, Product.Description AS p_des, Product.Price AS p_price" + ", Person.LastName AS p_ln, Person.FirstName AS p_fn, Person.SecondName AS p_sn" + " FROM LogProduct LEFT JOIN Product ON (LogProduct.ProductID = Product.ID) LEFT JOIN Person ON (LogProduct.PersonID = Person.ID)";
            Request += " WHERE LogProduct.ID > 0";
            if (Filter.IsPeriod)
            {
                // The columns are qualified with LogProduct because the joined Person and Product
                // tables are in the same query.
                Request += " AND (LogProduct.Data >= @Begin AND LogProduct.Data < @End)";
            }
            // Unlike SNLoad, this test is != 0, so a negative product id also becomes a filter.
            if (Filter.Product.ID != 0)
            {
                Request += " AND (LogProduct.ProductID = @ProductID)";
            }
            Request += " ORDER BY LogProduct.Data, LogProduct.ID";

            var Cmd = new MySqlCommand(Request, Connection);

            if (Filter.IsPeriod)
            {
                Cmd.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                Cmd.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
            }
            if (Filter.Product.ID != 0)
            {
                Cmd.Parameters.AddWithValue("@ProductID", Filter.Product.ID);
            }

            Adapter.SelectCommand = Cmd;

            var DataSet = new DataSet();
            Adapter.Fill(DataSet);

            foreach (DataRow Row in DataSet.Tables[0].Rows)
            {
                var Record = new ClassFinishedGood();

                Record.ID = (int)Row["ID"];
                Record.Data = (DateTime)Row["Data"];
                // ProductID, Qty and Note are read without a null check, so every LogProduct row
                // must hold non-null values in those columns.
                Record.Product.ID = (int)Row["ProductID"];
                if (!Row.IsNull("p_name"))
                {
                    Record.Product.Name = (string)Row["p_name"];
                }
                if (!Row.IsNull("p_des"))
                {
                    Record.Product.Description = (string)Row["p_des"];
                }
                if (!Row.IsNull("p_price"))
                {
                    // Convert.ToSingle accepts whatever numeric type the Price column yields, such
                    // as decimal or double, where a direct cast would need the exact type.
                    Record.Product.Price = Convert.ToSingle(Row["p_price"]);
                }
                Record.Qty = (int)Row["Qty"];
                if (!Row.IsNull("PersonID"))
                {
                    Record.Person.ID = (int)Row["PersonID"];
                }
                if (!Row.IsNull("p_ln"))
                {
                    Record.Person.LastName = (string)Row["p_ln"];
                }
                if (!Row.IsNull("p_fn"))
                {
                    Record.Person.FirstName = (string)Row["p_fn"];
                }
                if (!Row.IsNull("p_sn"))
                {
                    Record.Person.SecondName = (string)Row["p_sn"];
                }
                if (!Row.IsNull("ProdOrderID"))
                {
                    Record.ProdOrder.ID = (int)Row["ProdOrderID"];
                }
                if (!Row.IsNull("BatchID"))
                {
                    Record.Batch.ID = (int)Row["BatchID"];
                }
                if (!Row.IsNull("DocN"))
                {
                    Record.DocN = (string)Row["DocN"];
                }
                Record.Note = (string)Row["Note"];

                // The row number is set after all fields are read but before Add, so it counts
                // from 1 in load order.
                Record.SN = Records.Count + 1;

                Records.Add(Record);
            }

            return true;
        }

        /// <summary>
        /// Inserts a LogProduct row within the shared Transaction and returns its new id, or 0 on
        /// failure, in the same way as SNAdd.
        /// </summary>
        public override int LogProductAdd(ClassFinishedGood obj)
        {
            var Cmd = new MySqlCommand("INSERT INTO LogProduct" + " (Data, ProductID, Qty, PersonID, ProdOrderID, BatchID, DocN, Note)" + " VALUES (@Data, @ProductID, @Qty, @PersonID, @ProdOrderID, @BatchID, @DocN, @Note)", Connection);
            Cmd.Transaction = Transaction;

            Cmd.Parameters.AddWithValue("@Data", obj.Data);
            // ProductID and Qty are bound as given, with no 0-to-NULL mapping, unlike Person,
            // ProdOrder and Batch below.
            Cmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            Cmd.Parameters.AddWithValue("@Qty", obj.Qty);
            if (obj.Person.ID != 0)
            {
                Cmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            }
            else
            {
                Cmd.Parameters.AddWithValue("@PersonID", DBNull.Value);
            }
            if (obj.ProdOrder.ID != 0)
            {
                Cmd.Parameters.AddWithValue("@ProdOrderID", obj.ProdOrder.ID);
            }
            else
            {
                Cmd.Parameters.AddWithValue("@ProdOrderID", DBNull.Value);
            }
            if (obj.Batch.ID != 0)
            {
                Cmd.Parameters.AddWithValue("@BatchID", obj.Batch.ID);
            }
            else
            {
                Cmd.Parameters.AddWithValue("@BatchID", DBNull.Value);
            }
            // DocN and Note are passed as they are; the value of a null string here depends on the
            // connector's handling of parameters.
            Cmd.Parameters.AddWithValue("@DocN", obj.DocN);
            Cmd.Parameters.AddWithValue("@Note", obj.Note);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            Cmd.CommandText = "SELECT @@IDENTITY";
            object ID = Cmd.ExecuteScalar();
            if (ID == DBNull.Value)
            {
                return 0;
            }

            return Convert.ToInt32(ID);
        }

        /// <summary>
        /// Updates only Data, PersonID, DocN and Note of an existing LogProduct row; product,
        /// quantity, production order and batch stay as first inserted.
        /// </summary>
        public override bool LogProductEdit(ClassFinishedGood obj)
        {
            var Cmd = new MySqlCommand("UPDATE LogProduct SET" + " Data = @Data, PersonID = @PersonID, DocN = @DocN, Note = @Note" + " WHERE ID = @ID", Connection);

            Cmd.Parameters.AddWithValue("@Data", obj.Data);
            if (obj.Person.ID != 0)
            {
                Cmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            }
            else
            {
                Cmd.Parameters.AddWithValue("@PersonID", DBNull.Value);
            }
            Cmd.Parameters.AddWithValue("@DocN", obj.DocN);
            Cmd.Parameters.AddWithValue("@Note", obj.Note);
            Cmd.Parameters.AddWithValue("@ID", obj.ID);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Deletes one LogProduct row by obj.ID within the shared Transaction, so a rollback of
        /// that transaction also restores the row.
        /// </summary>
        public override bool LogProductDel(ClassFinishedGood obj)
        {
            var Cmd = new MySqlCommand("DELETE FROM LogProduct WHERE ID = @ID", Connection);
            Cmd.Transaction = Transaction;
            Cmd.Parameters.AddWithValue("@ID", obj.ID);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Deletes every LogProduct row; false only if the statement throws.
        /// </summary>
        public override bool LogProductsDel()
        {
            var Cmd = new MySqlCommand("DELETE FROM LogProduct", Connection);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fills Records with LogShipment rows, newest date first and then by product name.
        /// Filter.OrderID selects a production order, Filter.CustomerOrder.ID selects a customer
        /// order, and Filter.State is used as the shipment Kind.
        /// </summary>
        public override bool LogShipmentsLoad(ClassFilterRec Filter, ClassList<ClassShipmentGood> Records)
        {
            Records.Clear();
            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            // The customer name is reached in two steps, from LogShipment to CustomerOrder to
            // Providers, so a shipment without an order has NULL pid and pr_name. The Kit join
            // uses ProdOrderID, which is where k_name comes from.
            var Request = "SELECT LogShipment.*" + ", Product.Name AS p_name, Product.Description AS p_des, Product.Price AS p_price" + ", CustomerOrder.Number AS o_num" + ", Kit.Name AS k_name" + ", Store.Name AS s_name" + ", Providers.ID AS pid, Providers.Name AS pr_name" + " FROM LogShipment LEFT JOIN Product ON (LogShipment.ProductID = Product.ID)" + " LEFT JOIN CustomerOrder ON (LogShipment.OrderID = CustomerOrder.ID)" + " LEFT JOIN Kit ON (LogShipment.ProdOrderID = Kit.ID)" + " LEFT JOIN Store ON (LogShipment.StoreID = Store.ID)" + " LEFT JOIN Providers ON (CustomerOrder.CustomerID = Providers.ID)";
            Request += " WHERE LogShipment.ID > 0";
            if (Filter.IsPeriod)
            {
                Request += " AND (LogShipment.Data >= @Begin AND LogShipment.Data < @End)";
            }
            if (Filter.Product.ID != 0)
            {
                Request += " AND ProductID = @ProductID";
            }
            // The filter field named OrderID is compared with the ProdOrderID column, while the
            // customer order is filtered through OrderID further down.
            if (Filter.OrderID != 0)
            {
                Request += " AND ProdOrderID = @ProdOrderID";
            }
            // Filter.State is reused as the shipment kind code; 0 means any kind.
            if (Filter.State != 0)
            {
                Request += " AND LogShipment.Kind = @Kind";
            }
            if (Filter.CustomerOrder.ID != 0)
            {
                Request += " AND OrderID = @ClientOrderID";
            }
            // DESC puts the most recent shipments first, unlike the other loads in this class.
            Request += " ORDER BY LogShipment.Data DESC, Product.Name";

            var Cmd = new MySqlCommand(Request, Connection);

            if (Filter.IsPeriod)
            {
                Cmd.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                Cmd.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
            }
            if (Filter.Product.ID != 0)
            {
                Cmd.Parameters.AddWithValue("@ProductID", Filter.Product.ID);
            }
            if (Filter.OrderID != 0)
            {
                Cmd.Parameters.AddWithValue("@ProdOrderID", Filter.OrderID);
            }
            if (Filter.State != 0)
            {
                Cmd.Parameters.AddWithValue("@Kind", Filter.State);
            }
            if (Filter.CustomerOrder.ID != 0)
            {
                Cmd.Parameters.AddWithValue("@ClientOrderID", Filter.CustomerOrder.ID);
            }

            Adapter.SelectCommand = Cmd;

            var DataSet = new DataSet();
            Adapter.Fill(DataSet);

            foreach (DataRow Row in DataSet.Tables[0].Rows)
            {
                var Record = new ClassShipmentGood();

                Record.ID = (int)Row["ID"];
                Record.Data = (DateTime)Row["Data"];
                Record.Product.ID = (int)Row["ProductID"];
                if (!Row.IsNull("p_name"))
                {
                    Record.Product.Name = (string)Row["p_name"];
                }
                if (!Row.IsNull("p_des"))
                {
                    Record.Product.Description = (string)Row["p_des"];
                }
                if (!Row.IsNull("p_price"))
                {
                    Record.Product.Price = Convert.ToSingle(Row["p_price"]);
                }
                Record.Qty = (int)Row["Qty"];
                if (!Row.IsNull("OrderID"))
                {
                    Record.CustomerOrder.ID = (int)Row["OrderID"];
                }
                if (!Row.IsNull("o_num"))
                {
                    Record.CustomerOrder.Number = (string)Row["o_num"];
                }
                if (!Row.IsNull("ProdOrderID"))
                {
                    Record.ProdOrder.ID = (int)Row["ProdOrderID"];
                }
                if (!Row.IsNull("k_name"))
                {
                    Record.ProdOrder.Name = (string)Row["k_name"];
                }
                if (!Row.IsNull("StoreID"))
                {
                    Record.Store.ID = (int)Row["StoreID"];
                }
                if (!Row.IsNull("s_name"))
                {
                    Record.Store.Name = (string)Row["s_name"];
                }
                // pid and pr_name are filled onto the nested customer of the customer order, not
                // onto the shipment itself.
                if (!Row.IsNull("pid"))
                {
                    Record.CustomerOrder.Customer.ID = (int)Row["pid"];
                }
                if (!Row.IsNull("pr_name"))
                {
                    Record.CustomerOrder.Customer.Name = (string)Row["pr_name"];
                }
                if (!Row.IsNull("Kind"))
                {
                    // Kind is converted to the enum directly from the boxed column value, with no
                    // intermediate int cast as used for SN state.
                    Record.Kind = (ClassShipmentGood.eKind)Row["Kind"];
                }
                if (!Row.IsNull("Note"))
                {
                    Record.Note = (string)Row["Note"];
                }
                // Row numbers start at 1 in the DESC order, so the newest shipment is number 1.
                Record.SN = Records.Count + 1;

                Records.Add(Record);
            }

            return true;
        }

        /// <summary>
        /// Inserts a LogShipment row within the shared Transaction, logs before the insert and
        /// after success, and returns the new id or 0.
        /// </summary>
        public override int LogShipmentAdd(ClassShipmentGood obj)
        {
            // The "Loaded" entry below is written only when an id is returned, so a "Loading"
            // entry without a matching "Loaded" marks an insert that failed or produced no id.
            ClassLog.WriteEx("LogShipmentAdd Loading");

            var Cmd = new MySqlCommand("INSERT INTO LogShipment" + " (Data, ProductID, Qty, OrderID, ProdOrderID, StoreID, Kind, Note)" + " VALUES (@Data, @ProductID, @Qty, @OrderID, @ProdOrderID, @StoreID, @Kind, @Note)", Connection);
            Cmd.Transaction = Transaction;

            Cmd.Parameters.AddWithValue("@Data", obj.Data);
            Cmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            Cmd.Parameters.AddWithValue("@Qty", obj.Qty);
            if (obj.CustomerOrder.ID != 0)
            {
                Cmd.Parameters.AddWithValue("@OrderID", obj.CustomerOrder.ID);
            }
            else
            {
                Cmd.Parameters.AddWithValue("@OrderID", DBNull.Value);
            }
            if (obj.ProdOrder.ID != 0)
            {
                Cmd.Parameters.AddWithValue("@ProdOrderID", obj.ProdOrder.ID);
            }
            else
            {
                Cmd.Parameters.AddWithValue("@ProdOrderID", DBNull.Value);
            }
            if (obj.Store.ID != 0)
            {
                Cmd.Parameters.AddWithValue("@StoreID", obj.Store.ID);
            }
            else
            {
                Cmd.Parameters.AddWithValue("@StoreID", DBNull.Value);
            }
            // Kind is stored as its integer value, matching the integer compared against
            // Filter.State in LogShipmentsLoad.
            Cmd.Parameters.AddWithValue("@Kind", (int)obj.Kind);
            Cmd.Parameters.AddWithValue("@Note", obj.Note);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.WriteEx(ex.Message);
                return 0;
            }

            // @@IDENTITY is read on the same command, so it refers to the row just inserted on
            // this connection.
            Cmd.CommandText = "SELECT @@IDENTITY";
            object ID = Cmd.ExecuteScalar();
            if (ID == DBNull.Value)
            {
                return 0;
            }

            var tmp = Convert.ToInt32(ID);

            ClassLog.WriteEx("LogShipmentAdd Loaded");
            return tmp;
        }

        /// <summary>
        /// Deletes one LogShipment row by obj.ID within the shared Transaction; false only if the
        /// statement throws.
        /// </summary>
        public override bool LogShipmentDel(ClassShipmentGood obj)
        {
            var Cmd = new MySqlCommand("DELETE FROM LogShipment WHERE ID = @ID", Connection);
            Cmd.Transaction = Transaction;
            Cmd.Parameters.AddWithValue("@ID", obj.ID);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Deletes every LogShipment row; false only if the statement throws.
        /// </summary>
        public override bool LogShipmentsDel()
        {
            var Cmd = new MySqlCommand("DELETE FROM LogShipment", Connection);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fills Logs with user action entries, oldest first, with user and component names from
        /// joined tables. Unlike the other loads, it assigns no row numbers.
        /// </summary>
        public override bool UserLogsLoad(ClassFilterRec Filter, ClassList<ClassUserLog> Logs)
        {
            Logs.Clear();
            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            var Request = "SELECT UserLog.*" + ", Users.Name AS u_name" + ", Component.Name AS c_name" + " FROM UserLog LEFT JOIN Users ON (UserLog.UserID = Users.ID)" + " LEFT JOIN Component ON (UserLog.CompID = Component.ID)";
            Request += " WHERE UserLog.ID > 0";
            if (Filter.IsPeriod)
            {
                // No parentheses are needed around the period because every condition is joined
                // with AND.
                Request += " AND UserLog.DT >= @Begin AND UserLog.DT < @End";
            }
            if (Filter.UserID != 0)
            {
                Request += " AND UserLog.UserID = @UserID";
            }
            if (Filter.State != 0)
            {
                Request += " AND Action = @Action";
            }
            Request += " ORDER BY UserLog.DT";

            var Cmd = new MySqlCommand(Request, Connection);

            if (Filter.IsPeriod)
            {
                // Here the bounds keep their time of day. Example: DTBegin at 08:00 and DTEnd at
                // 10:00 on the same day select entries from 08:00 up to, but not including, 10:00
                // the next day.
                Cmd.Parameters.AddWithValue("@Begin", Filter.DTBegin);
                Cmd.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1));
            }
            if (Filter.UserID != 0)
            {
                Cmd.Parameters.AddWithValue("@UserID", Filter.UserID);
            }
            if (Filter.State != 0)
            {
                // Filter.State is reused as the action code, compared with the integer stored in
                // Action.
                Cmd.Parameters.AddWithValue("@Action", Filter.State);
            }

            Adapter.SelectCommand = Cmd;

            var DataSet = new DataSet();
            Adapter.Fill(DataSet);

            foreach (DataRow Row in DataSet.Tables[0].Rows)
            {
                var Log = new ClassUserLog();

                Log.ID = (int)Row["ID"];
                Log.DT = (DateTime)Row["DT"];
                // UserID and Action are read without a null check, so every UserLog row must hold
                // non-null values in these columns. An entry whose user no longer exists still
                // loads, with the name left at its default.
                Log.User.ID = (int)Row["UserID"];
                if (!Row.IsNull("u_name"))
                {
                    Log.User.Name = (string)Row["u_name"];
                }
                Log.Action = (ClassUserLog.eAction)(int)Row["Action"];
                if (!Row.IsNull("CompID"))
                {
                    Log.Comp.ID = (int)Row["CompID"];
                }
                if (!Row.IsNull("c_name"))
                {
                    Log.Comp.Name = (string)Row["c_name"];
                }
                if (!Row.IsNull("Note"))
                {
                    Log.Note = (string)Row["Note"];
                }

                Logs.Add(Log);
            }

            return true;
        }

        /// <summary>
        /// Writes one user action entry and returns its new id, or 0 when logging is turned off in
        /// FormMain.Conf, the insert fails or no id comes back. This insert does not join the
        /// shared Transaction.
        /// </summary>
        public override int UserLogAdd(ClassUserLog.eAction Action, int CompID = 0, string Note = "", int UserID = 0, DateTime? DT = null)
        {
            // The configuration check comes first, so nothing is written, including the user
            // lookup result, while logging is off.
            if (!FormMain.Conf.UserLog)
            {
                return 0;
            }

            // A UserID of 0 is replaced by the active user's ID. With no active user it stays 0
            // and is stored as 0, not NULL, unlike CompID.
            if (UserID == 0)
            {
                if (FormMain.DBase.Users.ActiveUser != null)
                {
                    UserID = FormMain.DBase.Users.ActiveUser.ID;
                }
            }
            if (DT == null)
            {
                DT = DateTime.Now;
            }
            // Notes longer than 100 characters are cut to their first 100: a 130-character note
            // keeps characters 0 to 99.
            if (Note.Length > 100)
            {
                Note = Note.Remove(100);
            }

            var Cmd = new MySqlCommand("INSERT INTO UserLog" + " (DT, UserID, Action, CompID, Note) VALUES (@DT, @UserID, @Action, @CompID, @Note)", Connection);

            // The timestamp is sent as text at whole-second precision, so any fraction of a second
            // is dropped.
            Cmd.Parameters.AddWithValue("@DT", ((DateTime)DT).ToString("yyyy-MM-dd HH:mm:ss"));
            Cmd.Parameters.AddWithValue("@UserID", UserID);
            Cmd.Parameters.AddWithValue("@Action", (int)Action);
            if (CompID != 0)
            {
                Cmd.Parameters.AddWithValue("@CompID", CompID);
            }
            else
            {
                Cmd.Parameters.AddWithValue("@CompID", DBNull.Value);
            }
            Cmd.Parameters.AddWithValue("@Note", Note);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            Cmd.CommandText = "SELECT @@IDENTITY";
            object ID = Cmd.ExecuteScalar();
            if (ID == DBNull.Value)
            {
                return 0;
            }

            return Convert.ToInt32(ID);
        }

        /// <summary>
        /// Sets CompID to NULL in every UserLog row that refers to the given component, keeping the
        /// entries but removing the link; later loads then show no component name for them. Runs
        /// within the shared Transaction.
        /// </summary>
        public override bool UserLogModify(int CompID)
        {
            var Cmd = new MySqlCommand("UPDATE UserLog SET CompID = NULL WHERE CompID = @CompID", Connection);
            Cmd.Transaction = Transaction;
            Cmd.Parameters.AddWithValue("@CompID", CompID);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Deletes every UserLog row; false only if the statement throws.
        /// </summary>
        public override bool UserLogDelAll()
        {
            var Cmd = new MySqlCommand("DELETE FROM UserLog", Connection);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Counts Doc rows of the given kind. COUNT(DocN) skips rows whose DocN is NULL, so those
        /// documents are not included. Unlike the other queries, an exception here is not caught.
        /// </summary>
        public override int DocsCount(ClassDoc.enumKind Kind)
        {
            var Cmd = new MySqlCommand("SELECT COUNT(DocN) FROM Doc" + " WHERE Kind = @Kind", Connection);

            Cmd.Parameters.AddWithValue("@Kind", (int)Kind);

            object Count = Cmd.ExecuteScalar();

            if (Count == DBNull.Value)
            {
                return 0;
            }

            return Convert.ToInt32(Count);
        }

        /// <summary>
        /// Proposes the next document number for a kind as one more than the DocN of that kind's
        /// most recently inserted row, the one with the highest ID. Example: a last DocN of "41"
        /// gives 42.
        /// </summary>
        public override int DocsGetAutoNo(ClassDoc.enumKind Kind)
        {
            var No = 0;

            var Cmd = new MySqlCommand("SELECT DocN FROM Doc" + " WHERE Kind = @Kind ORDER BY ID DESC LIMIT 1", Connection);
            Cmd.Parameters.AddWithValue("@Kind", (int)Kind);

            object Value = Cmd.ExecuteScalar();
            // With no matching row, ExecuteScalar returns null, the cast gives null and TryParse
            // fails. A NULL DocN skips parsing, and a non-numeric DocN fails TryParse. In each
            // case No stays 0 and the result is 1.
            if (Value != DBNull.Value)
            {
                int.TryParse((string)Value, out No);
            }

            // The number comes from the most recently inserted row, not the largest DocN, so a
            // later row with a smaller number sets the basis.
            No++;
            return No;
        }
    }
}

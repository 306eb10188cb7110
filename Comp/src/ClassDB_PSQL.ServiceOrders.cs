/*
 * Maps accounts, contacts, service orders, service items and photos between the application's
 * objects and PostgreSQL tables through Npgsql, all over the shared Connection. Load methods clear
 * the caller's list, fill a DataSet through the shared Adapter and build one object per row,
 * giving each a 1-based SN in result order. Add methods run an INSERT and then read LASTVAL() on
 * the same connection to return the new ID, with 0 meaning failure. Edit and Del methods return
 * false only when their command throws. An ID of 0 means "none": as a filter it drops the WHERE
 * clause, and as a link it is mostly written as NULL.
 */
using System;
using System.Data;
using Npgsql;

namespace Comp
{
    public partial class ClassDB_PSQL : ClassDB
    {
        // -------- Accounts -----------------

        public override int AccountAdd(ClassAccount obj)
        {
            // Every Accounts column is bound straight from the object, OrgID included, so an
            // Org.ID of 0 is written as 0 rather than NULL, unlike the Contacts and ServiceOrders
            // methods.
            NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO Accounts (OrgID, Name, INN, KPP, BIC, Bank, CorrAcc, Account, Note) VALUES (@OrgID, @Name, @INN, @KPP, @BIC, @Bank, @CorrAcc, @Account, @Note)", Connection);
            cmd.Parameters.AddWithValue("@OrgID", obj.Org.ID);
            cmd.Parameters.AddWithValue("@Name", obj.Name);
            cmd.Parameters.AddWithValue("@INN", obj.INN);
            cmd.Parameters.AddWithValue("@KPP", obj.KPP);
            cmd.Parameters.AddWithValue("@BIC", obj.BIC);
            cmd.Parameters.AddWithValue("@Bank", obj.Bank);
            cmd.Parameters.AddWithValue("@CorrAcc", obj.CorrAcc);
            cmd.Parameters.AddWithValue("@Account", obj.Account);
            cmd.Parameters.AddWithValue("@Note", obj.Note);

            // Any exception from the INSERT is swallowed and reported as ID 0, so callers must
            // treat 0 as failure.
            try { cmd.ExecuteNonQuery(); } catch { return 0; }

            // Получим ID (автоприсвоенный параметр типа serial)
            cmd.CommandText = "SELECT LASTVAL()";
            // The same command object is reused, so the INSERT's parameters stay attached but
            // LASTVAL() does not reference them. LASTVAL() returns the latest sequence value
            // produced in this database session, which is why it must run on the same Connection
            // right after the INSERT; another sequence call in between would change the result.
            // This call sits outside the try, so an error here reaches the caller instead of
            // becoming 0.
            object val = cmd.ExecuteScalar();
            if (val == DBNull.Value) return 0;
            // LASTVAL() yields a bigint; Convert.ToInt32 narrows it and throws OverflowException
            // for values above 2147483647.
            return Convert.ToInt32(val);
        }


        /// <summary>
        /// Updates the row whose ID equals obj.ID. The row count from ExecuteNonQuery is ignored,
        /// so an ID that matches no row still returns true; false means only that the command
        /// threw.
        /// </summary>
        public override bool AccountEdit(ClassAccount obj)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("UPDATE Accounts SET OrgID = @OrgID, Name = @Name, INN = @INN, KPP = @KPP, BIC = @BIC, Bank = @Bank, CorrAcc = @CorrAcc, Account = @Account, Note = @Note WHERE ID = @ID", Connection);
            cmd.Parameters.AddWithValue("@OrgID", obj.Org.ID);
            cmd.Parameters.AddWithValue("@Name", obj.Name);
            cmd.Parameters.AddWithValue("@INN", obj.INN);
            cmd.Parameters.AddWithValue("@KPP", obj.KPP);
            cmd.Parameters.AddWithValue("@BIC", obj.BIC);
            cmd.Parameters.AddWithValue("@Bank", obj.Bank);
            cmd.Parameters.AddWithValue("@CorrAcc", obj.CorrAcc);
            cmd.Parameters.AddWithValue("@Account", obj.Account);
            cmd.Parameters.AddWithValue("@Note", obj.Note);
            cmd.Parameters.AddWithValue("@ID", obj.ID);
            try { cmd.ExecuteNonQuery(); } catch { return false; }
            return true;
        }


        public override bool AccountsDel(int OrgID)
        {
            string q = "DELETE FROM Accounts";
            if (OrgID != 0)
                q = q + " WHERE OrgID = @OrgID";

            NpgsqlCommand cmd = new NpgsqlCommand(q, Connection);
            // The parameter is added under the same condition as the WHERE clause, so the SQL text
            // and the parameter list stay in step.
            if (OrgID != 0) cmd.Parameters.AddWithValue("@OrgID", OrgID);
            try { cmd.ExecuteNonQuery(); } catch { return false; }
            return true;
        }


        /// <summary>
        /// Deletes by primary key; an ID with no matching row still returns true.
        /// </summary>
        public override bool AccountDel(int ID)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM Accounts WHERE ID = @ID", Connection);
            cmd.Parameters.AddWithValue("@ID", ID);
            try { cmd.ExecuteNonQuery(); } catch { return false; }
            return true;
        }


        // -------- Contacts -----------------

        public override bool ContactsLoad(int OrgID, ClassList<ClassContact> Contacts)
        {
            // The list is cleared before the connection check, so a false return leaves the caller
            // with an empty list rather than stale entries.
            Contacts.Clear();
            if (Connection.State != System.Data.ConnectionState.Open)
                return false;    // выход как признак ошибки в работе

            string q = "SELECT * FROM Contacts";
            if (OrgID != 0)
                q = q + " WHERE OrgID = @OrgID";
            q = q + " ORDER BY Name";
            NpgsqlCommand cmd = new NpgsqlCommand(q, Connection);
            // OrgID 0 loads contacts of every organisation, still sorted by Name.
            if (OrgID != 0) cmd.Parameters.AddWithValue("@OrgID", OrgID);

            // Adapter is shared by every load method and its SelectCommand is replaced on each
            // call. Fill is not wrapped in try, so query errors reach the caller as exceptions
            // rather than a false result.
            Adapter.SelectCommand = cmd;
            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);

            // Fill places the single result set in Tables[0]. Each nullable column is read only
            // when it is not DBNull, so a NULL leaves the object's initial value in place.
            foreach (DataRow r in dataSet.Tables[0].Rows)
            {
                ClassContact item = new ClassContact();
                // SN is the 1-based position in the result, not a stored value: the third contact
                // in Name order gets SN 3.
                item.SN = Contacts.Count + 1;
                // ID is read without a null check and is unboxed as int, so the column must come
                // back as a 32-bit integer or the cast throws InvalidCastException.
                item.ID = (int)r["ID"];
                if (!r.IsNull("OrgID"))
                    item.Org.ID = (int)r["OrgID"];
                if (!r.IsNull("Name"))
                    item.Name = (string)r["Name"];                
                if (!r.IsNull("Email"))
                    item.Email = (string)r["Email"];
                if (!r.IsNull("Phone"))
                    item.Phone = (string)r["Phone"];
                if (!r.IsNull("Note"))
                    item.Note = (string)r["Note"];
                Contacts.Add(item);
            }
            return true;
        }


        public override int ContactAdd(ClassContact obj)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO Contacts (OrgID, Name, Email, Phone, Note) VALUES (@OrgID, @Name, @Email, @Phone, @Note)", Connection);
            // An Org.ID of 0 is stored as NULL so a contact can exist without an organisation;
            // ContactsLoad skips a NULL OrgID, so the new object keeps whatever Org.ID it starts
            // with.
            if (obj.Org.ID != 0)
                cmd.Parameters.AddWithValue("@OrgID", obj.Org.ID);
            else
                cmd.Parameters.AddWithValue("@OrgID", DBNull.Value);
            cmd.Parameters.AddWithValue("@Name", obj.Name);
            cmd.Parameters.AddWithValue("@Email", obj.Email);
            cmd.Parameters.AddWithValue("@Phone", obj.Phone);
            cmd.Parameters.AddWithValue("@Note", obj.Note);

            // Same ID protocol as AccountAdd: 0 when the INSERT throws, otherwise the LASTVAL()
            // result.
            try { cmd.ExecuteNonQuery(); } catch { return 0; }

            // Получим ID (автоприсвоенный параметр типа serial)
            cmd.CommandText = "SELECT LASTVAL()";
            object val = cmd.ExecuteScalar();
            if (val == DBNull.Value) return 0;
            return Convert.ToInt32(val);
        }


        public override bool ContactEdit(ClassContact obj)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("UPDATE Contacts SET OrgID = @OrgID, Name = @Name, Email = @Email, Phone = @Phone, Note = @Note WHERE ID = @ID", Connection);
            // Same NULL mapping as ContactAdd, so editing a contact to Org.ID 0 clears its
            // organisation link in the table.
            if (obj.Org.ID != 0)
                cmd.Parameters.AddWithValue("@OrgID", obj.Org.ID);
            else
                cmd.Parameters.AddWithValue("@OrgID", DBNull.Value);
            cmd.Parameters.AddWithValue("@Name", obj.Name);
            cmd.Parameters.AddWithValue("@Email", obj.Email);
            cmd.Parameters.AddWithValue("@Phone", obj.Phone);
            cmd.Parameters.AddWithValue("@Note", obj.Note);
            cmd.Parameters.AddWithValue("@ID", obj.ID);
            try { cmd.ExecuteNonQuery(); } catch { return false; }
            return true;
        }


        /// <summary>
        /// As with AccountsDel, OrgID 0 deletes every contact in the table.
        /// </summary>
        public override bool ContactsDel(int OrgID)
        {
            string q = "DELETE FROM Contacts";
            if (OrgID != 0)
                q = q + " WHERE OrgID = @OrgID";

            NpgsqlCommand cmd = new NpgsqlCommand(q, Connection);
            if (OrgID != 0) cmd.Parameters.AddWithValue("@OrgID", OrgID);
            try { cmd.ExecuteNonQuery(); } catch { return false; }
            return true;
        }


        public override bool ContactDel(int ID)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM Contacts WHERE ID = @ID", Connection);
            cmd.Parameters.AddWithValue("@ID", ID);
            try { cmd.ExecuteNonQuery(); } catch { return false; }
            return true;
        }


        // -------- ServiceOrders -----------------

        public override bool ServiceOrdersLoad(ClassList<ClassServiceOrder> Orders)
        {
            Orders.Clear();
            if (Connection.State != System.Data.ConnectionState.Open)
                return false;    // выход как признак ошибки в работе

            // Unlike the other loaders there is no filter, so every order is read; the DateOrder
            // sort also fixes the SN numbering.
            string q = "SELECT * FROM ServiceOrders";

            q = q + " ORDER BY DateOrder";
            NpgsqlCommand cmd = new NpgsqlCommand(q, Connection);

            Adapter.SelectCommand = cmd;
            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);

            foreach (DataRow r in dataSet.Tables[0].Rows)
            {
                ClassServiceOrder item = new ClassServiceOrder();
                item.SN = Orders.Count + 1;
                item.ID = (int)r["ID"];
                if (!r.IsNull("Num"))
                    item.Num = (string)r["Num"];
                if (!r.IsNull("DateOrder"))
                    item.DateOrder = (DateTime)r["DateOrder"];
                if (!r.IsNull("DatePlan"))
                    item.DatePlan = (DateTime)r["DatePlan"];
                if (!r.IsNull("DateFact"))
                    item.DateFact = (DateTime)r["DateFact"];
                // Links stored as NULL by ServiceOrderAdd and ServiceOrderEdit are skipped here,
                // so the nested Partner, Contact, Person and Store objects keep their initial ID.
                if (!r.IsNull("PartnerID"))
                    item.Partner.ID = (int)r["PartnerID"];
                if (!r.IsNull("ContactID"))
                    item.Contact.ID = (int)r["ContactID"];
                if (!r.IsNull("PersonID"))
                    item.Person.ID = (int)r["PersonID"];
                if (!r.IsNull("StoreID"))
                    item.Store.ID = (int)r["StoreID"];
                // State is written as (int)obj.State and read back by unboxing straight to
                // ClassServiceOrder.eState. That works only when the column value arrives boxed as
                // the enum's underlying integer type.
                if (!r.IsNull("State"))
                    item.State = (ClassServiceOrder.eState)r["State"];
                if (!r.IsNull("Note"))
                    item.Note = (string)r["Note"];
                Orders.Add(item);
            }
            return true;
        }

        public override int ServiceOrderAdd(ClassServiceOrder obj)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO ServiceOrders (Num, DateOrder, DatePlan, DateFact, PartnerID, ContactID, PersonID, State, Note, StoreID) VALUES (@Num, @DateOrder, @DatePlan, @DateFact, @PartnerID, @ContactID, @PersonID, @State, @Note, @StoreID)", Connection);
            cmd.Parameters.AddWithValue("@Num", obj.Num);
            // DateOrder is always bound as a value, while DatePlan and DateFact become NULL when
            // the nullable has no value.
            cmd.Parameters.AddWithValue("@DateOrder", obj.DateOrder);
            if (obj.DatePlan.HasValue)
            {
                // Passing the nullable itself works because boxing a nullable that has a value
                // yields a plain DateTime.
                cmd.Parameters.AddWithValue("@DatePlan", obj.DatePlan);
            }
            else
                cmd.Parameters.AddWithValue("@DatePlan", DBNull.Value);
            if (obj.DateFact.HasValue)
            {
                cmd.Parameters.AddWithValue("@DateFact", obj.DateFact);
            }
            else
                cmd.Parameters.AddWithValue("@DateFact", DBNull.Value);
            // Partner, Contact, Person and Store each map ID 0 to NULL, so an order can be saved
            // with any of these links absent.
            if (obj.Partner.ID != 0)
                cmd.Parameters.AddWithValue("@PartnerID", obj.Partner.ID);
            else
                cmd.Parameters.AddWithValue("@PartnerID", DBNull.Value);
            if (obj.Contact.ID != 0)
                cmd.Parameters.AddWithValue("@ContactID", obj.Contact.ID);
            else
                cmd.Parameters.AddWithValue("@ContactID", DBNull.Value);
            if (obj.Person.ID != 0)
                cmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            else
                cmd.Parameters.AddWithValue("@PersonID", DBNull.Value);
            // The enum is stored as its integer value, matching the unboxing in ServiceOrdersLoad.
            cmd.Parameters.AddWithValue("@State", (int)obj.State);
            cmd.Parameters.AddWithValue("@Note", obj.Note);
            if (obj.Store.ID != 0)
                cmd.Parameters.AddWithValue("@StoreID", obj.Store.ID);
            else
                cmd.Parameters.AddWithValue("@StoreID", DBNull.Value);

            // A failed INSERT returns 0 before LASTVAL() is queried.
            try { cmd.ExecuteNonQuery(); } catch { return 0; }

            // Получим ID (автоприсвоенный параметр типа serial)
            cmd.CommandText = "SELECT LASTVAL()";
            object val = cmd.ExecuteScalar();
            if (val == DBNull.Value) return 0;
            return Convert.ToInt32(val);
        }


        public override bool ServiceOrderEdit(ClassServiceOrder obj)
        {
            // Rewrites every column of the order with ID obj.ID, using the same NULL mapping as
            // ServiceOrderAdd, so a link that was set becomes NULL if its ID is now 0.
            NpgsqlCommand cmd = new NpgsqlCommand("UPDATE ServiceOrders SET Num = @Num, DateOrder = @DateOrder, DatePlan = @DatePlan, DateFact = @DateFact, PartnerID = @PartnerID, ContactID = @ContactID, PersonID = @PersonID, State = @State, Note = @Note, StoreID = @StoreID WHERE ID = @ID", Connection);
            cmd.Parameters.AddWithValue("@Num", obj.Num);
            cmd.Parameters.AddWithValue("@DateOrder", obj.DateOrder);
            if (obj.DatePlan.HasValue)
            {
                cmd.Parameters.AddWithValue("@DatePlan", obj.DatePlan);
            }
            else
                cmd.Parameters.AddWithValue("@DatePlan", DBNull.Value);
            if (obj.DateFact.HasValue)
            {
                cmd.Parameters.AddWithValue("@DateFact", obj.DateFact);
            }
            else
                cmd.Parameters.AddWithValue("@DateFact", DBNull.Value);
            if (obj.Partner.ID != 0)
                cmd.Parameters.AddWithValue("@PartnerID", obj.Partner.ID);
            else
                cmd.Parameters.AddWithValue("@PartnerID", DBNull.Value );
            if (obj.Contact.ID != 0)
                cmd.Parameters.AddWithValue("@ContactID", obj.Contact.ID);
            else
                cmd.Parameters.AddWithValue("@ContactID", DBNull.Value);
            if (obj.Person.ID != 0)
                cmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            else
                cmd.Parameters.AddWithValue("@PersonID", DBNull.Value);
            cmd.Parameters.AddWithValue("@State", (int)obj.State);
            cmd.Parameters.AddWithValue("@Note", obj.Note);
            if (obj.Store.ID != 0)
                cmd.Parameters.AddWithValue("@StoreID", obj.Store.ID);
            else
                cmd.Parameters.AddWithValue("@StoreID", DBNull.Value);
            cmd.Parameters.AddWithValue("@ID", obj.ID);
            // True is returned whenever the statement does not throw, even if no order has that
            // ID.
            try { cmd.ExecuteNonQuery(); } catch { return false; }
            return true;
        }

        /// <summary>
        /// PartnerID 0 removes every order; otherwise only that partner's orders go. Only
        /// ServiceOrders rows are deleted here; this method issues no delete for their items or
        /// photos.
        /// </summary>
        public override bool ServiceOrdersDel(int PartnerID)
        {
            string q = "DELETE FROM ServiceOrders";
            if (PartnerID != 0)
                q = q + " WHERE PartnerID = @PartnerID";

            NpgsqlCommand cmd = new NpgsqlCommand(q, Connection);
            if (PartnerID != 0) cmd.Parameters.AddWithValue("@PartnerID", PartnerID);
            try { cmd.ExecuteNonQuery(); } catch { return false; }
            return true;
        }


        /// <summary>
        /// Removes only the order row itself and issues no delete for its service items or photos.
        /// </summary>
        public override bool ServiceOrderDel(int ID)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM ServiceOrders WHERE ID = @ID", Connection);
            cmd.Parameters.AddWithValue("@ID", ID);
            try { cmd.ExecuteNonQuery(); } catch { return false; }
            return true;
        }


        // -------- ServiceItems -----------------

        public override bool ServiceItemsLoad(int OrderID, ClassList<ClassServiceItem> Items)
        {
            Items.Clear();
            if (Connection.State != System.Data.ConnectionState.Open)
                return false;    // выход как признак ошибки в работе

            string q = "SELECT * FROM ServiceItems";
            // OrderID 0 loads the items of all orders.
            if (OrderID != 0)
                q = q + " WHERE ServOrderID = @OrderID";
            // No ORDER BY is given, so the rows and their SN numbers follow whatever order the
            // server returns.
            NpgsqlCommand cmd = new NpgsqlCommand(q, Connection);
            if (OrderID != 0) cmd.Parameters.AddWithValue("@OrderID", OrderID);

            Adapter.SelectCommand = cmd;
            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);

            foreach (DataRow r in dataSet.Tables[0].Rows)
            {
                ClassServiceItem item = new ClassServiceItem();
                item.SN = Items.Count + 1;
                item.ID = (int)r["ID"];
                if (!r.IsNull("ServOrderID"))
                    item.Order.ID = (int)r["ServOrderID"];
                if (!r.IsNull("SNoID"))
                    item.SNo.ID = (int)r["SNoID"];
                if (!r.IsNull("ProductID"))
                    item.Product.ID = (int)r["ProductID"];
                // The table's Name and SN columns map to ServiceProductName and ServiceProductSN;
                // item.SN, set above, is the list position and has no link to the SN column.
                if (!r.IsNull("Name"))
                    item.ServiceProductName = (string)r["Name"];
                if (!r.IsNull("SN"))
                    item.ServiceProductSN = (string)r["SN"];
                // Qty is unboxed as int, so the column must come back as a 32-bit integer.
                if (!r.IsNull("Qty"))
                    item.Qty = (int)r["Qty"];
                if (!r.IsNull("Note"))
                    item.Note = (string)r["Note"];
                if (!r.IsNull("ComClient"))
                    item.ComClient = (string)r["ComClient"];
                if (!r.IsNull("ComDiag"))
                    item.ComDiag = (string)r["ComDiag"];
                if (!r.IsNull("ComGen"))
                    item.ComGen = (string)r["ComGen"];
                Items.Add(item);
            }
            return true;
        }


        public override int ServiceItemAdd(ClassServiceItem obj)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO ServiceItems (ServOrderID, SNoID, ProductID, Name, SN, Qty, Note, ComClient, ComDiag, ComGen) VALUES (@ServOrderID, @SNoID, @ProductID, @Name, @SN, @Qty, @Note, @ComClient, @ComDiag, @ComGen)", Connection);
            // ServOrderID is bound as-is, with no 0-to-NULL mapping, while SNoID and ProductID
            // below are optional and become NULL for 0.
            cmd.Parameters.AddWithValue("@ServOrderID", obj.Order.ID);
            if (obj.SNo.ID != 0)
                cmd.Parameters.AddWithValue("@SNoID", obj.SNo.ID);
            else
                cmd.Parameters.AddWithValue("@SNoID", DBNull.Value);
            if (obj.Product.ID != 0)
                cmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            else
                cmd.Parameters.AddWithValue("@ProductID", DBNull.Value);
            cmd.Parameters.AddWithValue("@Name", obj.ServiceProductName);
            cmd.Parameters.AddWithValue("@SN", obj.ServiceProductSN);
            cmd.Parameters.AddWithValue("@Qty", obj.Qty);
            cmd.Parameters.AddWithValue("@Note", obj.Note);
            cmd.Parameters.AddWithValue("@ComClient", obj.ComClient);
            cmd.Parameters.AddWithValue("@ComDiag", obj.ComDiag);
            cmd.Parameters.AddWithValue("@ComGen", obj.ComGen);

            // Same ID protocol as the other Add methods: 0 when the INSERT throws.
            try { cmd.ExecuteNonQuery(); } catch { return 0; }

            // Получим ID (автоприсвоенный параметр типа serial)
            cmd.CommandText = "SELECT LASTVAL()";
            object val = cmd.ExecuteScalar();
            if (val == DBNull.Value) return 0;
            return Convert.ToInt32(val);
        }


        public override bool ServiceItemEdit(ClassServiceItem obj)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("UPDATE ServiceItems SET ServOrderID = @ServOrderID, SNoID = @SNoID, ProductID = @ProductID, Name = @Name, SN = @SN, Qty = @Qty, Note = @Note, ComClient = @ComClient, ComDiag = @ComDiag, ComGen = @ComGen WHERE ID = @ID", Connection);
            // Same column mapping as ServiceItemAdd; an item can be moved to another order by
            // changing Order.ID.
            cmd.Parameters.AddWithValue("@ServOrderID", obj.Order.ID);
            if (obj.SNo.ID != 0)
                cmd.Parameters.AddWithValue("@SNoID", obj.SNo.ID);
            else
                cmd.Parameters.AddWithValue("@SNoID", DBNull.Value);
            if (obj.Product.ID != 0)
                cmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            else
                cmd.Parameters.AddWithValue("@ProductID", DBNull.Value);
            cmd.Parameters.AddWithValue("@Name", obj.ServiceProductName);
            cmd.Parameters.AddWithValue("@SN", obj.ServiceProductSN);
            cmd.Parameters.AddWithValue("@Qty", obj.Qty);
            cmd.Parameters.AddWithValue("@Note", obj.Note);
            cmd.Parameters.AddWithValue("@ComClient", obj.ComClient);
            cmd.Parameters.AddWithValue("@ComDiag", obj.ComDiag);
            cmd.Parameters.AddWithValue("@ComGen", obj.ComGen);
            cmd.Parameters.AddWithValue("@ID", obj.ID);
            try { cmd.ExecuteNonQuery(); } catch { return false; }
            return true;
        }


        /// <summary>
        /// OrderID 0 deletes every service item. Unlike ServiceItemDel, this method does not delete
        /// the photos linked to the items.
        /// </summary>
        public override bool ServiceItemsDel(int OrderID)
        {
            string q = "DELETE FROM ServiceItems";
            if (OrderID != 0)
                q = q + " WHERE ServOrderID = @OrderID";

            NpgsqlCommand cmd = new NpgsqlCommand(q, Connection);
            if (OrderID != 0) cmd.Parameters.AddWithValue("@OrderID", OrderID);
            try { cmd.ExecuteNonQuery(); } catch { return false; }
            return true;
        }


        /// <summary>
        /// Photos are deleted before the item, and the result of that call is ignored. The item
        /// delete therefore runs even if the photo delete failed, and a failed item delete leaves
        /// the item without its photos.
        /// </summary>
        public override bool ServiceItemDel(int ID)
        {
            //Удаляем фотки по позиции наряда
            PhotosDelByServItem(ID);

            NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM ServiceItems WHERE ID = @ID", Connection);
            cmd.Parameters.AddWithValue("@ID", ID);
            try { cmd.ExecuteNonQuery(); } catch { return false; }
            return true;
        }


        // -------- Photo -----------------

        public override bool PhotoLoad(int SNoID, int ServItemID, int ServOrderID, ClassList<ClassPhoto> Photos)
        {
            Photos.Clear();
            if (Connection.State != System.Data.ConnectionState.Open)
                return false;    // выход как признак ошибки в работе

            string q = "SELECT * FROM Photo";
            // The base condition "ID > 0" lets each optional filter be appended with AND. For
            // example, SNoID 5, ServItemID 0 and ServOrderID 9 give "SELECT * FROM Photo WHERE ID
            // > 0 AND SNoID = @SNoID AND ServOrderID = @ServOrderID"; with all three set to 0,
            // every photo with a positive ID is returned.
            q = q + " WHERE ID > 0";
            if (SNoID != 0)
                q = q + " AND SNoID = @SNoID";
            if (ServItemID != 0)
                q = q + " AND ServItemID = @ServItemID";
            if (ServOrderID != 0)
                q = q + " AND ServOrderID = @ServOrderID";
            NpgsqlCommand cmd = new NpgsqlCommand(q, Connection);
            // Parameters are added under the same conditions as the clauses above, so each
            // referenced name is bound exactly once.
            if (SNoID != 0) cmd.Parameters.AddWithValue("@SNoID", SNoID);
            if (ServItemID != 0) cmd.Parameters.AddWithValue("@ServItemID", ServItemID);
            if (ServOrderID != 0) cmd.Parameters.AddWithValue("@ServOrderID", ServOrderID);

            Adapter.SelectCommand = cmd;
            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);

            foreach (DataRow r in dataSet.Tables[0].Rows)
            {
                ClassPhoto item = new ClassPhoto();
                item.SN = Photos.Count + 1;
                item.ID = (int)r["ID"];
                // On ClassPhoto the three link columns are plain ints rather than nested objects;
                // a NULL leaves each at its initial value.
                if (!r.IsNull("SNoID"))
                    item.SNoID = (int)r["SNoID"];
                if (!r.IsNull("ServItemID"))
                    item.ServItemID = (int)r["ServItemID"];
                if (!r.IsNull("ServOrderID"))
                    item.ServOrderID = (int)r["ServOrderID"];
                if (!r.IsNull("FilePath"))
                    item.FilePath = (string)r["FilePath"];
                if (!r.IsNull("Note"))
                    item.Note = (string)r["Note"];
                Photos.Add(item);
            }
            return true;
        }


        public override int PhotoAdd(ClassPhoto obj)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO Photo (SNoID, ServItemID, ServOrderID, FilePath, Note) VALUES (@SNoID, @ServItemID, @ServOrderID, @FilePath, @Note)", Connection);

            // Each of the three links becomes NULL for 0, so a photo can carry any mix of SNoID,
            // ServItemID and ServOrderID, or none of them.
            if (obj.SNoID != 0)
                cmd.Parameters.AddWithValue("@SNoID", obj.SNoID);
            else
                cmd.Parameters.AddWithValue("@SNoID", DBNull.Value);
            if (obj.ServItemID != 0)
                cmd.Parameters.AddWithValue("@ServItemID", obj.ServItemID);
            else
                cmd.Parameters.AddWithValue("@ServItemID", DBNull.Value);
            if (obj.ServOrderID != 0)
                cmd.Parameters.AddWithValue("@ServOrderID", obj.ServOrderID);
            else
                cmd.Parameters.AddWithValue("@ServOrderID", DBNull.Value);

            cmd.Parameters.AddWithValue("@FilePath", obj.FilePath);
            cmd.Parameters.AddWithValue("@Note", obj.Note);



            // 0 is returned when the INSERT throws; otherwise the new ID comes from LASTVAL() as
            // in the other Add methods.
            try { cmd.ExecuteNonQuery(); } catch { return 0; }

            // Получим ID (автоприсвоенный параметр типа serial)
            cmd.CommandText = "SELECT LASTVAL()";
            object val = cmd.ExecuteScalar();
            if (val == DBNull.Value) return 0;
            return Convert.ToInt32(val);
        }


        public override bool PhotoEdit(ClassPhoto obj)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("UPDATE Photo SET SNoID = @SNoID, ServItemID = @ServItemID, ServOrderID = @ServOrderID, FilePath = @FilePath, Note = @Note WHERE ID = @ID", Connection);
            // Same NULL mapping as PhotoAdd, so setting a link ID to 0 clears that link on the
            // stored row.
            if (obj.SNoID != 0)
                cmd.Parameters.AddWithValue("@SNoID", obj.SNoID);
            else
                cmd.Parameters.AddWithValue("@SNoID", DBNull.Value);
            if (obj.ServItemID != 0)
                cmd.Parameters.AddWithValue("@ServItemID", obj.ServItemID);
            else
                cmd.Parameters.AddWithValue("@ServItemID", DBNull.Value);
            if (obj.ServOrderID != 0)
                cmd.Parameters.AddWithValue("@ServOrderID", obj.ServOrderID);
            else
                cmd.Parameters.AddWithValue("@ServOrderID", DBNull.Value);

            cmd.Parameters.AddWithValue("@FilePath", obj.FilePath);
            cmd.Parameters.AddWithValue("@Note", obj.Note);
            cmd.Parameters.AddWithValue("@ID", obj.ID);
            try { cmd.ExecuteNonQuery(); } catch { return false; }
            return true;
        }


        public override bool PhotosDelBySN(int SNoID)
        {
            // There is no zero check here. SNoID 0 becomes "WHERE SNoID = 0", and because PhotoAdd
            // stores 0 as NULL and NULL never equals 0 in SQL, such a call matches only rows
            // holding an explicit 0.
            NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM Photo" + " WHERE SNoID = @SNoID", Connection);
            cmd.Parameters.AddWithValue("@SNoID", SNoID);
            try { cmd.ExecuteNonQuery(); } catch { return false; }
            return true;
        }


        public override bool PhotosDelByServItem(int ServItemID)
        {
            // Deletes every photo of one service item, with the same zero rule as PhotosDelBySN;
            // ServiceItemDel calls this before removing the item itself.
            NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM Photo" + " WHERE ServItemID = @ServItemID", Connection);
            cmd.Parameters.AddWithValue("@ServItemID", ServItemID);
            try { cmd.ExecuteNonQuery(); } catch { return false; }
            return true;
        }


        public override bool PhotosDelByServOrder(int ServOrderID)
        {
            // Same pattern keyed on ServOrderID; ServOrderID 0 does not mean "all" here.
            NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM Photo" + " WHERE ServOrderID = @ServOrderID", Connection);
            cmd.Parameters.AddWithValue("@ServOrderID", ServOrderID);
            try { cmd.ExecuteNonQuery(); } catch { return false; }
            return true;
        }

        public override bool PhotosDelAll()
        {
            // No WHERE clause, so this empties the Photo table.
            NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM Photo", Connection);
            try { cmd.ExecuteNonQuery(); } catch { return false; }
            return true;
        }

        public override bool PhotoDel(int ID)
        {
            // Deletes one photo row by key; true is returned even when no row has that ID.
            NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM Photo WHERE ID = @ID", Connection);
            cmd.Parameters.AddWithValue("@ID", ID);
            try { cmd.ExecuteNonQuery(); } catch { return false; }
            return true;
        }

    }
}

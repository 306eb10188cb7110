/*
 * Reads and writes accounts, contacts, service orders, their items and their photos in a MySQL
 * database, as the MySQL side of the shared ClassDB data layer. Every method builds a
 * parameterized MySqlCommand on the shared Connection. Loaders run their query through the shared
 * Adapter into a fresh DataSet and copy each row into a caller-supplied ClassList, numbering
 * entries through SN. Writers send a zero reference ID as NULL and turn any exception from the
 * write into false, or 0 for inserts; inserts return the new row ID read through SELECT
 * @@IDENTITY. On loads and bulk deletes, a zero filter argument means "no filter", and
 * ServiceItemDel removes an item's photos before the item.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace Comp
{
    public partial class ClassDB_MySQL : ClassDB
    {
        #region Account

        /// <summary>
        /// Overwrites every column of the Accounts row whose ID equals obj.ID. It returns false
        /// only when execution throws. The affected-row count is not checked, so an ID that matches
        /// no row still returns true.
        /// </summary>
        public override bool AccountEdit(ClassAccount obj)
        {
            MySqlCommand command = new MySqlCommand("UPDATE Accounts SET OrgID = @OrgID, Name = @Name, INN = @INN, KPP = @KPP, BIC = @BIC, Bank = @Bank, CorrAcc = @CorrAcc, Account = @Account, Note = @Note WHERE ID = @ID", this.Connection);
            // Org.ID is sent as it is, so an account with no organisation stores 0 rather than
            // NULL. The contact and order writers instead map 0 to DBNull.
            command.Parameters.AddWithValue("@OrgID", obj.Org.ID);
            command.Parameters.AddWithValue("@Name", obj.Name);
            command.Parameters.AddWithValue("@INN", obj.INN);
            command.Parameters.AddWithValue("@KPP", obj.KPP);
            command.Parameters.AddWithValue("@BIC", obj.BIC);
            command.Parameters.AddWithValue("@Bank", obj.Bank);
            command.Parameters.AddWithValue("@CorrAcc", obj.CorrAcc);
            command.Parameters.AddWithValue("@Account", obj.Account);
            command.Parameters.AddWithValue("@Note", obj.Note);
            command.Parameters.AddWithValue("@ID", obj.ID);
            // Any exception from the server or the connection, including a closed connection, is
            // caught and reported only as false.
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

        public override bool AccountsDel(int OrgID)
        {
            string SQL = "DELETE FROM Accounts";
            if (OrgID != 0)
            {
                SQL = SQL + " WHERE OrgID = @OrgID";
            }

            MySqlCommand command = new MySqlCommand(SQL, this.Connection);
            // The parameter is added under the same condition that put the placeholder into the
            // SQL text, so the two checks must change together.
            if (OrgID != 0)
            {
                command.Parameters.AddWithValue("@OrgID", OrgID);
            }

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
        /// Deletes one account by its primary key and returns true even when no row had that ID.
        /// </summary>
        public override bool AccountDel(int ID)
        {
            MySqlCommand command = new MySqlCommand("DELETE FROM Accounts WHERE ID = @ID", this.Connection);
            command.Parameters.AddWithValue("@ID", ID);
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
        /// Replaces the contents of Contacts with the rows of the Contacts table, sorted by Name.
        /// OrgID 0 loads every contact, and any other value loads only that organisation's
        /// contacts. The list is cleared before the connection check, so on a closed connection the
        /// caller gets an empty list and false.
        /// </summary>
        public override bool ContactsLoad(int OrgID, ClassList<ClassContact> Contacts)
        {
            Contacts.Clear();
            // Only the load methods test the connection state. The writers simply let a failed
            // command fall into their catch block.
            if (this.Connection.State != ConnectionState.Open)
            {
                return false;
            }

            string SQL = "SELECT * FROM Contacts";
            if (OrgID != 0)
            {
                SQL = SQL + " WHERE OrgID = @OrgID";
            }

            SQL = SQL + " ORDER BY Name";
            MySqlCommand command = new MySqlCommand(SQL, this.Connection);
            if (OrgID != 0)
            {
                command.Parameters.AddWithValue("@OrgID", OrgID);
            }

            // Adapter is shared by all loaders, and its SelectCommand is replaced on every call.
            // Exceptions from Fill are not caught here and reach the caller, with the list already
            // cleared.
            this.Adapter.SelectCommand = command;
            DataSet dataSet = new DataSet();
            this.Adapter.Fill(dataSet);
            // The single SELECT produces one result table, which Fill places at index 0.
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                ClassContact obj = new ClassContact();
                // SN is the 1-based position in the loaded list, not a database column. The first
                // row gets 1 and the third row gets 3.
                obj.SN = Contacts.Count + 1;
                // ID is read without a null check because it is the key. The unboxing cast needs
                // the provider to return the column as Int32.
                obj.ID = (int)row["ID"];
                // A NULL column skips the assignment, so the property keeps whatever value the new
                // ClassContact was constructed with.
                if (!row.IsNull("OrgID"))
                {
                    obj.Org.ID = (int)row["OrgID"];
                }

                if (!row.IsNull("Name"))
                {
                    obj.Name = (string)row["Name"];
                }

                if (!row.IsNull("Email"))
                {
                    obj.Email = (string)row["Email"];
                }

                if (!row.IsNull("Phone"))
                {
                    obj.Phone = (string)row["Phone"];
                }

                if (!row.IsNull("Note"))
                {
                    obj.Note = (string)row["Note"];
                }

                Contacts.Add(obj);
            }

            return true;
        }

        /// <summary>
        /// Inserts a contact and returns its generated ID, or 0 when the insert throws or no
        /// identity comes back. Callers therefore treat 0 as failure.
        /// </summary>
        public override int ContactAdd(ClassContact obj)
        {
            MySqlCommand command = new MySqlCommand("INSERT INTO Contacts (OrgID, Name, Email, Phone, Note) VALUES (@OrgID, @Name, @Email, @Phone, @Note)", this.Connection);
            // Zero is treated as "no organisation" and stored as NULL. When such a row is loaded
            // back, ContactsLoad leaves Org.ID at its constructed value.
            if (obj.Org.ID != 0)
            {
                command.Parameters.AddWithValue("@OrgID", obj.Org.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@OrgID", DBNull.Value);
            }

            command.Parameters.AddWithValue("@Name", obj.Name);
            command.Parameters.AddWithValue("@Email", obj.Email);
            command.Parameters.AddWithValue("@Phone", obj.Phone);
            command.Parameters.AddWithValue("@Note", obj.Note);
            try
            {
                command.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            // The same command, and so the same connection, is reused, so @@IDENTITY reports the
            // value generated by this insert. In MySQL @@IDENTITY is a synonym for
            // LAST_INSERT_ID(), which is kept per connection. The old parameters stay in the
            // collection but the new text does not reference them. This query sits outside the try
            // block, so its exceptions reach the caller.
            command.CommandText = "SELECT @@IDENTITY";
            object scalar = command.ExecuteScalar();
            // If no identity value is available, this yields 0, the same result as a failed
            // insert.
            if (scalar == DBNull.Value)
            {
                return 0;
            }

            // Convert.ToInt32 accepts whichever numeric type the provider boxes the identity in,
            // where a direct (int) cast would need an exact Int32.
            return Convert.ToInt32(scalar);
        }

        /// <summary>
        /// Rewrites every column of the contact with obj.ID, using the same zero-to-NULL rule for
        /// OrgID as ContactAdd. It returns false only when execution throws.
        /// </summary>
        public override bool ContactEdit(ClassContact obj)
        {
            MySqlCommand command = new MySqlCommand("UPDATE Contacts SET OrgID = @OrgID, Name = @Name, Email = @Email, Phone = @Phone, Note = @Note WHERE ID = @ID", this.Connection);
            if (obj.Org.ID != 0)
            {
                command.Parameters.AddWithValue("@OrgID", obj.Org.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@OrgID", DBNull.Value);
            }

            command.Parameters.AddWithValue("@Name", obj.Name);
            command.Parameters.AddWithValue("@Email", obj.Email);
            command.Parameters.AddWithValue("@Phone", obj.Phone);
            command.Parameters.AddWithValue("@Note", obj.Note);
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
        /// Deletes the contacts of one organisation, or every contact when OrgID is 0, with the
        /// same conditional WHERE pattern as AccountsDel.
        /// </summary>
        public override bool ContactsDel(int OrgID)
        {
            string SQL = "DELETE FROM Contacts";
            if (OrgID != 0)
            {
                SQL = SQL + " WHERE OrgID = @OrgID";
            }

            MySqlCommand command = new MySqlCommand(SQL, this.Connection);
            if (OrgID != 0)
            {
                command.Parameters.AddWithValue("@OrgID", OrgID);
            }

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
        /// Deletes a single contact by ID and returns true even when no row matched.
        /// </summary>
        public override bool ContactDel(int ID)
        {
            MySqlCommand command = new MySqlCommand("DELETE FROM Contacts WHERE ID = @ID", this.Connection);
            command.Parameters.AddWithValue("@ID", ID);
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

        #endregion

        #region ServiceOrder — Журнал заявок

        /// <summary>
        /// Loads every service order, with no filter, sorted by DateOrder. The list is cleared
        /// first and stays empty with false when the connection is not open.
        /// </summary>
        public override bool ServiceOrdersLoad(ClassList<ClassServiceOrder> Orders)
        {
            Orders.Clear();
            if (this.Connection.State != System.Data.ConnectionState.Open)
                return false;

            string SQL = "SELECT * FROM ServiceOrders" +
                " ORDER BY DateOrder";

            MySqlCommand command = new MySqlCommand(SQL, this.Connection);
            this.Adapter.SelectCommand = command;
            DataSet dataSet = new DataSet();
            this.Adapter.Fill(dataSet);
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                ClassServiceOrder obj = new ClassServiceOrder();
                // Each order gets its 1-based position in the loaded list, just as the contact
                // loader numbers its rows.
                obj.SN = Orders.Count + 1;
                obj.ID = (int)row["ID"];
                if (!row.IsNull("Num"))
                {
                    obj.Num = (string)row["Num"];
                }

                // Each date is assigned only when its column is not NULL. The nullable DatePlan
                // and DateFact therefore stay without a value for NULL columns, which is what
                // ServiceOrderAdd stores for them.
                if (!row.IsNull("DateOrder"))
                {
                    obj.DateOrder = (DateTime)row["DateOrder"];
                }

                if (!row.IsNull("DatePlan"))
                {
                    obj.DatePlan = (DateTime)row["DatePlan"];
                }

                if (!row.IsNull("DateFact"))
                {
                    obj.DateFact = (DateTime)row["DateFact"];
                }

                // Each reference ID is set on the sub-object that the new order already holds. A
                // NULL column, written for a zero ID by Add and Edit, leaves that sub-object's ID
                // untouched.
                if (!row.IsNull("PartnerID"))
                {
                    obj.Partner.ID = (int)row["PartnerID"];
                }

                if (!row.IsNull("ContactID"))
                {
                    obj.Contact.ID = (int)row["ContactID"];
                }

                if (!row.IsNull("PersonID"))
                {
                    obj.Person.ID = (int)row["PersonID"];
                }

                if (!row.IsNull("StoreID"))
                {
                    obj.Store.ID = (int)row["StoreID"];
                }

                if (!row.IsNull("State"))
                {
                    // The state is stored as a plain integer by ServiceOrderAdd and
                    // ServiceOrderEdit and is cast straight back to the enum here.
                    obj.State = (ClassServiceOrder.eState)row["State"];
                }

                if (!row.IsNull("Note"))
                {
                    obj.Note = (string)row["Note"];
                }

                Orders.Add(obj);
            }

            return true;
        }

        /// <summary>
        /// Inserts an order and returns its new ID, or 0 on failure, in the same way as ContactAdd.
        /// Optional dates and reference IDs become NULL when empty or zero.
        /// </summary>
        public override int ServiceOrderAdd(ClassServiceOrder obj)
        {
            MySqlCommand command = new MySqlCommand("INSERT INTO ServiceOrders (Num, DateOrder, DatePlan, DateFact, PartnerID, ContactID, PersonID, State, Note, StoreID) VALUES (@Num, @DateOrder, @DatePlan, @DateFact, @PartnerID, @ContactID, @PersonID, @State, @Note, @StoreID)", this.Connection);
            command.Parameters.AddWithValue("@Num", obj.Num);
            // DateOrder has no null branch and is always sent as a value.
            command.Parameters.AddWithValue("@DateOrder", obj.DateOrder);
            // When HasValue is false the parameter becomes DBNull, so the column stays NULL and
            // reloads as an empty nullable date.
            if (obj.DatePlan.HasValue)
            {
                command.Parameters.AddWithValue("@DatePlan", obj.DatePlan);
            }
            else
            {
                command.Parameters.AddWithValue("@DatePlan", DBNull.Value);
            }

            if (obj.DateFact.HasValue)
            {
                command.Parameters.AddWithValue("@DateFact", obj.DateFact);
            }
            else
            {
                command.Parameters.AddWithValue("@DateFact", DBNull.Value);
            }

            // Partner, Contact, Person and Store all follow the same rule: ID 0 means "not set"
            // and is written as NULL.
            if (obj.Partner.ID != 0)
            {
                command.Parameters.AddWithValue("@PartnerID", obj.Partner.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@PartnerID", DBNull.Value);
            }

            if (obj.Contact.ID != 0)
            {
                command.Parameters.AddWithValue("@ContactID", obj.Contact.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@ContactID", DBNull.Value);
            }

            if (obj.Person.ID != 0)
            {
                command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@PersonID", DBNull.Value);
            }

            // The enum is sent as its integer value, which ServiceOrdersLoad casts back.
            command.Parameters.AddWithValue("@State", (int)obj.State);
            command.Parameters.AddWithValue("@Note", obj.Note);
            if (obj.Store.ID != 0)
            {
                command.Parameters.AddWithValue("@StoreID", obj.Store.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@StoreID", DBNull.Value);
            }

            try
            {
                command.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            // The identity is read on the same connection right after the insert. As in
            // ContactAdd, exceptions from this query are not caught here.
            command.CommandText = "SELECT @@IDENTITY";
            object scalar = command.ExecuteScalar();
            if (scalar == DBNull.Value)
            {
                return 0;
            }

            return Convert.ToInt32(scalar);
        }

        /// <summary>
        /// Rewrites all columns of the order with obj.ID, using exactly the same value and NULL
        /// mapping as ServiceOrderAdd. A change to one mapping should be made in both methods.
        /// </summary>
        public override bool ServiceOrderEdit(ClassServiceOrder obj)
        {
            MySqlCommand command = new MySqlCommand("UPDATE ServiceOrders SET Num = @Num, DateOrder = @DateOrder, DatePlan = @DatePlan, DateFact = @DateFact, PartnerID = @PartnerID, ContactID = @ContactID, PersonID = @PersonID, State = @State, Note = @Note, StoreID = @StoreID WHERE ID = @ID", this.Connection);
            command.Parameters.AddWithValue("@Num", obj.Num);
            command.Parameters.AddWithValue("@DateOrder", obj.DateOrder);
            if (obj.DatePlan.HasValue)
            {
                command.Parameters.AddWithValue("@DatePlan", obj.DatePlan);
            }
            else
            {
                command.Parameters.AddWithValue("@DatePlan", DBNull.Value);
            }

            if (obj.DateFact.HasValue)
            {
                command.Parameters.AddWithValue("@DateFact", obj.DateFact);
            }
            else
            {
                command.Parameters.AddWithValue("@DateFact", DBNull.Value);
            }

            if (obj.Partner.ID != 0)
            {
                command.Parameters.AddWithValue("@PartnerID", obj.Partner.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@PartnerID", DBNull.Value);
            }

            if (obj.Contact.ID != 0)
            {
                command.Parameters.AddWithValue("@ContactID", obj.Contact.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@ContactID", DBNull.Value);
            }

            if (obj.Person.ID != 0)
            {
                command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@PersonID", DBNull.Value);
            }

            command.Parameters.AddWithValue("@State", (int)obj.State);
            command.Parameters.AddWithValue("@Note", obj.Note);
            if (obj.Store.ID != 0)
            {
                command.Parameters.AddWithValue("@StoreID", obj.Store.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@StoreID", DBNull.Value);
            }

            // The parameters are named, so adding @ID last does not depend on where it appears in
            // the SQL text.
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
        /// Deletes all orders of one partner, or every order when PartnerID is 0. Their service
        /// items and photos are not removed by this method.
        /// </summary>
        public override bool ServiceOrdersDel(int PartnerID)
        {
            string SQL = "DELETE FROM ServiceOrders";
            if (PartnerID != 0)
            {
                SQL = SQL + " WHERE PartnerID = @PartnerID";
            }

            MySqlCommand command = new MySqlCommand(SQL, this.Connection);
            if (PartnerID != 0)
            {
                command.Parameters.AddWithValue("@PartnerID", PartnerID);
            }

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
        /// Deletes one order row by ID. Its items and photos are left in their tables.
        /// </summary>
        public override bool ServiceOrderDel(int ID)
        {
            MySqlCommand command = new MySqlCommand("DELETE FROM ServiceOrders WHERE ID = @ID", this.Connection);
            command.Parameters.AddWithValue("@ID", ID);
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

        #endregion

        #region ServiceOrder — Позиции заявки

        /// <summary>
        /// Loads the items of one order, or of every order when OrderID is 0. There is no ORDER BY,
        /// so the rows come in whatever order the server returns them, and SN follows that order.
        /// </summary>
        public override bool ServiceItemsLoad(int OrderID, ClassList<ClassServiceItem> Items)
        {
            Items.Clear();
            if (this.Connection.State != System.Data.ConnectionState.Open)
                return false;

            string SQL = "SELECT * FROM ServiceItems";
            if (OrderID != 0)
            {
                SQL = SQL + " WHERE ServOrderID = @OrderID";
            }

            MySqlCommand command = new MySqlCommand(SQL, this.Connection);
            if (OrderID != 0)
            {
                command.Parameters.AddWithValue("@OrderID", OrderID);
            }

            this.Adapter.SelectCommand = command;
            DataSet dataSet = new DataSet();
            this.Adapter.Fill(dataSet);
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                ClassServiceItem obj = new ClassServiceItem();
                obj.SN = Items.Count + 1;
                obj.ID = (int)row["ID"];
                // An item whose ServOrderID column is NULL keeps the order ID its new Order object
                // was constructed with.
                if (!row.IsNull("ServOrderID"))
                {
                    obj.Order.ID = (int)row["ServOrderID"];
                }

                if (!row.IsNull("SNoID"))
                {
                    obj.SNo.ID = (int)row["SNoID"];
                }

                if (!row.IsNull("ProductID"))
                {
                    obj.Product.ID = (int)row["ProductID"];
                }

                // The table's Name column maps to ServiceProductName and its SN column maps to
                // ServiceProductSN. The table's SN column is therefore separate from obj.SN, the
                // list position set above.
                if (!row.IsNull("Name"))
                {
                    obj.ServiceProductName = (string)row["Name"];
                }

                if (!row.IsNull("SN"))
                {
                    obj.ServiceProductSN = (string)row["SN"];
                }

                if (!row.IsNull("Qty"))
                {
                    // Qty is unboxed directly as int, so the column must come back as Int32.
                    obj.Qty = (int)row["Qty"];
                }

                if (!row.IsNull("Note"))
                {
                    obj.Note = (string)row["Note"];
                }

                if (!row.IsNull("ComClient"))
                {
                    obj.ComClient = (string)row["ComClient"];
                }

                if (!row.IsNull("ComDiag"))
                {
                    obj.ComDiag = (string)row["ComDiag"];
                }

                if (!row.IsNull("ComGen"))
                {
                    obj.ComGen = (string)row["ComGen"];
                }

                Items.Add(obj);
            }

            return true;
        }

        /// <summary>
        /// Inserts an item and returns its new ID, or 0 on failure. SNo and Product are optional
        /// links stored as NULL when their ID is 0.
        /// </summary>
        public override int ServiceItemAdd(ClassServiceItem obj)
        {
            MySqlCommand command = new MySqlCommand("INSERT INTO ServiceItems (ServOrderID, SNoID, ProductID, Name, SN, Qty, Note, ComClient, ComDiag, ComGen) VALUES (@ServOrderID, @SNoID, @ProductID, @Name, @SN, @Qty, @Note, @ComClient, @ComDiag, @ComGen)", this.Connection);
            // The owning order ID is sent as it is, with no zero-to-NULL mapping, so an item with
            // Order.ID 0 stores 0.
            command.Parameters.AddWithValue("@ServOrderID", obj.Order.ID);
            if (obj.SNo.ID != 0)
            {
                command.Parameters.AddWithValue("@SNoID", obj.SNo.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@SNoID", DBNull.Value);
            }

            if (obj.Product.ID != 0)
            {
                command.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@ProductID", DBNull.Value);
            }

            command.Parameters.AddWithValue("@Name", obj.ServiceProductName);
            command.Parameters.AddWithValue("@SN", obj.ServiceProductSN);
            command.Parameters.AddWithValue("@Qty", obj.Qty);
            command.Parameters.AddWithValue("@Note", obj.Note);
            command.Parameters.AddWithValue("@ComClient", obj.ComClient);
            command.Parameters.AddWithValue("@ComDiag", obj.ComDiag);
            command.Parameters.AddWithValue("@ComGen", obj.ComGen);
            try
            {
                command.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            // As in the other inserts, the generated ID is read back on the same connection.
            command.CommandText = "SELECT @@IDENTITY";
            object scalar = command.ExecuteScalar();
            if (scalar == DBNull.Value)
            {
                return 0;
            }

            return Convert.ToInt32(scalar);
        }

        /// <summary>
        /// Rewrites every column of the item with obj.ID, using the same mapping as ServiceItemAdd,
        /// including the plain ServOrderID.
        /// </summary>
        public override bool ServiceItemEdit(ClassServiceItem obj)
        {
            MySqlCommand command = new MySqlCommand("UPDATE ServiceItems SET ServOrderID = @ServOrderID, SNoID = @SNoID, ProductID = @ProductID, Name = @Name, SN = @SN, Qty = @Qty, Note = @Note, ComClient = @ComClient, ComDiag = @ComDiag, ComGen = @ComGen WHERE ID = @ID", this.Connection);
            command.Parameters.AddWithValue("@ServOrderID", obj.Order.ID);
            if (obj.SNo.ID != 0)
            {
                command.Parameters.AddWithValue("@SNoID", obj.SNo.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@SNoID", DBNull.Value);
            }

            if (obj.Product.ID != 0)
            {
                command.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@ProductID", DBNull.Value);
            }

            command.Parameters.AddWithValue("@Name", obj.ServiceProductName);
            command.Parameters.AddWithValue("@SN", obj.ServiceProductSN);
            command.Parameters.AddWithValue("@Qty", obj.Qty);
            command.Parameters.AddWithValue("@Note", obj.Note);
            command.Parameters.AddWithValue("@ComClient", obj.ComClient);
            command.Parameters.AddWithValue("@ComDiag", obj.ComDiag);
            command.Parameters.AddWithValue("@ComGen", obj.ComGen);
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
        /// Bulk-deletes the items of one order, or every item when OrderID is 0. Unlike
        /// ServiceItemDel, it does not delete the items' photos first.
        /// </summary>
        public override bool ServiceItemsDel(int OrderID)
        {
            string SQL = "DELETE FROM ServiceItems";
            if (OrderID != 0)
            {
                SQL = SQL + " WHERE ServOrderID = @OrderID";
            }

            MySqlCommand command = new MySqlCommand(SQL, this.Connection);
            if (OrderID != 0)
            {
                command.Parameters.AddWithValue("@OrderID", OrderID);
            }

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
        /// Deletes a single item together with every photo linked to it through ServItemID.
        /// </summary>
        public override bool ServiceItemDel(int ID)
        {
            // The photos are deleted first, and the result of that call is ignored. If the item
            // deletion then fails, the photos are already gone while the item remains.
            PhotosDelByServItem(ID);
            MySqlCommand command = new MySqlCommand("DELETE FROM ServiceItems WHERE ID = @ID", this.Connection);
            command.Parameters.AddWithValue("@ID", ID);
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

        #endregion

        #region Фотографии

        /// <summary>
        /// Loads photos that match every non-zero filter at once, combined with AND. With all three
        /// filters at 0, every photo with a positive ID is loaded.
        /// </summary>
        public override bool PhotoLoad(int SNoID, int ServItemID, int ServOrderID, ClassList<ClassPhoto> Photos)
        {
            Photos.Clear();
            if (this.Connection.State != System.Data.ConnectionState.Open)
                return false;

            string SQL = "SELECT * FROM Photo";
            // The always-true "ID > 0" condition lets each optional filter start with AND. For
            // example, PhotoLoad(0, 7, 0, list) produces "SELECT * FROM Photo WHERE ID > 0 AND
            // ServItemID = @ServItemID".
            SQL = SQL + " WHERE ID > 0";
            if (SNoID != 0)
            {
                SQL = SQL + " AND SNoID = @SNoID";
            }

            if (ServItemID != 0)
            {
                SQL = SQL + " AND ServItemID = @ServItemID";
            }

            if (ServOrderID != 0)
            {
                SQL = SQL + " AND ServOrderID = @ServOrderID";
            }

            // Each parameter is added under the same condition that put its placeholder into the
            // SQL text, so the two blocks must stay in step.
            MySqlCommand command = new MySqlCommand(SQL, this.Connection);
            if (SNoID != 0)
            {
                command.Parameters.AddWithValue("@SNoID", SNoID);
            }

            if (ServItemID != 0)
            {
                command.Parameters.AddWithValue("@ServItemID", ServItemID);
            }

            if (ServOrderID != 0)
            {
                command.Parameters.AddWithValue("@ServOrderID", ServOrderID);
            }

            this.Adapter.SelectCommand = command;
            DataSet dataSet = new DataSet();
            this.Adapter.Fill(dataSet);
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                ClassPhoto obj = new ClassPhoto();
                obj.SN = Photos.Count + 1;
                obj.ID = (int)row["ID"];
                // The three link IDs are plain ints on ClassPhoto. A NULL column leaves the value
                // the new object was constructed with.
                if (!row.IsNull("SNoID"))
                {
                    obj.SNoID = (int)row["SNoID"];
                }

                if (!row.IsNull("ServItemID"))
                {
                    obj.ServItemID = (int)row["ServItemID"];
                }

                if (!row.IsNull("ServOrderID"))
                {
                    obj.ServOrderID = (int)row["ServOrderID"];
                }

                if (!row.IsNull("FilePath"))
                {
                    obj.FilePath = (string)row["FilePath"];
                }

                if (!row.IsNull("Note"))
                {
                    obj.Note = (string)row["Note"];
                }

                Photos.Add(obj);
            }

            return true;
        }

        /// <summary>
        /// Inserts a photo record and returns its new ID, or 0 on failure. Each of the three links
        /// becomes NULL when it is 0, so a photo can belong to a serial number, an item, an order
        /// or any combination of them.
        /// </summary>
        public override int PhotoAdd(ClassPhoto obj)
        {
            MySqlCommand command = new MySqlCommand("INSERT INTO Photo (SNoID, ServItemID, ServOrderID, FilePath, Note) VALUES (@SNoID, @ServItemID, @ServOrderID, @FilePath, @Note)", this.Connection);
            if (obj.SNoID != 0)
            {
                command.Parameters.AddWithValue("@SNoID", obj.SNoID);
            }
            else
            {
                command.Parameters.AddWithValue("@SNoID", DBNull.Value);
            }

            if (obj.ServItemID != 0)
            {
                command.Parameters.AddWithValue("@ServItemID", obj.ServItemID);
            }
            else
            {
                command.Parameters.AddWithValue("@ServItemID", DBNull.Value);
            }

            if (obj.ServOrderID != 0)
            {
                command.Parameters.AddWithValue("@ServOrderID", obj.ServOrderID);
            }
            else
            {
                command.Parameters.AddWithValue("@ServOrderID", DBNull.Value);
            }

            command.Parameters.AddWithValue("@FilePath", obj.FilePath);
            command.Parameters.AddWithValue("@Note", obj.Note);
            try
            {
                command.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            // As in the other inserts, the generated ID is read back on the same connection.
            command.CommandText = "SELECT @@IDENTITY";
            object scalar = command.ExecuteScalar();
            if (scalar == DBNull.Value)
            {
                return 0;
            }

            return Convert.ToInt32(scalar);
        }

        /// <summary>
        /// Rewrites all columns of the photo with obj.ID, using the same zero-to-NULL mapping as
        /// PhotoAdd.
        /// </summary>
        public override bool PhotoEdit(ClassPhoto obj)
        {
            MySqlCommand command = new MySqlCommand("UPDATE Photo SET SNoID = @SNoID, ServItemID = @ServItemID, ServOrderID = @ServOrderID, FilePath = @FilePath, Note = @Note WHERE ID = @ID", this.Connection);
            if (obj.SNoID != 0)
            {
                command.Parameters.AddWithValue("@SNoID", obj.SNoID);
            }
            else
            {
                command.Parameters.AddWithValue("@SNoID", DBNull.Value);
            }

            if (obj.ServItemID != 0)
            {
                command.Parameters.AddWithValue("@ServItemID", obj.ServItemID);
            }
            else
            {
                command.Parameters.AddWithValue("@ServItemID", DBNull.Value);
            }

            if (obj.ServOrderID != 0)
            {
                command.Parameters.AddWithValue("@ServOrderID", obj.ServOrderID);
            }
            else
            {
                command.Parameters.AddWithValue("@ServOrderID", DBNull.Value);
            }

            command.Parameters.AddWithValue("@FilePath", obj.FilePath);
            command.Parameters.AddWithValue("@Note", obj.Note);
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
        /// Deletes every photo linked to one serial number. There is no zero shortcut, so 0 matches
        /// only rows that literally store 0, not the NULLs that PhotoAdd writes for 0.
        /// </summary>
        public override bool PhotosDelBySN(int SNoID)
        {
            MySqlCommand command = new MySqlCommand("DELETE FROM Photo" +
                " WHERE SNoID = @SNoID", this.Connection);
            command.Parameters.AddWithValue("@SNoID", SNoID);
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
        /// Removes all photos of one service item, and ServiceItemDel calls it before deleting the
        /// item. Like the other photo deletes, it returns true even when nothing matched.
        /// </summary>
        public override bool PhotosDelByServItem(int ServItemID)
        {
            MySqlCommand command = new MySqlCommand("DELETE FROM Photo" +
                " WHERE ServItemID = @ServItemID", this.Connection);
            command.Parameters.AddWithValue("@ServItemID", ServItemID);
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
        /// Deletes every photo linked to one order by ServOrderID. A ServOrderID of 0 matches only
        /// rows that literally store 0.
        /// </summary>
        public override bool PhotosDelByServOrder(int ServOrderID)
        {
            MySqlCommand command = new MySqlCommand("DELETE FROM Photo" +
                " WHERE ServOrderID = @ServOrderID", this.Connection);
            command.Parameters.AddWithValue("@ServOrderID", ServOrderID);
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
        /// Empties the Photo table unconditionally. It returns false only if the statement throws.
        /// </summary>
        public override bool PhotosDelAll()
        {
            MySqlCommand command = new MySqlCommand("DELETE FROM Photo", this.Connection);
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
        /// Deletes one photo record by ID. Only the database row is removed here; the path in
        /// FilePath is not used.
        /// </summary>
        public override bool PhotoDel(int ID)
        {
            MySqlCommand command = new MySqlCommand("DELETE FROM Photo WHERE ID = @ID", this.Connection);
            command.Parameters.AddWithValue("@ID", ID);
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

        #endregion
    }
}

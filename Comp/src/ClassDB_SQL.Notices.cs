/*
 * Implements, over the shared Connection and Adapter, the load, insert, update and delete
 * operations for five tables: notices, bank accounts, contacts, service orders and service items.
 * Each load method empties the caller's list, returns false when the connection is not open, and
 * fills a fresh DataSet through the shared Adapter. It then turns each row into an object, copying
 * only non-NULL columns and numbering SN from 1 in row order. Each add method runs an INSERT and
 * then reuses the same command with SELECT @@IDENTITY to return the new row ID, or 0 on failure.
 * Edit and delete methods report success as a bool, and a filter ID of 0 on the bulk deletes and
 * loads means the whole table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Comp
{
    public partial class ClassDB_SQL : ClassDB
    {
        /// <summary>
        /// Rebuilds Notices from the whole Notices table, sorted by the integer Event column. It
        /// returns false without querying when the connection is closed. An error inside
        /// Adapter.Fill is not caught here, so it reaches the caller instead of turning into false.
        /// </summary>
        public override bool NoticesLoad(ClassList<ClassNotice> Notices)
        {
            // The list is cleared before the connection check, so a caller always ends up with an
            // empty list on a false result, never stale entries.
            Notices.Clear();

            if (Connection.State != ConnectionState.Open) return false;

            String sCommand = "SELECT * FROM Notices ORDER BY Event";

            SqlCommand Command = new SqlCommand(sCommand, Connection);

            // The shared Adapter is re-pointed at this command on every load, so each load method
            // must set SelectCommand before Fill and must not rely on what another load left
            // there.
            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);

            // Fill puts the single result set in Tables[0]; an empty table simply leaves Notices
            // empty and still returns true.
            foreach (DataRow DR in DS.Tables[0].Rows)
            {
                ClassNotice Notice = new ClassNotice();

                // Because the list was cleared, SN runs 1, 2, 3… in query order: the third row
                // read gets Count 2 + 1 = 3. It is a display position, not the database key.
                Notice.SN = Notices.Count + 1;
                // ID is read without a NULL check and unboxed straight to int, so the column must
                // be a non-NULL int; a bigint or NULL value would throw InvalidCastException here.
                Notice.ID = (int)DR["ID"];
                // Event is stored as its integer value, the same (int)obj.Event that NoticeAdd and
                // NoticeEdit write, and is cast back to the enum.
                Notice.Event = (ClassNotice.enumEvent)DR["Event"];

                // Each optional column is copied only when not NULL, so a NULL leaves the property
                // as the new ClassNotice set it.
                if (!DR.IsNull("Topic")) Notice.Topic = (string)DR["Topic"];
                if (!DR.IsNull("Body")) Notice.Body = (string)DR["Body"];
                // Only the person ID is filled in here; the rest of ToPerson, CcPerson and
                // BccPerson is not looked up by this method.
                if (!DR.IsNull("ToPersonID")) Notice.ToPerson.ID = (int)DR["ToPersonID"];
                if (!DR.IsNull("CcPersonID")) Notice.CcPerson.ID = (int)DR["CcPersonID"];
                if (!DR.IsNull("BccPersonID")) Notice.BccPerson.ID = (int)DR["BccPersonID"];
                if (!DR.IsNull("Path")) Notice.Attachment = (string)DR["Path"];
                // CcList and ToList hold JSON text written by GetJsonFromListCopy and
                // GetJsonFromToList on save, and are parsed back onto the notice through the
                // matching Get…FromJson methods.
                if (!DR.IsNull("CcList")) Notice.GetListFromJsonCopy((string)DR["CcList"]);
                if (!DR.IsNull("ToList")) Notice.GetToListFromJson((string)DR["ToList"]);

                Notices.Add(Notice);
            }

            return true;
        }

        /// <summary>
        /// Inserts one notice and returns its new ID, or 0 when the insert throws or no identity
        /// value comes back. Unlike most methods here, an insert failure is written to ClassLog
        /// before returning 0.
        /// </summary>
        public override int NoticeAdd(ClassNotice obj)
        {
            String sCommand = "INSERT INTO Notices ([Event], [Topic], [Body], [ToPersonID], [CcPersonID], [BccPersonID], [Path], [CcList], [ToList]) VALUES (@Event, @Topic, @Body, @ToPersonID, @CcPersonID, @BccPersonID, @Path, @CcList, @ToList)";

            SqlCommand Command = new SqlCommand(sCommand, Connection);

            Command.Parameters.AddWithValue("@Event", (int)obj.Event);
            // A Topic, Body or Attachment that is null rather than empty is sent as an unset
            // parameter, which SqlClient rejects. The insert then lands in the catch and returns
            // 0.
            Command.Parameters.AddWithValue("@Topic", obj.Topic);
            Command.Parameters.AddWithValue("@Body", obj.Body);

            // A person ID of 0 is stored as NULL rather than 0, which NoticesLoad skips when
            // reading back.
            if (obj.ToPerson.ID != 0) Command.Parameters.AddWithValue("@ToPersonID", obj.ToPerson.ID);
            else Command.Parameters.AddWithValue("@ToPersonID", DBNull.Value);

            if (obj.CcPerson.ID != 0) Command.Parameters.AddWithValue("@CcPersonID", obj.CcPerson.ID);
            else Command.Parameters.AddWithValue("@CcPersonID", DBNull.Value);

            if (obj.BccPerson.ID != 0) Command.Parameters.AddWithValue("@BccPersonID", obj.BccPerson.ID);
            else Command.Parameters.AddWithValue("@BccPersonID", DBNull.Value);

            Command.Parameters.AddWithValue("@Path", obj.Attachment);
            Command.Parameters.AddWithValue("@CcList", obj.GetJsonFromListCopy());
            Command.Parameters.AddWithValue("@ToList", obj.GetJsonFromToList());

            try { Command.ExecuteNonQuery(); }
            catch (Exception err) { ClassLog.WriteEx(err.Message); return 0; }

            // The same command and connection are reused so @@IDENTITY, which is scoped to the
            // session, reads the identity just generated by this INSERT. The leftover parameters
            // are sent along but not referenced.
            Command.CommandText = "SELECT @@IDENTITY";
            // ExecuteScalar sits outside the try, so an error while reading the identity
            // propagates instead of returning 0.
            Object objev = Command.ExecuteScalar();

            // @@IDENTITY is NULL when the session has produced no identity value, and that case is
            // reported as 0 like any other failure.
            if (objev == DBNull.Value) return 0;

            // @@IDENTITY comes back as a decimal, so Convert.ToInt32 is used because a direct
            // (int) unbox would throw. For example, 42M becomes 42.
            return Convert.ToInt32(objev);
        }

        /// <summary>
        /// Overwrites every column of the notice row whose ID is obj.ID, using the same value
        /// mapping as NoticeAdd. It returns false and logs the message only when the UPDATE throws.
        /// </summary>
        public override Boolean NoticeEdit(ClassNotice obj)
        {
            String sCommand = "UPDATE Notices SET [Event] = @Event, [Topic] = @Topic, [Body] = @Body, [ToPersonID] = @ToPersonID, [CcPersonID] = @CcPersonID, [BccPersonID] = @BccPersonID, [Path] = @Path, [CcList] = @CcList, [ToList] = @ToList WHERE [ID] = @ID";

            SqlCommand Command = new SqlCommand(sCommand, Connection);

            Command.Parameters.AddWithValue("@Event", (int)obj.Event);
            Command.Parameters.AddWithValue("@Topic", obj.Topic);
            Command.Parameters.AddWithValue("@Body", obj.Body);

            // The same 0-to-NULL rule as in NoticeAdd keeps edited rows consistent with inserted
            // ones.
            if (obj.ToPerson.ID != 0) Command.Parameters.AddWithValue("@ToPersonID", obj.ToPerson.ID);
            else Command.Parameters.AddWithValue("@ToPersonID", DBNull.Value);
            if (obj.CcPerson.ID != 0) Command.Parameters.AddWithValue("@CcPersonID", obj.CcPerson.ID);
            else Command.Parameters.AddWithValue("@CcPersonID", DBNull.Value);
            if (obj.BccPerson.ID != 0) Command.Parameters.AddWithValue("@BccPersonID", obj.BccPerson.ID);
            else Command.Parameters.AddWithValue("@BccPersonID", DBNull.Value);

            Command.Parameters.AddWithValue("@Path", obj.Attachment);
            Command.Parameters.AddWithValue("@CcList", obj.GetJsonFromListCopy());
            Command.Parameters.AddWithValue("@ToList", obj.GetJsonFromToList());

            // If no row has this ID, the UPDATE affects zero rows and the method still returns
            // true.
            Command.Parameters.AddWithValue("@ID", obj.ID);

            try { Command.ExecuteNonQuery(); }
            catch (Exception err) { ClassLog.WriteEx(err.Message); return false; }

            // Success here means only that no exception was raised, not that a row changed.
            return true;
        }

        /// <summary>
        /// Deletes one notice by ID, and any exception becomes false without being logged. A
        /// missing ID still returns true.
        /// </summary>
        public override bool NoticeDel(int ID)
        {
            String sCommand = "DELETE FROM Notices WHERE [ID] = @ID";

            SqlCommand Command = new SqlCommand(sCommand, Connection);

            Command.Parameters.AddWithValue("@ID", ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        /// <summary>
        /// Removes every row in Notices without any filter, returning false only if the statement
        /// throws.
        /// </summary>
        public override bool NoticesDel()
        {
            String sCommand = "DELETE FROM Notices";

            SqlCommand Command = new SqlCommand(sCommand, Connection);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        public override bool AccountsLoad(int OrgID, ClassList<ClassAccount> Accounts)
        {
            Accounts.Clear();

            if (Connection.State != ConnectionState.Open) return false;

            String sCommand = "SELECT * FROM Accounts";
            // The WHERE clause is appended before ORDER BY so the SQL stays valid in both cases.
            if (OrgID != 0) sCommand += " WHERE OrgID = @OrgID";
            sCommand += " ORDER BY Name";
            SqlCommand Command = new SqlCommand(sCommand, Connection);
            // The parameter is added under the same condition as the clause, so the command never
            // carries a @OrgID parameter the SQL does not use.
            if (OrgID != 0) Command.Parameters.AddWithValue("@OrgID", OrgID);

            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);

            foreach (DataRow DR in DS.Tables[0].Rows)
            {
                ClassAccount Account = new ClassAccount();

                // SN restarts at 1 for every load, numbering accounts in Name order.
                Account.SN = Accounts.Count + 1;
                Account.ID = (int)DR["ID"];
                // Only the organisation ID is set on Account.Org; the organisation itself is not
                // loaded here.
                if (!DR.IsNull("OrgID")) Account.Org.ID = (int)DR["OrgID"];
                if (!DR.IsNull("Name")) Account.Name = (string)DR["Name"];
                if (!DR.IsNull("INN")) Account.INN = (string)DR["INN"];
                if (!DR.IsNull("KPP")) Account.KPP = (string)DR["KPP"];
                if (!DR.IsNull("BIC")) Account.BIC = (string)DR["BIC"];
                if (!DR.IsNull("Bank")) Account.Bank = (string)DR["Bank"];
                if (!DR.IsNull("CorrAcc")) Account.CorrAcc = (string)DR["CorrAcc"];
                if (!DR.IsNull("Account")) Account.Account = (string)DR["Account"];
                if (!DR.IsNull("Note")) Account.Note = (string)DR["Note"];

                Accounts.Add(Account);
            }

            return true;
        }

        public override int AccountAdd(ClassAccount obj)
        {
            String sCommand = "INSERT INTO Accounts ([OrgID], [Name], [INN], [KPP], [BIC], [Bank], [CorrAcc], [Account], [Note]) " +
                "VALUES (@OrgID, @Name, @INN, @KPP, @BIC, @Bank, @CorrAcc, @Account, @Note)";

            SqlCommand Command = new SqlCommand(sCommand, Connection);

            // Unlike ContactAdd, an Org.ID of 0 is written as 0 and not as NULL.
            Command.Parameters.AddWithValue("@OrgID", obj.Org.ID);
            // The string fields go in as given. A null property, as opposed to an empty string,
            // counts as an unsupplied parameter and sends the method to the catch.
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@INN", obj.INN);
            Command.Parameters.AddWithValue("@KPP", obj.KPP);
            Command.Parameters.AddWithValue("@BIC", obj.BIC);
            Command.Parameters.AddWithValue("@Bank", obj.Bank);
            Command.Parameters.AddWithValue("@CorrAcc", obj.CorrAcc);
            Command.Parameters.AddWithValue("@Account", obj.Account);
            Command.Parameters.AddWithValue("@Note", obj.Note);

            try { Command.ExecuteNonQuery(); }
            catch { return 0; }

            // The command object is reused, as in NoticeAdd, so the identity read shares the
            // session of the INSERT.
            Command.CommandText = "SELECT @@IDENTITY";
            Object objev = Command.ExecuteScalar();

            if (objev == DBNull.Value) return 0;

            // The decimal from @@IDENTITY is narrowed to int.
            return Convert.ToInt32(objev);
        }

        /// <summary>
        /// Rewrites all account columns for the row matching obj.ID and returns false only on an
        /// exception. An ID that matches no row still yields true.
        /// </summary>
        public override Boolean AccountEdit(ClassAccount obj)
        {
            String sCommand = "UPDATE Accounts SET [OrgID] = @OrgID, [Name] = @Name, [INN] = @INN, [KPP] = @KPP, [BIC] = @BIC, [Bank] = @Bank, [CorrAcc] = @CorrAcc, [Account] = @Account, [Note] = @Note WHERE [ID] = @ID";

            SqlCommand Command = new SqlCommand(sCommand, Connection);

            // OrgID is passed through unchanged here as well, matching AccountAdd.
            Command.Parameters.AddWithValue("@OrgID", obj.Org.ID);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@INN", obj.INN);
            Command.Parameters.AddWithValue("@KPP", obj.KPP);
            Command.Parameters.AddWithValue("@BIC", obj.BIC);
            Command.Parameters.AddWithValue("@Bank", obj.Bank);
            Command.Parameters.AddWithValue("@CorrAcc", obj.CorrAcc);
            Command.Parameters.AddWithValue("@Account", obj.Account);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            Command.Parameters.AddWithValue("@ID", obj.ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        /// <summary>
        /// Deletes the accounts of one organisation, or all accounts when OrgID is 0, building the
        /// WHERE clause and its parameter under the same condition.
        /// </summary>
        public override bool AccountsDel(int OrgID)
        {
            String sCommand = "DELETE FROM Accounts";
            if (OrgID != 0) sCommand += " WHERE OrgID = @OrgID";
            SqlCommand Command = new SqlCommand(sCommand, Connection);
            if (OrgID != 0) Command.Parameters.AddWithValue("@OrgID", OrgID);
            // The command is enlisted in the class's shared Transaction, so the delete commits or
            // rolls back with it. SqlClient requires this on a connection that has a pending local
            // transaction, or ExecuteNonQuery throws.
            Command.Transaction = Transaction;

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        /// <summary>
        /// Deletes a single account by ID, turning any exception into false.
        /// </summary>
        public override bool AccountDel(int ID)
        {
            String sCommand = "DELETE FROM Accounts WHERE [ID] = @ID";

            SqlCommand Command = new SqlCommand(sCommand, Connection);

            Command.Parameters.AddWithValue("@ID", ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        /// <summary>
        /// Rebuilds Contacts sorted by Name, filtered by OrgID unless it is 0. It follows the same
        /// clear, check, fill and map sequence as AccountsLoad.
        /// </summary>
        public override bool ContactsLoad(int OrgID, ClassList<ClassContact> Contacts)
        {
            Contacts.Clear();

            if (Connection.State != ConnectionState.Open) return false;

            String sCommand = "SELECT * FROM Contacts";
            if (OrgID != 0) sCommand += " WHERE OrgID = @OrgID";
            sCommand += " ORDER BY Name";
            SqlCommand Command = new SqlCommand(sCommand, Connection);
            if (OrgID != 0) Command.Parameters.AddWithValue("@OrgID", OrgID);

            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);

            foreach (DataRow DR in DS.Tables[0].Rows)
            {
                ClassContact Contact = new ClassContact();

                // SN numbers contacts from 1 in Name order for this load.
                Contact.SN = Contacts.Count + 1;
                Contact.ID = (int)DR["ID"];
                // A NULL OrgID, which ContactAdd writes for Org.ID 0, leaves Contact.Org.ID
                // untouched.
                if (!DR.IsNull("OrgID")) Contact.Org.ID = (int)DR["OrgID"];
                if (!DR.IsNull("Name")) Contact.Name = (string)DR["Name"];
                if (!DR.IsNull("Email")) Contact.Email = (string)DR["Email"];
                if (!DR.IsNull("Phone")) Contact.Phone = (string)DR["Phone"];
                if (!DR.IsNull("Note")) Contact.Note = (string)DR["Note"];

                Contacts.Add(Contact);
            }

            return true;
        }

        public override int ContactAdd(ClassContact obj)
        {
            String sCommand = "INSERT INTO Contacts ([OrgID], [Name], [Email], [Phone], [Note]) " +
                "VALUES (@OrgID, @Name, @Email, @Phone, @Note)";

            SqlCommand Command = new SqlCommand(sCommand, Connection);

            // An Org.ID of 0 means the contact belongs to no organisation and is stored as NULL.
            if (obj.Org.ID != 0) Command.Parameters.AddWithValue("@OrgID", obj.Org.ID);
            else Command.Parameters.AddWithValue("@OrgID", DBNull.Value);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Email", obj.Email);
            Command.Parameters.AddWithValue("@Phone", obj.Phone);
            Command.Parameters.AddWithValue("@Note", obj.Note);

            try { Command.ExecuteNonQuery(); }
            catch { return 0; }

            // Switching CommandText on the same command keeps the session, so @@IDENTITY refers to
            // this insert.
            Command.CommandText = "SELECT @@IDENTITY";
            Object objev = Command.ExecuteScalar();

            if (objev == DBNull.Value) return 0;

            return Convert.ToInt32(objev);
        }

        /// <summary>
        /// Updates every column of the contact row with ID obj.ID, applying the same 0-to-NULL
        /// mapping for OrgID as ContactAdd.
        /// </summary>
        public override Boolean ContactEdit(ClassContact obj)
        {
            String sCommand = "UPDATE Contacts SET [OrgID] = @OrgID, [Name] = @Name, [Email] = @Email, [Phone] = @Phone, [Note] = @Note WHERE [ID] = @ID";

            SqlCommand Command = new SqlCommand(sCommand, Connection);

            if (obj.Org.ID != 0) Command.Parameters.AddWithValue("@OrgID", obj.Org.ID);
            else Command.Parameters.AddWithValue("@OrgID", DBNull.Value);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Email", obj.Email);
            Command.Parameters.AddWithValue("@Phone", obj.Phone);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            // @ID is added last, but SqlClient binds parameters by name, so their order does not
            // matter.
            Command.Parameters.AddWithValue("@ID", obj.ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        /// <summary>
        /// Deletes the contacts of one organisation, or every contact when OrgID is 0. The command
        /// joins the shared Transaction, as in AccountsDel.
        /// </summary>
        public override bool ContactsDel(int OrgID)
        {
            String sCommand = "DELETE FROM Contacts";
            if (OrgID != 0) sCommand += " WHERE OrgID = @OrgID";
            SqlCommand Command = new SqlCommand(sCommand, Connection);
            if (OrgID != 0) Command.Parameters.AddWithValue("@OrgID", OrgID);
            Command.Transaction = Transaction;

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        /// <summary>
        /// Deletes one contact by ID and returns false only if the statement throws.
        /// </summary>
        public override bool ContactDel(int ID)
        {
            String sCommand = "DELETE FROM Contacts WHERE [ID] = @ID";

            SqlCommand Command = new SqlCommand(sCommand, Connection);

            Command.Parameters.AddWithValue("@ID", ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        /// <summary>
        /// Rebuilds Orders from the whole ServiceOrders table sorted by DateOrder, numbering SN
        /// from 1 in that order. Query errors from Fill propagate to the caller.
        /// </summary>
        public override bool ServiceOrdersLoad(ClassList<ClassServiceOrder> Orders)
        {
            Orders.Clear();

            if (Connection.State != ConnectionState.Open) return false;

            String sCommand = "SELECT * FROM ServiceOrders" +
                " ORDER BY DateOrder";

            SqlCommand Command = new SqlCommand(sCommand, Connection);

            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);

            foreach (DataRow DR in DS.Tables[0].Rows)
            {
                ClassServiceOrder Order = new ClassServiceOrder();

                Order.SN = Orders.Count + 1;
                Order.ID = (int)DR["ID"];
                if (!DR.IsNull("Num")) Order.Num = (string)DR["Num"];
                // The date columns are unboxed as DateTime. DatePlan and DateFact stay unset when
                // NULL, which matches the HasValue checks used when saving.
                if (!DR.IsNull("DateOrder")) Order.DateOrder = (DateTime)DR["DateOrder"];
                if (!DR.IsNull("DatePlan")) Order.DatePlan = (DateTime)DR["DatePlan"];
                if (!DR.IsNull("DateFact")) Order.DateFact = (DateTime)DR["DateFact"];
                // Partner, Contact, Person and Store receive only their IDs, and a NULL column
                // leaves the ID as the new object set it.
                if (!DR.IsNull("PartnerID")) Order.Partner.ID = (int)DR["PartnerID"];
                if (!DR.IsNull("ContactID")) Order.Contact.ID = (int)DR["ContactID"];
                if (!DR.IsNull("PersonID")) Order.Person.ID = (int)DR["PersonID"];
                if (!DR.IsNull("StoreID")) Order.Store.ID = (int)DR["StoreID"];
                // State is stored as an integer and cast back to the eState enum.
                if (!DR.IsNull("State")) Order.State = (ClassServiceOrder.eState)DR["State"];
                if (!DR.IsNull("Note")) Order.Note = (string)DR["Note"];

                Orders.Add(Order);
            }

            return true;
        }

        public override int ServiceOrderAdd(ClassServiceOrder obj)
        {
            String sCommand = "INSERT INTO ServiceOrders ([Num], [DateOrder], [DatePlan], [DateFact], [PartnerID], [ContactID], [PersonID], [State], [Note], [StoreID]) " +
                "VALUES (@Num, @DateOrder, @DatePlan, @DateFact, @PartnerID, @ContactID, @PersonID, @State, @Note, @StoreID)";

            SqlCommand Command = new SqlCommand(sCommand, Connection);

            Command.Parameters.AddWithValue("@Num", obj.Num);
            // DateOrder is always sent as a value, while the two optional dates below become NULL
            // when they have no value.
            Command.Parameters.AddWithValue("@DateOrder", obj.DateOrder);

            // When DatePlan has a value, the nullable boxes to a plain DateTime, so SqlClient sees
            // a date. Otherwise DBNull is sent explicitly, because passing an empty nullable would
            // box to null and leave the parameter unsupplied.
            if (obj.DatePlan.HasValue) Command.Parameters.AddWithValue("@DatePlan", obj.DatePlan);
            else Command.Parameters.AddWithValue("@DatePlan", DBNull.Value);
            if (obj.DateFact.HasValue) Command.Parameters.AddWithValue("@DateFact", obj.DateFact);
            else Command.Parameters.AddWithValue("@DateFact", DBNull.Value);

            // Each linked ID of 0 means "not set" and is stored as NULL, which ServiceOrdersLoad
            // skips on read.
            if (obj.Partner.ID != 0) Command.Parameters.AddWithValue("@PartnerID", obj.Partner.ID);
            else Command.Parameters.AddWithValue("@PartnerID", DBNull.Value);
            if (obj.Contact.ID != 0) Command.Parameters.AddWithValue("@ContactID", obj.Contact.ID);
            else Command.Parameters.AddWithValue("@ContactID", DBNull.Value);
            if (obj.Person.ID != 0) Command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            else Command.Parameters.AddWithValue("@PersonID", DBNull.Value);

            // The enum is sent as its integer value, matching the cast back in ServiceOrdersLoad.
            Command.Parameters.AddWithValue("@State", (int)obj.State);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            if (obj.Store.ID != 0) Command.Parameters.AddWithValue("@StoreID", obj.Store.ID);
            else Command.Parameters.AddWithValue("@StoreID", DBNull.Value);

            try { Command.ExecuteNonQuery(); }
            catch { return 0; }

            // The identity is read on the same command and session as the INSERT.
            Command.CommandText = "SELECT @@IDENTITY";
            Object objev = Command.ExecuteScalar();

            if (objev == DBNull.Value) return 0;

            return Convert.ToInt32(objev);
        }

        /// <summary>
        /// Overwrites all columns of the service order with ID obj.ID, using the same NULL rules
        /// for dates and linked IDs as ServiceOrderAdd. A missing ID still returns true.
        /// </summary>
        public override Boolean ServiceOrderEdit(ClassServiceOrder obj)
        {
            String sCommand = "UPDATE ServiceOrders SET [Num] = @Num, [DateOrder] = @DateOrder, [DatePlan] = @DatePlan, [DateFact] = @DateFact, [PartnerID] = @PartnerID, [ContactID] = @ContactID, [PersonID] = @PersonID, [State] = @State, [Note] = @Note, [StoreID] = @StoreID WHERE [ID] = @ID";

            SqlCommand Command = new SqlCommand(sCommand, Connection);

            Command.Parameters.AddWithValue("@Num", obj.Num);
            Command.Parameters.AddWithValue("@DateOrder", obj.DateOrder);
            if (obj.DatePlan.HasValue) Command.Parameters.AddWithValue("@DatePlan", obj.DatePlan);
            else Command.Parameters.AddWithValue("@DatePlan", DBNull.Value);
            if (obj.DateFact.HasValue) Command.Parameters.AddWithValue("@DateFact", obj.DateFact);
            else Command.Parameters.AddWithValue("@DateFact", DBNull.Value);

            if (obj.Partner.ID != 0) Command.Parameters.AddWithValue("@PartnerID", obj.Partner.ID);
            else Command.Parameters.AddWithValue("@PartnerID", DBNull.Value);
            if (obj.Contact.ID != 0) Command.Parameters.AddWithValue("@ContactID", obj.Contact.ID);
            else Command.Parameters.AddWithValue("@ContactID", DBNull.Value);
            if (obj.Person.ID != 0) Command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            else Command.Parameters.AddWithValue("@PersonID", DBNull.Value);

            Command.Parameters.AddWithValue("@State", (int)obj.State);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            if (obj.Store.ID != 0) Command.Parameters.AddWithValue("@StoreID", obj.Store.ID);
            else Command.Parameters.AddWithValue("@StoreID", DBNull.Value);

            // @ID feeds only the WHERE clause; the ID column itself is not updated.
            Command.Parameters.AddWithValue("@ID", obj.ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        /// <summary>
        /// Deletes the orders of one partner, or every service order when PartnerID is 0. Unlike
        /// AccountsDel and ContactsDel, this command is not given the shared Transaction, and the
        /// service items of those orders are not touched here.
        /// </summary>
        public override bool ServiceOrdersDel(int PartnerID)
        {
            String sCommand = "DELETE FROM ServiceOrders";
            if (PartnerID != 0) sCommand += " WHERE PartnerID = @PartnerID";
            SqlCommand Command = new SqlCommand(sCommand, Connection);
            if (PartnerID != 0) Command.Parameters.AddWithValue("@PartnerID", PartnerID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        /// <summary>
        /// Deletes one service order by ID, turning any exception into false. Its service items are
        /// not removed by this method.
        /// </summary>
        public override bool ServiceOrderDel(int ID)
        {
            String sCommand = "DELETE FROM ServiceOrders WHERE [ID] = @ID";

            SqlCommand Command = new SqlCommand(sCommand, Connection);

            Command.Parameters.AddWithValue("@ID", ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        /// <summary>
        /// Rebuilds Items with the rows of one service order, or all rows when OrderID is 0. There
        /// is no ORDER BY, so SN follows whatever order the server returns.
        /// </summary>
        public override bool ServiceItemsLoad(int OrderID, ClassList<ClassServiceItem> Items)
        {
            Items.Clear();

            if (Connection.State != ConnectionState.Open) return false;

            String sCommand = "SELECT * FROM ServiceItems";
            // The parameter is named @OrderID although the column is ServOrderID, and the clause
            // and parameter are added under the same condition.
            if (OrderID != 0) sCommand += " WHERE ServOrderID = @OrderID";
            SqlCommand Command = new SqlCommand(sCommand, Connection);
            if (OrderID != 0) Command.Parameters.AddWithValue("@OrderID", OrderID);

            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);

            foreach (DataRow DR in DS.Tables[0].Rows)
            {
                ClassServiceItem Item = new ClassServiceItem();

                Item.SN = Items.Count + 1;
                Item.ID = (int)DR["ID"];
                if (!DR.IsNull("ServOrderID")) Item.Order.ID = (int)DR["ServOrderID"];
                // A NULL SNoID or ProductID, which ServiceItemAdd writes for an ID of 0, leaves
                // that link untouched.
                if (!DR.IsNull("SNoID")) Item.SNo.ID = (int)DR["SNoID"];
                if (!DR.IsNull("ProductID")) Item.Product.ID = (int)DR["ProductID"];
                // The Name and SN columns map to ServiceProductName and ServiceProductSN. The
                // item's own SN property is the list position set above, not this column.
                if (!DR.IsNull("Name")) Item.ServiceProductName = (string)DR["Name"];
                if (!DR.IsNull("SN")) Item.ServiceProductSN = (string)DR["SN"];
                // Qty is unboxed as int, so the column must hold an int when it is not NULL.
                if (!DR.IsNull("Qty")) Item.Qty = (int)DR["Qty"];
                if (!DR.IsNull("Note")) Item.Note = (string)DR["Note"];
                if (!DR.IsNull("ComClient")) Item.ComClient = (string)DR["ComClient"];
                if (!DR.IsNull("ComDiag")) Item.ComDiag = (string)DR["ComDiag"];
                if (!DR.IsNull("ComGen")) Item.ComGen = (string)DR["ComGen"];

                Items.Add(Item);
            }

            return true;
        }

        public override int ServiceItemAdd(ClassServiceItem obj)
        {
            String sCommand = "INSERT INTO ServiceItems ([ServOrderID], [SNoID], [ProductID], [Name], [SN], [Qty], [Note], [ComClient], [ComDiag], [ComGen]) " +
                "VALUES (@ServOrderID, @SNoID, @ProductID, @Name, @SN, @Qty, @Note, @ComClient, @ComDiag, @ComGen)";

            SqlCommand Command = new SqlCommand(sCommand, Connection);

            // ServOrderID is sent as is, even 0, unlike SNoID and ProductID, which become NULL for
            // 0.
            Command.Parameters.AddWithValue("@ServOrderID", obj.Order.ID);
            if (obj.SNo.ID != 0) Command.Parameters.AddWithValue("@SNoID", obj.SNo.ID);
            else Command.Parameters.AddWithValue("@SNoID", DBNull.Value);
            if (obj.Product.ID != 0) Command.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            else Command.Parameters.AddWithValue("@ProductID", DBNull.Value);
            Command.Parameters.AddWithValue("@Name", obj.ServiceProductName);
            Command.Parameters.AddWithValue("@SN", obj.ServiceProductSN);
            // Qty is written directly; no range check is applied here.
            Command.Parameters.AddWithValue("@Qty", obj.Qty);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            Command.Parameters.AddWithValue("@ComClient", obj.ComClient);
            Command.Parameters.AddWithValue("@ComDiag", obj.ComDiag);
            Command.Parameters.AddWithValue("@ComGen", obj.ComGen);

            try { Command.ExecuteNonQuery(); }
            catch { return 0; }

            // The identity value is read on the same session, right after the insert.
            Command.CommandText = "SELECT @@IDENTITY";
            Object objev = Command.ExecuteScalar();

            if (objev == DBNull.Value) return 0;

            return Convert.ToInt32(objev);
        }

        /// <summary>
        /// Overwrites all columns of the service item with ID obj.ID, applying the same mapping as
        /// ServiceItemAdd. It returns false only on an exception.
        /// </summary>
        public override Boolean ServiceItemEdit(ClassServiceItem obj)
        {
            String sCommand = "UPDATE ServiceItems SET [ServOrderID] = @ServOrderID, [SNoID] = @SNoID, [ProductID] = @ProductID, [Name] = @Name, [SN] = @SN, [Qty] = @Qty, [Note] = @Note, [ComClient] = @ComClient, [ComDiag] = @ComDiag, [ComGen] = @ComGen WHERE [ID] = @ID";

            SqlCommand Command = new SqlCommand(sCommand, Connection);

            Command.Parameters.AddWithValue("@ServOrderID", obj.Order.ID);
            if (obj.SNo.ID != 0) Command.Parameters.AddWithValue("@SNoID", obj.SNo.ID);
            else Command.Parameters.AddWithValue("@SNoID", DBNull.Value);
            if (obj.Product.ID != 0) Command.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            else Command.Parameters.AddWithValue("@ProductID", DBNull.Value);
            Command.Parameters.AddWithValue("@Name", obj.ServiceProductName);
            Command.Parameters.AddWithValue("@SN", obj.ServiceProductSN);
            Command.Parameters.AddWithValue("@Qty", obj.Qty);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            Command.Parameters.AddWithValue("@ComClient", obj.ComClient);
            Command.Parameters.AddWithValue("@ComDiag", obj.ComDiag);
            Command.Parameters.AddWithValue("@ComGen", obj.ComGen);
            // The row is matched only by ID, so changing Order.ID moves the item to another
            // service order.
            Command.Parameters.AddWithValue("@ID", obj.ID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        /// <summary>
        /// Deletes the items of one service order, or every service item when OrderID is 0. Unlike
        /// ServiceItemDel, it does not call PhotosDelByServItem first.
        /// </summary>
        public override bool ServiceItemsDel(int OrderID)
        {
            String sCommand = "DELETE FROM ServiceItems";
            if (OrderID != 0) sCommand += " WHERE ServOrderID = @OrderID";
            SqlCommand Command = new SqlCommand(sCommand, Connection);
            if (OrderID != 0) Command.Parameters.AddWithValue("@OrderID", OrderID);

            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        /// <summary>
        /// Removes the photos of a service item and then the item itself, returning false only if
        /// the item delete throws.
        /// </summary>
        public override bool ServiceItemDel(int ID)
        {
            // This runs first and its result is not checked, so photos are gone even if the item
            // delete below then fails.
            PhotosDelByServItem(ID);

            String sCommand = "DELETE FROM ServiceItems WHERE [ID] = @ID";

            SqlCommand Command = new SqlCommand(sCommand, Connection);

            Command.Parameters.AddWithValue("@ID", ID);

            // Any exception here yields false without logging, and a missing ID still returns
            // true.
            try { Command.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }
    }
}

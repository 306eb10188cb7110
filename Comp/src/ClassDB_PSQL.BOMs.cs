/*
 * Maps the PostgreSQL tables Measures, RouteMaps, Holiday, Contract, LinkDocOrder, Bom (with its
 * Complect rows) and Shifts to and from in-memory objects through parameterized Npgsql commands on
 * the shared Connection. Load methods clear the caller's list and return false if the connection
 * is not open. Otherwise they fill a DataSet through the shared Adapter, build one object per row
 * and copy only non-NULL columns, so object defaults stand for NULL. Add methods insert a row,
 * then reuse the same command to run SELECT LASTVAL() and return the new ID, or 0 on failure. Edit
 * and Del methods return false when the statement throws. Across writes, a reference ID of 0 is
 * sent as NULL and enum states travel as their integer values; four commands join the shared
 * Transaction and the rest run on the connection alone.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;
using static Comp.ClassContract;
using static Comp.ClassOrder;

namespace Comp
{
    //Класс для работы с БД
    public partial class ClassDB_PSQL : ClassDB
    {
        /// <summary>
        /// Overwrites the editable columns of the Measures row whose ID equals obj.ID. True only
        /// means the UPDATE ran without throwing: the affected-row count is not checked, so an ID
        /// with no matching row still returns true.
        /// </summary>
        public override bool MeasureEdit(ClassMeasure obj)
        {
            NpgsqlCommand sqlCmd = new NpgsqlCommand("UPDATE Measures SET RefMeasureID = @RefMeasureID, Num = @Num, DT = @DT, PlaceID = @PlaceID " +
                "WHERE ID = @ID", Connection);
            // RefMeasure.ID is written as it is, with no 0-to-NULL mapping, unlike PlaceID below.
            sqlCmd.Parameters.AddWithValue("@RefMeasureID", obj.RefMeasure.ID);
            sqlCmd.Parameters.AddWithValue("@Num", obj.Num);
            if (obj.DT.HasValue)
            {
                // Only the date part is stored: a value at 14:30 is sent as midnight of the same
                // day.
                sqlCmd.Parameters.AddWithValue("@DT", obj.DT.Value.Date);
            }
            else
            {
                sqlCmd.Parameters.AddWithValue("@DT", DBNull.Value);
            }
            // A place ID of 0 marks "no place" and becomes NULL in the column.
            if (obj.Place.ID != 0)
            {
                sqlCmd.Parameters.AddWithValue("@PlaceID", obj.Place.ID);
            }
            else
            {
                sqlCmd.Parameters.AddWithValue("@PlaceID", DBNull.Value);
            }
            sqlCmd.Parameters.AddWithValue("@ID", obj.ID);
            // Any exception from the database is swallowed and reported to the caller as false.
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes by primary key and returns true whenever the statement runs, even if no row had
        /// that ID.
        /// </summary>
        public override bool MeasureDel(int ID)
        {
            NpgsqlCommand sqlCmd = new NpgsqlCommand("DELETE FROM Measures WHERE ID = @ID", Connection);
            sqlCmd.Parameters.AddWithValue("@ID", ID);
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Rebuilds Items from the whole RouteMaps table ordered by Num. The list is cleared before
        /// the connection check, so on a closed connection the caller gets an empty list together
        /// with false.
        /// </summary>
        public override bool RouteMapsLoad(ClassList<ClassRouteMap> Items)
        {
            Items.Clear();
            //Проверяем подключение к БД
            if (Connection.State != ConnectionState.Open)
                return false;
            //Sql запрос
            NpgsqlCommand sqlCmd = new NpgsqlCommand("SELECT * FROM RouteMaps ORDER BY Num", Connection);
            // Adapter is shared by all load methods, and each one replaces its SelectCommand
            // before filling, so the adapter always carries the most recent query.
            Adapter.SelectCommand = sqlCmd;
            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);
            // Each nullable column is copied only when it is not NULL, so a NULL leaves the
            // ClassRouteMap default in place instead of throwing on the cast.
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                ClassRouteMap Item = new ClassRouteMap();
                Item.ID = (int)row["ID"];
                if (!row.IsNull("ProductID"))
                    Item.Product.ID = (int)row["ProductID"];
                if (!row.IsNull("Num"))
                    Item.Num = (string)row["Num"];
                if (!row.IsNull("Version"))
                    Item.Version = (string)row["Version"];
                if (!row.IsNull("DateSign"))
                    Item.DateSigned = (DateTime)row["DateSign"];
                if (!row.IsNull("DateApprove"))
                    Item.DateApproved = (DateTime)row["DateApprove"];
                if (!row.IsNull("Repair"))
                    Item.Repair = (bool)row["Repair"];
                // The column holds the integer value of ClassRouteMap.eState, matching the (int)
                // cast used when writing it.
                if (!row.IsNull("State"))
                    Item.State = (ClassRouteMap.eState)row["State"];
                if (!row.IsNull("RepairInfo"))
                    Item.RepairInfo = (string)row["RepairInfo"];
                if (!row.IsNull("Note"))
                    Item.Note = (string)row["Note"];
                if (!row.IsNull("SignUserID"))
                    Item.UserSigned.ID = (int)row["SignUserID"];
                if (!row.IsNull("AppUserID"))
                    Item.UserApproved.ID = (int)row["AppUserID"];
                // SN is the 1-based position in load order: the third row read gets SN 3.
                Item.SN = Items.Count + 1;
                Items.Add(Item);
            }
            return true;
        }
        /// <summary>
        /// Inserts a route map and returns its new ID, or 0 if the INSERT throws or LASTVAL yields
        /// NULL. obj.ID is left unchanged, so the caller must store the returned value itself.
        /// </summary>
        public override int RouteMapAdd(ClassRouteMap obj)
        {
            //Sql запрос
            NpgsqlCommand sqlCmd = new NpgsqlCommand("INSERT INTO RouteMaps (ProductID, Num, Version, DateSign, DateApprove, " +
                "SignUserID, AppUserID, State, Repair, RepairInfo, Note) VALUES " +
                "(@ProductID, @Num, @Version, @DateSign, @DateApprove, @SignUserID, @AppUserID, @State, @Repair, @RepairInfo, @Note)", Connection);
            // Unlike RouteMapEdit, this insert takes part in the shared Transaction, so it commits
            // or rolls back with the rest of that transaction.
            sqlCmd.Transaction = Transaction;
            // Product, signing user and approving user all use 0 for "not set", which is stored as
            // NULL.
            if (obj.Product.ID != 0)
            {
                sqlCmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            }
            else
            {
                sqlCmd.Parameters.AddWithValue("@ProductID", DBNull.Value);
            }
            sqlCmd.Parameters.AddWithValue("@Num", obj.Num);
            sqlCmd.Parameters.AddWithValue("@Version", obj.Version);
            // Dates are cut to the day before storage, the same as in RouteMapEdit.
            if (obj.DateSigned.HasValue)
            {
                sqlCmd.Parameters.AddWithValue("@DateSign", obj.DateSigned.Value.Date);
            }
            else
            {
                sqlCmd.Parameters.AddWithValue("@DateSign", DBNull.Value);
            }
            if (obj.DateApproved.HasValue)
            {
                sqlCmd.Parameters.AddWithValue("@DateApprove", obj.DateApproved.Value.Date);
            }
            else
            {
                sqlCmd.Parameters.AddWithValue("@DateApprove", DBNull.Value);
            }
            if (obj.UserSigned.ID != 0)
            {
                sqlCmd.Parameters.AddWithValue("@SignUserID", obj.UserSigned.ID);
            }
            else
            {
                sqlCmd.Parameters.AddWithValue("@SignUserID", DBNull.Value);
            }
            if (obj.UserApproved.ID != 0)
            {
                sqlCmd.Parameters.AddWithValue("@AppUserID", obj.UserApproved.ID);
            }
            else
            {
                sqlCmd.Parameters.AddWithValue("@AppUserID", DBNull.Value);
            }
            // The enum goes to the database as its integer value, which RouteMapsLoad casts back.
            sqlCmd.Parameters.AddWithValue("@State", (int)obj.State);
            sqlCmd.Parameters.AddWithValue("@Repair", obj.Repair);
            sqlCmd.Parameters.AddWithValue("@RepairInfo", obj.RepairInfo);
            sqlCmd.Parameters.AddWithValue("@Note", obj.Note);
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }
            // The same command object is reused, so LASTVAL runs on the same connection and
            // transaction. It returns the last sequence value drawn in this session, which is the
            // serial ID just generated by the INSERT.
            sqlCmd.CommandText = "SELECT LASTVAL()";
            object result = sqlCmd.ExecuteScalar();
            if (result == DBNull.Value)
                return 0;
            return Convert.ToInt32(result);
        }
        /// <summary>
        /// Writes every column of the route map identified by obj.ID, with the same NULL rules as
        /// RouteMapAdd. It returns false only if the UPDATE throws.
        /// </summary>
        public override bool RouteMapEdit(ClassRouteMap obj)
        {
            //Sql запрос
            NpgsqlCommand sqlCmd = new NpgsqlCommand("UPDATE RouteMaps SET ProductID = @ProductID, Num = @Num, Version = @Version, " +
                "DateSign = @DateSign, DateApprove = @DateApprove, SignUserID = @SignUserID, AppUserID = @AppUserID, State = @State, Repair = @Repair, " +
                "RepairInfo = @RepairInfo, Note = @Note WHERE ID = @ID", Connection);
            if (obj.Product.ID != 0)
            {
                sqlCmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            }
            else
            {
                sqlCmd.Parameters.AddWithValue("@ProductID", DBNull.Value);
            }
            sqlCmd.Parameters.AddWithValue("@Num", obj.Num);
            sqlCmd.Parameters.AddWithValue("@Version", obj.Version);
            if (obj.DateSigned.HasValue)
            {
                sqlCmd.Parameters.AddWithValue("@DateSign", obj.DateSigned.Value.Date);
            }
            else
            {
                sqlCmd.Parameters.AddWithValue("@DateSign", DBNull.Value);
            }
            if (obj.DateApproved.HasValue)
            {
                sqlCmd.Parameters.AddWithValue("@DateApprove", obj.DateApproved.Value.Date);
            }
            else
            {
                sqlCmd.Parameters.AddWithValue("@DateApprove", DBNull.Value);
            }
            if (obj.UserSigned.ID != 0)
            {
                sqlCmd.Parameters.AddWithValue("@SignUserID", obj.UserSigned.ID);
            }
            else
            {
                sqlCmd.Parameters.AddWithValue("@SignUserID", DBNull.Value);
            }
            if (obj.UserApproved.ID != 0)
            {
                sqlCmd.Parameters.AddWithValue("@AppUserID", obj.UserApproved.ID);
            }
            else
            {
                sqlCmd.Parameters.AddWithValue("@AppUserID", DBNull.Value);
            }
            sqlCmd.Parameters.AddWithValue("@State", (int)obj.State);
            sqlCmd.Parameters.AddWithValue("@Repair", obj.Repair);
            sqlCmd.Parameters.AddWithValue("@RepairInfo", obj.RepairInfo);
            sqlCmd.Parameters.AddWithValue("@Note", obj.Note);
            // @ID only selects the row to change; the ID column itself is not in the SET list.
            sqlCmd.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Removes a single route map by ID; a missing ID still yields true.
        /// </summary>
        public override bool RouteMapDel(int ID)
        {
            //Sql запрос
            NpgsqlCommand sqlCmd = new NpgsqlCommand("DELETE FROM RouteMaps WHERE ID = @ID", Connection);
            sqlCmd.Parameters.AddWithValue("@ID", ID);
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Empties the RouteMaps table in one statement; true means the statement ran.
        /// </summary>
        public override bool RouteMapsDel()
        {
            //Sql запрос
            NpgsqlCommand sqlCmd = new NpgsqlCommand("DELETE FROM RouteMaps", Connection);
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Loads all holiday dates in ascending order into a plain List. Unlike the other loaders
        /// it sets no SN.
        /// </summary>
        public override bool HolidaysLoad(List<ClassHoliday> Items)
        {
            Items.Clear();
            //Проверяем подключение к БД
            if (Connection.State != ConnectionState.Open)
                return false;
            //Sql запрос
            NpgsqlCommand sqlCmd = new NpgsqlCommand("SELECT * FROM Holiday ORDER BY Data", Connection);
            Adapter.SelectCommand = sqlCmd;
            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                ClassHoliday Item = new ClassHoliday();
                // ID and Data are read without a NULL check, so a NULL in either column makes the
                // cast throw.
                Item.ID = (int)row["ID"];
                Item.Data = (DateTime)row["Data"];
                Items.Add(Item);
            }
            return true;
        }
        /// <summary>
        /// Inserts one date within the shared Transaction and returns the new ID, or 0 on failure.
        /// The full DateTime is sent without cutting it to the day, and obj.ID is not updated.
        /// </summary>
        public override int HolidayAdd(ClassHoliday obj)
        {
            //Sql запрос
            NpgsqlCommand sqlCmd = new NpgsqlCommand("INSERT INTO Holiday (Data) VALUES (@Data)", Connection);
            sqlCmd.Transaction = Transaction;
            sqlCmd.Parameters.AddWithValue("@Data", obj.Data);
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }
            sqlCmd.CommandText = "SELECT LASTVAL()";
            object result = sqlCmd.ExecuteScalar();
            if (result == DBNull.Value)
                return 0;
            return Convert.ToInt32(result);
        }
        /// <summary>
        /// Deletes one holiday by ID, outside the shared Transaction; a missing ID still returns
        /// true.
        /// </summary>
        public override bool HolidayDel(int ID)
        {
            //Sql запрос
            NpgsqlCommand sqlCmd = new NpgsqlCommand("DELETE FROM Holiday WHERE ID = @ID", Connection);
            sqlCmd.Parameters.AddWithValue("@ID", ID);
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Removes every holiday row in a single statement.
        /// </summary>
        public override bool HolidaysDel()
        {
            //Sql запрос
            NpgsqlCommand sqlCmd = new NpgsqlCommand("DELETE FROM Holiday", Connection);
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Loads contracts, optionally only those whose State equals the given value; 0 means no
        /// filter. Each contract also gets its partner's name from Providers.
        /// </summary>
        public override bool ContractsLoad(int State, ClassList<ClassContract> Contracts)
        {
            Contracts.Clear();
            //Проверяем подключение к БД
            if (Connection.State != ConnectionState.Open)
                return false;
            //Sql запрос
            String sqlString = "SELECT Contract.*, Providers.Name AS p_name " +
                "FROM Contract LEFT JOIN Providers ON (Contract.PartnerID = Providers.ID)";
            // The fixed condition ID > 0 lets optional filters always be appended with AND, and it
            // leaves out any row with ID 0 or below. With State 2 the text becomes "... WHERE
            // Contract.ID > 0 AND Contract.State = @State ORDER BY Contract.Data, Contract.Num".
            sqlString += " WHERE Contract.ID > 0";
            if (State != 0)
            {
                sqlString += " AND Contract.State = @State";
            }
            sqlString += " ORDER BY Contract.Data, Contract.Num";
            NpgsqlCommand sqlCmd = new NpgsqlCommand(sqlString, Connection);
            // The parameter is added under the same condition as the SQL text, so the placeholder
            // and its value always appear together.
            if (State != 0)
            {
                sqlCmd.Parameters.AddWithValue("@State", State);
            }
            Adapter.SelectCommand = sqlCmd;
            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                ClassContract Contract = new ClassContract();
                Contract.SN = Contracts.Count + 1;
                Contract.ID = (int)row["ID"];
                // Num is read without a NULL check, so this column must be filled for every
                // contract.
                Contract.Num = (string)row["Num"];
                if (!row.IsNull("Data"))
                    Contract.Data = (DateTime)row["Data"];
                if (!row.IsNull("DataEnd"))
                    Contract.DataEnd = (DateTime)row["DataEnd"];
                if (!row.IsNull("PartnerID"))
                    Contract.Partner.ID = (int)row["PartnerID"];
                // The LEFT JOIN keeps contracts without a matching provider; for them p_name is
                // NULL and Partner.Name keeps its default.
                if (!row.IsNull("p_name"))
                    Contract.Partner.Name = (string)row["p_name"];
                if (!row.IsNull("State"))
                    Contract.State = (ClassContract.eState)row["State"];
                if (!row.IsNull("Note"))
                    Contract.Note = (string)row["Note"];
                if (!row.IsNull("Account"))
                    Contract.Account = (string)row["Account"];
                if (!row.IsNull("Path"))
                    Contract.Path = (string)row["Path"];
                Contracts.Add(Contract);
            }
            return true;
        }
        /// <summary>
        /// Inserts a contract, stores the new ID in obj.ID and also returns it. A result of 0 means
        /// the insert failed or no ID came back, and in that case obj.ID is not touched.
        /// </summary>
        public override int ContractAdd(ClassContract obj)
        {
            //Sql запрос
            NpgsqlCommand sqlCmd = new NpgsqlCommand("INSERT INTO Contract (Num, Data, DataEnd, PartnerID, State, Note, Account, \"Path\") " +
                "VALUES (@Num, @Data, @DataEnd, @PartnerID, @State, @Note, @Account, @Path)", Connection);
            sqlCmd.Parameters.AddWithValue("@Num", obj.Num);
            // Data and DataEnd are bound with their time part, unlike the route-map dates, which
            // are cut to the day.
            sqlCmd.Parameters.AddWithValue("@Data", obj.Data);
            if (obj.DataEnd.HasValue)
            {
                sqlCmd.Parameters.AddWithValue("@DataEnd", obj.DataEnd);
            }
            else
            {
                sqlCmd.Parameters.AddWithValue("@DataEnd", DBNull.Value);
            }
            if (obj.Partner.ID != 0)
            {
                sqlCmd.Parameters.AddWithValue("@PartnerID", obj.Partner.ID);
            }
            else
            {
                sqlCmd.Parameters.AddWithValue("@PartnerID", DBNull.Value);
            }
            sqlCmd.Parameters.AddWithValue("@State", (int)obj.State);
            sqlCmd.Parameters.AddWithValue("@Note", obj.Note);
            sqlCmd.Parameters.AddWithValue("@Account", obj.Account);
            sqlCmd.Parameters.AddWithValue("@Path", obj.Path);
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }
            sqlCmd.CommandText = "SELECT LASTVAL()";
            object result = sqlCmd.ExecuteScalar();
            if (result == DBNull.Value)
                return 0;
            int id = Convert.ToInt32(result);
            if (id != 0)
            {
                obj.ID = id;
            }
            return id;
        }
        /// <summary>
        /// Rewrites all columns of the contract with ID obj.ID. A missing end date and a partner ID
        /// of 0 are sent as NULL, as in ContractAdd.
        /// </summary>
        public override bool ContractEdit(ClassContract obj)
        {
            //Sql запрос
            NpgsqlCommand sqlCmd = new NpgsqlCommand("UPDATE Contract SET Num = @Num, Data = @Data, DataEnd = @DataEnd, PartnerID = @PartnerID, State = @State, " +
                "Note = @Note, Account = @Account, \"Path\" = @Path " +
                "WHERE ID = @ID", Connection);
            sqlCmd.Parameters.AddWithValue("@Num", obj.Num);
            sqlCmd.Parameters.AddWithValue("@Data", obj.Data);
            if (obj.DataEnd.HasValue)
            {
                sqlCmd.Parameters.AddWithValue("@DataEnd", obj.DataEnd);
            }
            else
            {
                sqlCmd.Parameters.AddWithValue("@DataEnd", DBNull.Value);
            }
            if (obj.Partner.ID != 0)
            {
                sqlCmd.Parameters.AddWithValue("@PartnerID", obj.Partner.ID);
            }
            else
            {
                sqlCmd.Parameters.AddWithValue("@PartnerID", DBNull.Value);
            }
            sqlCmd.Parameters.AddWithValue("@State", (int)obj.State);
            sqlCmd.Parameters.AddWithValue("@Note", obj.Note);
            sqlCmd.Parameters.AddWithValue("@Account", obj.Account);
            sqlCmd.Parameters.AddWithValue("@Path", obj.Path);
            sqlCmd.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes a single contract by ID; the result does not show whether a row existed.
        /// </summary>
        public override bool ContractDel(int ID)
        {
            //Sql запрос
            NpgsqlCommand sqlCmd = new NpgsqlCommand("DELETE FROM Contract WHERE ID = @ID", Connection);
            sqlCmd.Parameters.AddWithValue("@ID", ID);
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Empties the Contract table in one statement.
        /// </summary>
        public override bool ContractsDel()
        {
            //Sql запрос
            NpgsqlCommand sqlCmd = new NpgsqlCommand("DELETE FROM Contract", Connection);
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        public override bool LinkDocOrdersLoad(int DocID, int CustOrderID, List<ClassLinkDocOrder> lst)
        {
            lst.Clear();
            //Проверяем подключение к БД
            if (Connection.State != ConnectionState.Open)
                return false;
            //Sql запрос
            String sqlString = "SELECT LinkDocOrder.*, CustomerOrder.Number FROM LinkDocOrder LEFT JOIN CustomerOrder ON LinkDocOrder.CustOrderID = CustomerOrder.ID " +
                "WHERE LinkDocOrder.ID > 0";
            if (DocID > 0)
            {
                sqlString += " AND DocID = @DocID";
            }
            if (CustOrderID > 0)
            {
                sqlString += " AND CustOrderID = @CustOrderID";
            }
            // Ordering by link ID gives the same order on every load for unchanged data.
            sqlString += " ORDER BY LinkDocOrder.ID";
            NpgsqlCommand sqlCmd = new NpgsqlCommand(sqlString, Connection);
            if (DocID > 0)
            {
                sqlCmd.Parameters.AddWithValue("@DocID", DocID);
            }
            if (CustOrderID > 0)
            {
                sqlCmd.Parameters.AddWithValue("@CustOrderID", CustOrderID);
            }
            Adapter.SelectCommand = sqlCmd;
            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                ClassLinkDocOrder Item = new ClassLinkDocOrder();
                Item.SN = lst.Count + 1;
                Item.ID = (int)row["ID"];
                // DocID and CustOrderID are cast without NULL checks, so both columns must be
                // filled.
                Item.Doc.ID = (int)row["DocID"];
                Item.CustOrder.ID = (int)row["CustOrderID"];
                if (!row.IsNull("Number"))
                    Item.CustOrder.Number = (string)row["Number"];
                lst.Add(Item);
            }
            return true;
        }
        /// <summary>
        /// Inserts a link and returns its new ID without writing it into obj; 0 signals failure.
        /// </summary>
        public override int LinkDocOrderAdd(ClassLinkDocOrder obj)
        {
            //Sql запрос
            NpgsqlCommand sqlCmd = new NpgsqlCommand("INSERT INTO LinkDocOrder (DocID, CustOrderID) VALUES (@DocID, @CustOrderID)", Connection);
            sqlCmd.Parameters.AddWithValue("@DocID", obj.Doc.ID);
            sqlCmd.Parameters.AddWithValue("@CustOrderID", obj.CustOrder.ID);
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }
            sqlCmd.CommandText = "SELECT LASTVAL()";
            object result = sqlCmd.ExecuteScalar();
            if (result == DBNull.Value)
                return 0;
            return Convert.ToInt32(result);
        }
        /// <summary>
        /// Points the link obj.ID at the given document and customer order; both IDs are written as
        /// they are, with no NULL mapping.
        /// </summary>
        public override bool LinkDocOrderEdit(ClassLinkDocOrder obj)
        {
            //Sql запрос
            NpgsqlCommand sqlCmd = new NpgsqlCommand("UPDATE LinkDocOrder SET DocID = @DocID, CustOrderID = @CustOrderID WHERE ID = @ID", Connection);
            sqlCmd.Parameters.AddWithValue("@DocID", obj.Doc.ID);
            sqlCmd.Parameters.AddWithValue("@CustOrderID", obj.CustOrder.ID);
            sqlCmd.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes one link by its own ID.
        /// </summary>
        public override bool LinkDocOrderDel(int ID)
        {
            //Sql запрос
            NpgsqlCommand sqlCmd = new NpgsqlCommand("DELETE FROM LinkDocOrder WHERE ID = @ID", Connection);
            sqlCmd.Parameters.AddWithValue("@ID", ID);
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Removes every link of one document. Of the link deletes, only this one runs within the
        /// shared Transaction, so it can be rolled back together with other work on that
        /// transaction.
        /// </summary>
        public override bool LinkDocOrderDelByDoc(int DocID)
        {
            //Sql запрос
            NpgsqlCommand sqlCmd = new NpgsqlCommand("DELETE FROM LinkDocOrder WHERE DocID = @DocID", Connection);
            sqlCmd.Transaction = Transaction;
            sqlCmd.Parameters.AddWithValue("@DocID", DocID);
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Removes every link of one customer order, outside the shared Transaction.
        /// </summary>
        public override bool LinkDocOrderDelByCust(int CustOrderID)
        {
            //Sql запрос
            NpgsqlCommand sqlCmd = new NpgsqlCommand("DELETE FROM LinkDocOrder WHERE CustOrderID = @CustOrderID", Connection);
            sqlCmd.Parameters.AddWithValue("@CustOrderID", CustOrderID);
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Empties the LinkDocOrder table.
        /// </summary>
        public override bool LinkDocOrderDelAll()
        {
            //Sql запрос
            NpgsqlCommand sqlCmd = new NpgsqlCommand("DELETE FROM LinkDocOrder", Connection);
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Loads BOM headers ordered by modification number, for one product when ProductID is
        /// non-zero or for all products when it is 0. Product is joined in for its name and
        /// description.
        /// </summary>
        public override bool BOMsLoad(int ProductID, ClassList<ClassBomInfo> BOMs)
        {
            BOMs.Clear();
            //Проверяем подключение к БД
            if (Connection.State != ConnectionState.Open)
                return false;
            //Sql запрос
            String sqlString = "SELECT Bom.*, Product.Name AS p_name, Product.Description " +
                "FROM Bom LEFT JOIN Product ON (Bom.ProductID = Product.ID)";
            sqlString += " WHERE Bom.ID > 0";
            if (ProductID != 0)
            {
                sqlString += " AND Bom.ProductID = @ProductID";
            }
            sqlString += " ORDER BY Bom.Mod";
            NpgsqlCommand sqlCmd = new NpgsqlCommand(sqlString, Connection);
            // This load runs within the shared Transaction, so it sees rows that commands on that
            // transaction have written but not yet committed.
            sqlCmd.Transaction = Transaction;
            if (ProductID != 0)
            {
                sqlCmd.Parameters.AddWithValue("@ProductID", ProductID);
            }
            Adapter.SelectCommand = sqlCmd;
            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                ClassBomInfo Bom = new ClassBomInfo();
                Bom.SN = BOMs.Count + 1;
                Bom.ID = (int)row["ID"];
                // ProductID is read without a NULL check, so every Bom row is expected to name a
                // product.
                Bom.Product.ID = (int)row["ProductID"];
                if (!row.IsNull("Mod"))
                    Bom.Modification = (int)row["Mod"];
                if (!row.IsNull("Data"))
                    Bom.Data = (DateTime)row["Data"];
                if (!row.IsNull("p_name"))
                    Bom.Product.Name = (string)row["p_name"];
                if (!row.IsNull("Description"))
                    Bom.Product.Description = (string)row["Description"];
                if (!row.IsNull("UserID"))
                    Bom.User.ID = (int)row["UserID"];
                // The column holds the integer value of ClassBomInfo.eState, as written by BOMAdd
                // and BOMEdit.
                if (!row.IsNull("State"))
                    Bom.State = (ClassBomInfo.eState)row["State"];
                if (!row.IsNull("Note"))
                    Bom.Note = (string)row["Note"];
                BOMs.Add(Bom);
            }
            return true;
        }
        /// <summary>
        /// Inserts a BOM header and returns its new ID, or 0 on failure. Unlike ContractAdd it
        /// leaves obj.ID unchanged, and Product.ID is written even when it is 0, with no NULL
        /// mapping.
        /// </summary>
        public override int BOMAdd(ClassBomInfo obj)
        {
            //Sql запрос
            NpgsqlCommand sqlCmd = new NpgsqlCommand("INSERT INTO Bom (ProductID, Mod, Data, UserID, State, Note) " +
                "VALUES (@ProductID, @Mod, @Data, @UserID, @State, @Note)", Connection);
            sqlCmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            sqlCmd.Parameters.AddWithValue("@Mod", obj.Modification);
            if (obj.Data.HasValue)
            {
                sqlCmd.Parameters.AddWithValue("@Data", obj.Data);
            }
            else
            {
                sqlCmd.Parameters.AddWithValue("@Data", DBNull.Value);
            }
            if (obj.User.ID != 0)
            {
                sqlCmd.Parameters.AddWithValue("@UserID", obj.User.ID);
            }
            else
            {
                sqlCmd.Parameters.AddWithValue("@UserID", DBNull.Value);
            }
            sqlCmd.Parameters.AddWithValue("@State", (int)obj.State);
            sqlCmd.Parameters.AddWithValue("@Note", obj.Note);
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }
            sqlCmd.CommandText = "SELECT LASTVAL()";
            object result = sqlCmd.ExecuteScalar();
            if (result == DBNull.Value)
                return 0;
            return Convert.ToInt32(result);
        }
        /// <summary>
        /// Updates the modification, date, user, note and state of the BOM with ID obj.ID.
        /// ProductID is not in the SET list, so an edit never moves a BOM to another product.
        /// </summary>
        public override bool BOMEdit(ClassBomInfo obj)
        {
            //Sql запрос
            NpgsqlCommand sqlCmd = new NpgsqlCommand("UPDATE Bom SET Mod = @Mod, Data = @Data, UserID = @UserID, Note = @Note, State = @State WHERE ID = @ID", Connection);
            sqlCmd.Parameters.AddWithValue("@Mod", obj.Modification);
            if (obj.Data.HasValue)
            {
                sqlCmd.Parameters.AddWithValue("@Data", obj.Data);
            }
            else
            {
                sqlCmd.Parameters.AddWithValue("@Data", DBNull.Value);
            }
            if (obj.User.ID != 0)
            {
                sqlCmd.Parameters.AddWithValue("@UserID", obj.User.ID);
            }
            else
            {
                sqlCmd.Parameters.AddWithValue("@UserID", DBNull.Value);
            }
            sqlCmd.Parameters.AddWithValue("@Note", obj.Note);
            sqlCmd.Parameters.AddWithValue("@State", (int)obj.State);
            sqlCmd.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Makes obj the active BOM of its product in two steps: first every active BOM of
        /// obj.Product.ID is set to archive, then obj's row is set to active. For example, if BOM 5
        /// is active and the call is for BOM 7, BOM 5 becomes archive and BOM 7 active. If obj was
        /// already active, the first step archives it and the second restores it.
        /// </summary>
        public override bool BOMEditActive(ClassBomInfo obj)
        {
            //Sql запрос
            NpgsqlCommand sqlCmd = new NpgsqlCommand("UPDATE Bom SET State = @StateNew WHERE ProductID = @ProductID AND State = @StateOld", Connection);
            sqlCmd.Parameters.AddWithValue("@StateNew", (int)ClassBomInfo.eState.archive);
            sqlCmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            sqlCmd.Parameters.AddWithValue("@StateOld", (int)ClassBomInfo.eState.active);
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            // A fresh command is built because the parameter set differs. This second step runs
            // only if the first did not throw.
            sqlCmd = new NpgsqlCommand("UPDATE Bom SET State = @State WHERE ID = @ID", Connection);
            sqlCmd.Parameters.AddWithValue("@State", (int)ClassBomInfo.eState.active);
            sqlCmd.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes a BOM together with its Complect rows. The Complect rows go first so that none
        /// is left pointing at a BomID that no longer exists. If that first delete throws, the Bom
        /// row is left in place and false is returned.
        /// </summary>
        public override bool BOMDel(int ID)
        {
            //Sql запрос
            NpgsqlCommand sqlCmd = new NpgsqlCommand("DELETE FROM Complect WHERE BomID = @ID", Connection);
            sqlCmd.Parameters.AddWithValue("@ID", ID);
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            sqlCmd = new NpgsqlCommand("DELETE FROM Bom WHERE ID = @ID", Connection);
            sqlCmd.Parameters.AddWithValue("@ID", ID);
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Clears the Bom table only; Complect rows are not part of this statement.
        /// </summary>
        public override bool BOMsDel()
        {
            //Sql запрос
            NpgsqlCommand sqlCmd = new NpgsqlCommand("DELETE FROM Bom", Connection);
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Loads all shifts ordered by Des, setting SN to the 1-based position and copying only
        /// non-NULL columns.
        /// </summary>
        public override bool ShiftsLoad(ClassList<ClassShift> Shifts)
        {
            Shifts.Clear();
            //Проверяем подключение к БД
            if (Connection.State != ConnectionState.Open)
                return false;
            //Sql запрос
            NpgsqlCommand sqlCmd = new NpgsqlCommand("SELECT * FROM Shifts ORDER BY Des", Connection);
            Adapter.SelectCommand = sqlCmd;
            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                ClassShift Shift = new ClassShift();
                Shift.SN = Shifts.Count + 1;
                Shift.ID = (int)row["ID"];
                if (!row.IsNull("Des"))
                    Shift.Des = (string)row["Des"];
                if (!row.IsNull("DateBegin"))
                    Shift.DateBegin = (DateTime)row["DateBegin"];
                if (!row.IsNull("DateEnd"))
                    Shift.DateEnd = (DateTime)row["DateEnd"];
                // Only the person's ID is set; the rest of Person stays at its defaults.
                if (!row.IsNull("PersonID"))
                    Shift.Person.ID = (int)row["PersonID"];
                Shifts.Add(Shift);
            }
            return true;
        }
        /// <summary>
        /// Inserts a shift, writes the new ID into obj.ID and returns it. A result of 0 means
        /// failure and leaves obj.ID as it was.
        /// </summary>
        public override int ShiftAdd(ClassShift obj)
        {
            //Sql запрос
            NpgsqlCommand sqlCmd = new NpgsqlCommand("INSERT INTO Shifts (Des, DateBegin, DateEnd, PersonID) VALUES (@Des, @DateBegin, @DateEnd, @PersonID)", Connection);
            sqlCmd.Parameters.AddWithValue("@Des", obj.Des);
            // DateBegin and DateEnd are bound directly, without the NULL mapping used for Person
            // below.
            sqlCmd.Parameters.AddWithValue("@DateBegin", obj.DateBegin);
            sqlCmd.Parameters.AddWithValue("@DateEnd", obj.DateEnd);
            if (obj.Person.ID != 0)
            {
                sqlCmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            }
            else
            {
                sqlCmd.Parameters.AddWithValue("@PersonID", DBNull.Value);
            }
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }
            // LASTVAL reads the sequence value produced by the INSERT that this same command just
            // ran on the connection.
            sqlCmd.CommandText = "SELECT LASTVAL()";
            object result = sqlCmd.ExecuteScalar();
            if (result == DBNull.Value)
                return 0;
            int id = Convert.ToInt32(result);
            if (id != 0)
            {
                obj.ID = id;
            }
            return id;
        }
    }
}

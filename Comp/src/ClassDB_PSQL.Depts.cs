/*
 * Maps several PostgreSQL tables to the program's in-memory objects through Npgsql: TechCard,
 * Workplaces, LinkOrder, TechDoc, Positions, Tools, Depts and PersPos. Each method that issues an
 * INSERT, UPDATE or DELETE runs it inside a try/catch and turns any database error into false or 0
 * instead of an exception. Each load method clears the target list, returns false if Connection is
 * not open, fills a fresh DataSet through the shared Adapter and copies the first table row by
 * row, with NULL checks on most optional columns so object defaults survive. Insert methods read
 * the new key with LASTVAL right after the INSERT on the same command. Some commands join the
 * shared Transaction field, which DeptMove opens so that a department and its children shift as
 * one unit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Npgsql;

namespace Comp
{
    public partial class ClassDB_PSQL : ClassDB
    {
        /// <summary>
        /// Rewrites every editable column of the TechCard row chosen by obj.ID; Position is left
        /// out here and changes only through TechCardEditPos. Returns false on any database error
        /// and true otherwise, including when no row has that ID, because the affected-row count is
        /// not checked.
        /// </summary>
        public override bool TechCardEdit(ClassTechCardPos obj)
        {
            // "Path" is quoted, so PostgreSQL matches it with its exact case instead of folding it
            // to lower case like the other, unquoted names.
            NpgsqlCommand command = new NpgsqlCommand("UPDATE TechCard SET OperationID = @OperationID, RefEqID = @RefEqID, Duration = @Duration, " + "Content = @Content, \"Path\" = @Path, Num = @Num, DocDes = @DocDes " + "WHERE ID = @ID", Connection);
            command.Parameters.AddWithValue("@OperationID", obj.Operation.ID);
            // An equipment ID of 0 means no equipment, so a card with RefEquipment.ID = 0 is
            // written with RefEqID NULL.
            if (obj.RefEquipment.ID != 0)
            { command.Parameters.AddWithValue("@RefEqID", obj.RefEquipment.ID); }
            else
            { command.Parameters.AddWithValue("@RefEqID", DBNull.Value); }
            command.Parameters.AddWithValue("@Duration", obj.Duration);
            command.Parameters.AddWithValue("@Content", obj.Content);
            command.Parameters.AddWithValue("@Path", obj.Path);
            command.Parameters.AddWithValue("@Num", obj.Num);
            command.Parameters.AddWithValue("@DocDes", obj.DocDes);
            command.Parameters.AddWithValue("@ID", obj.ID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Changes only the Position column of one card, so a new order of cards can be saved
        /// without rewriting their content.
        /// </summary>
        public override bool TechCardEditPos(ClassTechCardPos obj)
        {
            NpgsqlCommand command = new NpgsqlCommand("UPDATE TechCard SET Position = @Position WHERE ID = @ID", Connection);
            command.Parameters.AddWithValue("@Position", obj.Position);
            command.Parameters.AddWithValue("@ID", obj.ID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Deletes one card by key; a missing ID still returns true.
        /// </summary>
        public override bool TechCardDel(int ID)
        {
            NpgsqlCommand command = new NpgsqlCommand("DELETE FROM TechCard WHERE ID = @ID", Connection);
            command.Parameters.AddWithValue("@ID", ID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        public override bool TechCardDelAll(int ProductID = 0)
        {
            string QueryString = "DELETE FROM TechCard";
            if (ProductID != 0) { QueryString = QueryString + " WHERE ProductID = @ProductID"; }
            NpgsqlCommand command = new NpgsqlCommand(QueryString, Connection);
            // The parameter is added under the same condition as the WHERE clause, which keeps the
            // SQL text and the parameter list in step.
            if (ProductID != 0) { command.Parameters.AddWithValue("@ProductID", ProductID); }
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Replaces the contents of Items with all workplaces sorted by name, each joined to its
        /// person's name parts. The list is cleared before the connection check, so a closed
        /// connection leaves it empty and returns false.
        /// </summary>
        public override bool WorkplacesLoad(ClassList<ClassWorkplace> Items)
        {
            Items.Clear();
            if (Connection.State != ConnectionState.Open) { return false; }
            // The LEFT JOIN keeps workplaces with no person; for those rows LastName, FirstName
            // and SecondName come back NULL and are skipped below.
            NpgsqlCommand command = new NpgsqlCommand("SELECT Workplaces.*, Person.LastName, Person.FirstName, Person.SecondName " + "FROM Workplaces LEFT JOIN Person ON (Workplaces.PersonID = Person.ID) ORDER BY Workplaces.Name", Connection);
            // Adapter is shared by every load method, so its SelectCommand is overwritten on each
            // call; errors from Fill are not caught and reach the caller.
            Adapter.SelectCommand = command;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ClassWorkplace WP = new ClassWorkplace();
                WP.ID = (int)row["ID"];
                if (!row.IsNull("Name")) { WP.Name = (string)row["Name"]; }
                // Only the IDs of Dept and Store are filled; their other fields stay as the new
                // ClassWorkplace sets them.
                if (!row.IsNull("PersonID")) { WP.Person.ID = (int)row["PersonID"]; }
                if (!row.IsNull("LastName")) { WP.Person.LastName = (string)row["LastName"]; }
                if (!row.IsNull("FirstName")) { WP.Person.FirstName = (string)row["FirstName"]; }
                if (!row.IsNull("SecondName")) { WP.Person.SecondName = (string)row["SecondName"]; }
                if (!row.IsNull("DeptID")) { WP.Dept.ID = (int)row["DeptID"]; }
                if (!row.IsNull("StoreID")) { WP.Store.ID = (int)row["StoreID"]; }
                // SN is a 1-based running number taken from the list's current size: after Clear
                // the first row gets 1 and the third gets 3.
                WP.SN = Items.Count + 1;
                Items.Add(WP);
            }
            return true;
        }

        /// <summary>
        /// Inserts a workplace and returns its new key, or 0 if the INSERT fails or LASTVAL yields
        /// NULL.
        /// </summary>
        public override int WorkplaceAdd(ClassWorkplace obj)
        {
            NpgsqlCommand command = new NpgsqlCommand("INSERT INTO Workplaces (Name, PersonID, DeptID, StoreID) " + "VALUES (@Name, @PersonID, @DeptID, @StoreID)", Connection);
            // Enlists in the shared Transaction field, so the insert commits or rolls back with
            // whatever transaction this object currently holds.
            command.Transaction = Transaction;
            command.Parameters.AddWithValue("@Name", obj.Name);
            // Zero IDs for person, department and store become NULL, so 0 in the object means no
            // link in the table.
            if (obj.Person.ID != 0)
            { command.Parameters.AddWithValue("@PersonID", obj.Person.ID); }
            else
            { command.Parameters.AddWithValue("@PersonID", DBNull.Value); }
            if (obj.Dept.ID != 0)
            { command.Parameters.AddWithValue("@DeptID", obj.Dept.ID); }
            else
            { command.Parameters.AddWithValue("@DeptID", DBNull.Value); }
            if (obj.Store.ID != 0)
            { command.Parameters.AddWithValue("@StoreID", obj.Store.ID); }
            else
            { command.Parameters.AddWithValue("@StoreID", DBNull.Value); }
            try { command.ExecuteNonQuery(); }
            catch { return 0; }
            // The same command, connection and transaction are reused. LASTVAL returns the value
            // most recently taken from any sequence in this session, which is the new ID when the
            // table's key comes from a sequence. This call sits outside the try, so an error here
            // is thrown to the caller.
            command.CommandText = "SELECT LASTVAL()";
            object res = command.ExecuteScalar();
            // Convert.ToInt32 turns the bigint from LASTVAL into an int and throws if the value
            // exceeds Int32.MaxValue.
            if (res == DBNull.Value) { return 0; } else { return Convert.ToInt32(res); }
        }

        /// <summary>
        /// Rewrites all columns of one workplace with the same zero-to-NULL mapping as
        /// WorkplaceAdd; unlike the insert, it does not join the shared Transaction.
        /// </summary>
        public override bool WorkplaceEdit(ClassWorkplace obj)
        {
            NpgsqlCommand command = new NpgsqlCommand("UPDATE Workplaces SET Name = @Name, PersonID = @PersonID, DeptID = @DeptID, StoreID = @StoreID " + "WHERE ID = @ID", Connection);
            command.Parameters.AddWithValue("@Name", obj.Name);
            if (obj.Person.ID != 0)
            { command.Parameters.AddWithValue("@PersonID", obj.Person.ID); }
            else
            { command.Parameters.AddWithValue("@PersonID", DBNull.Value); }
            if (obj.Dept.ID != 0)
            { command.Parameters.AddWithValue("@DeptID", obj.Dept.ID); }
            else
            { command.Parameters.AddWithValue("@DeptID", DBNull.Value); }
            if (obj.Store.ID != 0)
            { command.Parameters.AddWithValue("@StoreID", obj.Store.ID); }
            else
            { command.Parameters.AddWithValue("@StoreID", DBNull.Value); }
            command.Parameters.AddWithValue("@ID", obj.ID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Deletes one workplace, while WorkplacesDel below clears the whole table; both return
        /// true even when nothing matched.
        /// </summary>
        public override bool WorkplaceDel(int ID)
        {
            NpgsqlCommand command = new NpgsqlCommand("DELETE FROM Workplaces WHERE ID = @ID", Connection);
            command.Parameters.AddWithValue("@ID", ID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        public override bool WorkplacesDel()
        {
            NpgsqlCommand command = new NpgsqlCommand("DELETE FROM Workplaces", Connection);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Loads LinkOrder rows joined to their Orders and CustomerOrder rows and to each side's
        /// Providers name. A filter argument of 0 or less is ignored, so (0, 0) loads every link,
        /// (7, 0) loads only links with SuppOrderID 7, and (7, 3) requires both.
        /// </summary>
        public override bool LinkOrdersLoad(int SuppOrderID, int CustOrderID, ClassList<ClassLinkOrder> lst)
        {
            lst.Clear();
            if (Connection.State != ConnectionState.Open) { return false; }
            // WHERE LinkOrder.ID > 0 is a base condition, so the optional filters can always be
            // appended with AND; it also drops rows with an ID of 0 or below. Orders and
            // CustomerOrder both have a Data column and Providers is joined twice, so the aliases
            // o_data, c_data, s_name and c_name keep each pair apart in the DataRow.
            string QueryString = "SELECT LinkOrder.*, Orders.Num, Orders.Data AS o_data, CustomerOrder.Number, CustomerOrder.Data AS c_data, " + "P1.Name AS s_name, P2.Name AS c_name " + "FROM LinkOrder LEFT JOIN Orders ON LinkOrder.SuppOrderID = Orders.ID " + "LEFT JOIN CustomerOrder ON LinkOrder.CustOrderID = CustomerOrder.ID " + "LEFT JOIN Providers AS P1 ON Orders.Provider = P1.ID " + "LEFT JOIN Providers AS P2 ON CustomerOrder.CustomerID = P2.ID " + "WHERE LinkOrder.ID > 0";
            if (SuppOrderID > 0) { QueryString = QueryString + " AND SuppOrderID = @SuppOrderID"; }
            if (CustOrderID > 0) { QueryString = QueryString + " AND CustOrderID = @CustOrderID"; }
            // ORDER BY is appended after both optional filters, which keeps the clauses in valid
            // SQL order.
            QueryString = QueryString + " ORDER BY LinkOrder.ID";
            NpgsqlCommand command = new NpgsqlCommand(QueryString, Connection);
            if (SuppOrderID > 0) { command.Parameters.AddWithValue("@SuppOrderID", SuppOrderID); }
            if (CustOrderID > 0) { command.Parameters.AddWithValue("@CustOrderID", CustOrderID); }
            Adapter.SelectCommand = command;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ClassLinkOrder obj = new ClassLinkOrder();
                obj.SN = lst.Count + 1;
                obj.ID = (int)row["ID"];
                // SuppOrderID and CustOrderID are cast without a NULL check, so this method
                // expects both columns to be filled in every row.
                obj.SuppOrder.ID = (int)row["SuppOrderID"];
                obj.CustOrder.ID = (int)row["CustOrderID"];
                // The left joins leave these columns NULL when the linked order or provider row is
                // missing, and the object keeps its defaults in that case.
                if (!row.IsNull("Num")) { obj.SuppOrder.Num = (string)row["Num"]; }
                if (!row.IsNull("Number")) { obj.CustOrder.Number = (string)row["Number"]; }
                if (!row.IsNull("o_data")) { obj.SuppOrder.Data = (DateTime)row["o_data"]; }
                if (!row.IsNull("c_data")) { obj.CustOrder.Data = (DateTime)row["c_data"]; }
                if (!row.IsNull("s_name")) { obj.SuppOrder.Provider.Name = (string)row["s_name"]; }
                if (!row.IsNull("c_name")) { obj.CustOrder.Customer.Name = (string)row["c_name"]; }
                lst.Add(obj);
            }
            return true;
        }

        /// <summary>
        /// Inserts a link and returns its new key or 0; the command runs outside the shared
        /// Transaction.
        /// </summary>
        public override int LinkOrderAdd(ClassLinkOrder obj)
        {
            NpgsqlCommand command = new NpgsqlCommand("INSERT INTO LinkOrder (SuppOrderID, CustOrderID) VALUES (@SuppOrderID, @CustOrderID)", Connection);
            command.Parameters.AddWithValue("@SuppOrderID", obj.SuppOrder.ID);
            command.Parameters.AddWithValue("@CustOrderID", obj.CustOrder.ID);
            try { command.ExecuteNonQuery(); }
            catch { return 0; }
            // The key is read on the same command right after the INSERT, so no other statement of
            // this session runs between the two.
            command.CommandText = "SELECT LASTVAL()";
            object res = command.ExecuteScalar();
            if (res == DBNull.Value) { return 0; } else { return Convert.ToInt32(res); }
        }

        /// <summary>
        /// Overwrites both sides of one link by obj.ID; the result is true even when no row
        /// matched.
        /// </summary>
        public override bool LinkOrderEdit(ClassLinkOrder obj)
        {
            NpgsqlCommand command = new NpgsqlCommand("UPDATE LinkOrder SET SuppOrderID = @SuppOrderID, CustOrderID = @CustOrderID " + "WHERE ID = @ID", Connection);
            command.Parameters.AddWithValue("@SuppOrderID", obj.SuppOrder.ID);
            command.Parameters.AddWithValue("@CustOrderID", obj.CustOrder.ID);
            command.Parameters.AddWithValue("@ID", obj.ID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        public override bool LinkOrderDel(int ID)
        {
            NpgsqlCommand command = new NpgsqlCommand("DELETE FROM LinkOrder WHERE ID = @ID", Connection);
            command.Parameters.AddWithValue("@ID", ID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Removes all links that hold one SuppOrderID, whatever their CustOrderID;
        /// LinkOrderDelByCust does the same for the CustOrder side.
        /// </summary>
        public override bool LinkOrderDelBySupp(int SuppOrderID)
        {
            NpgsqlCommand command = new NpgsqlCommand("DELETE FROM LinkOrder WHERE SuppOrderID = @SuppOrderID", Connection);
            command.Parameters.AddWithValue("@SuppOrderID", SuppOrderID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        public override bool LinkOrderDelByCust(int CustOrderID)
        {
            NpgsqlCommand command = new NpgsqlCommand("DELETE FROM LinkOrder WHERE CustOrderID = @CustOrderID", Connection);
            command.Parameters.AddWithValue("@CustOrderID", CustOrderID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        public override bool LinkOrderDelAll()
        {
            NpgsqlCommand command = new NpgsqlCommand("DELETE FROM LinkOrder", Connection);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Loads technical documents with their product's name and description, sorted by product
        /// name and then by Des. ProductID 0 loads all products, and any other value narrows the
        /// list to that product; the test is != 0, so a negative ID also becomes a filter.
        /// </summary>
        public override bool TechDocsLoad(int ProductID, BindingList<ClassTechDoc> TechDocs)
        {
            TechDocs.Clear();
            if (Connection.State != ConnectionState.Open) { return false; }
            string QueryString = "SELECT TechDoc.*, Product.Name AS p_name, Product.Description AS p_desc FROM TechDoc " + "LEFT JOIN Product ON (TechDoc.ProductID = Product.ID) " + "WHERE TechDoc.ID > 0";
            if (ProductID != 0) { QueryString = QueryString + " AND ProductID = @ProductID"; }
            QueryString = QueryString + " ORDER BY Product.Name, TechDoc.Des";
            NpgsqlCommand command = new NpgsqlCommand(QueryString, Connection);
            if (ProductID != 0) { command.Parameters.AddWithValue("@ProductID", ProductID); }
            Adapter.SelectCommand = command;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ClassTechDoc obj = new ClassTechDoc();
                obj.SN = TechDocs.Count + 1;
                obj.ID = (int)row["ID"];
                // Des and Name are cast without a NULL check and must be filled in every row;
                // Format, Note, Path and the product columns are optional.
                obj.Des = (string)row["Des"];
                obj.Name = (string)row["Name"];
                if (!row.IsNull("Format")) { obj.Format = (string)row["Format"]; }
                if (!row.IsNull("Note")) { obj.Note = (string)row["Note"]; }
                if (!row.IsNull("Path")) { obj.Path = (string)row["Path"]; }
                if (!row.IsNull("ProductID")) { obj.Product.ID = (int)row["ProductID"]; }
                // p_name and p_desc are aliases, so the product's Name does not collide with
                // TechDoc.Name in the same row.
                if (!row.IsNull("p_name")) { obj.Product.Name = (string)row["p_name"]; }
                if (!row.IsNull("p_desc")) { obj.Product.Description = (string)row["p_desc"]; }
                TechDocs.Add(obj);
            }
            return true;
        }

        /// <summary>
        /// Inserts a document inside the shared Transaction and returns its new key or 0.
        /// Product.ID is passed as is, so 0 is written as 0 rather than NULL, unlike in the
        /// workplace and card methods.
        /// </summary>
        public override int TechDocAdd(ClassTechDoc obj)
        {
            // "Path" is quoted for the same exact-case reason as in TechCardEdit.
            NpgsqlCommand command = new NpgsqlCommand("INSERT INTO TechDoc (ProductID, Des, Name, Format, Note, \"Path\") " + "VALUES (@ProductID, @Des, @Name, @Format, @Note, @Path)", Connection);
            command.Transaction = Transaction;
            command.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            command.Parameters.AddWithValue("@Des", obj.Des);
            command.Parameters.AddWithValue("@Name", obj.Name);
            command.Parameters.AddWithValue("@Format", obj.Format);
            command.Parameters.AddWithValue("@Note", obj.Note);
            command.Parameters.AddWithValue("@Path", obj.Path);
            try { command.ExecuteNonQuery(); }
            catch { return 0; }
            command.CommandText = "SELECT LASTVAL()";
            object res = command.ExecuteScalar();
            if (res == DBNull.Value) { return 0; } else { return Convert.ToInt32(res); }
        }

        /// <summary>
        /// Overwrites every column of one document by obj.ID, including ProductID; this runs
        /// outside the shared Transaction.
        /// </summary>
        public override bool TechDocEdit(ClassTechDoc obj)
        {
            NpgsqlCommand command = new NpgsqlCommand("UPDATE TechDoc SET ProductID = @ProductID, Des = @Des, Name = @Name, Format = @Format, " + "Note = @Note, \"Path\" = @Path WHERE ID = @ID", Connection);
            command.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            command.Parameters.AddWithValue("@Des", obj.Des);
            command.Parameters.AddWithValue("@Name", obj.Name);
            command.Parameters.AddWithValue("@Format", obj.Format);
            command.Parameters.AddWithValue("@Note", obj.Note);
            command.Parameters.AddWithValue("@Path", obj.Path);
            command.Parameters.AddWithValue("@ID", obj.ID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        public override bool TechDocDel(int ID)
        {
            NpgsqlCommand command = new NpgsqlCommand("DELETE FROM TechDoc WHERE ID = @ID", Connection);
            command.Parameters.AddWithValue("@ID", ID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        public override bool TechDocsDel()
        {
            NpgsqlCommand command = new NpgsqlCommand("DELETE FROM TechDoc", Connection);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Loads positions in name order without setting SN. Name must be non-NULL, and Code may be
        /// NULL.
        /// </summary>
        public override bool PositionsLoad(ClassList<ClassPosition> Items)
        {
            Items.Clear();
            if (Connection.State != ConnectionState.Open) { return false; }
            NpgsqlCommand command = new NpgsqlCommand("SELECT * FROM Positions ORDER BY Name", Connection);
            Adapter.SelectCommand = command;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ClassPosition Position = new ClassPosition();
                Position.ID = (int)row["ID"];
                Position.Name = (string)row["Name"];
                if (!row.IsNull("Code")) { Position.Code = (string)row["Code"]; }
                Items.Add(Position);
            }
            return true;
        }

        /// <summary>
        /// Inserts a position inside the shared Transaction and returns its new key, or 0 on
        /// failure.
        /// </summary>
        public override int PositionAdd(ClassPosition obj)
        {
            NpgsqlCommand command = new NpgsqlCommand("INSERT INTO Positions (Name, Code) VALUES (@Name, @Code)", Connection);
            command.Transaction = Transaction;
            command.Parameters.AddWithValue("@Name", obj.Name);
            command.Parameters.AddWithValue("@Code", obj.Code);
            command.Parameters.AddWithValue("@ID", obj.ID);

            try { command.ExecuteNonQuery(); }
            catch { return 0; }
            command.CommandText = "SELECT LASTVAL()";
            object res = command.ExecuteScalar();
            if (res == DBNull.Value) { return 0; } else { return Convert.ToInt32(res); }
        }

        public override bool PositionEdit(ClassPosition obj)
        {
            NpgsqlCommand command = new NpgsqlCommand("UPDATE Positions SET Name = @Name, Code = @Code WHERE ID = @ID", Connection);
            command.Parameters.AddWithValue("@Name", obj.Name);
            command.Parameters.AddWithValue("@Code", obj.Code);
            command.Parameters.AddWithValue("@ID", obj.ID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        public override bool PositionDel(int ID)
        {
            NpgsqlCommand command = new NpgsqlCommand("DELETE FROM Positions WHERE ID = @ID", Connection);
            command.Parameters.AddWithValue("@ID", ID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        public override bool PositionsDel()
        {
            NpgsqlCommand command = new NpgsqlCommand("DELETE FROM Positions", Connection);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Loads tools in name order without setting SN. Name must be non-NULL, and Des may be
        /// NULL.
        /// </summary>
        public override bool ToolsLoad(ClassList<ClassTool> Items)
        {
            Items.Clear();
            if (Connection.State != ConnectionState.Open) { return false; }
            NpgsqlCommand command = new NpgsqlCommand("SELECT * FROM Tools ORDER BY Name", Connection);
            Adapter.SelectCommand = command;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ClassTool Tool = new ClassTool();
                Tool.ID = (int)row["ID"];
                Tool.Name = (string)row["Name"];
                if (!row.IsNull("Des")) { Tool.Des = (string)row["Des"]; }
                Items.Add(Tool);
            }
            return true;
        }

        /// <summary>
        /// Inserts a tool inside the shared Transaction and returns the LASTVAL key, or 0 on
        /// failure.
        /// </summary>
        public override int ToolAdd(ClassTool obj)
        {
            NpgsqlCommand command = new NpgsqlCommand("INSERT INTO Tools (Name, Des) VALUES (@Name, @Des)", Connection);
            command.Transaction = Transaction;
            command.Parameters.AddWithValue("@Name", obj.Name);
            command.Parameters.AddWithValue("@Des", obj.Des);
            try { command.ExecuteNonQuery(); }
            catch { return 0; }
            command.CommandText = "SELECT LASTVAL()";
            object res = command.ExecuteScalar();
            if (res == DBNull.Value) { return 0; } else { return Convert.ToInt32(res); }
        }

        public override bool ToolEdit(ClassTool obj)
        {
            NpgsqlCommand command = new NpgsqlCommand("UPDATE Tools SET Name = @Name, Des = @Des WHERE ID= @ID", Connection);
            command.Parameters.AddWithValue("@Name", obj.Name);
            command.Parameters.AddWithValue("@Des", obj.Des);
            command.Parameters.AddWithValue("@ID", obj.ID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        public override bool ToolDel(int ID)
        {
            NpgsqlCommand command = new NpgsqlCommand("DELETE FROM Tools WHERE ID = @ID", Connection);
            command.Parameters.AddWithValue("@ID", ID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        public override bool ToolsDel()
        {
            NpgsqlCommand command = new NpgsqlCommand("DELETE FROM Tools", Connection);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Reads departments ordered by Level and then Name, so all departments of one level sit
        /// together in Depts. Parent and Level keep their defaults when the columns are NULL.
        /// </summary>
        public override bool DeptsLoad(ClassDepts Depts)
        {
            Depts.Clear();
            if (Connection.State != ConnectionState.Open) { return false; }
            NpgsqlCommand command = new NpgsqlCommand("SELECT * FROM Depts ORDER BY Level, Name", Connection);
            Adapter.SelectCommand = command;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ClassDept Dept = new ClassDept();
                Dept.ID = (int)row["ID"];
                Dept.Name = (string)row["Name"];
                // Parent is read as a plain int ID, so the hierarchy is held only as these numbers
                // on each ClassDept.
                if (!row.IsNull("Parent")) { Dept.Parent = (int)row["Parent"]; }
                if (!row.IsNull("Level")) { Dept.Level = (int)row["Level"]; }
                Depts.Add(Dept);
            }
            return true;
        }

        /// <summary>
        /// Writes Parent and Level as given, with no zero-to-NULL mapping, and runs outside the
        /// shared Transaction.
        /// </summary>
        public override int DeptAdd(ClassDept obj)
        {
            NpgsqlCommand command = new NpgsqlCommand("INSERT INTO Depts (Parent, Name, Level) VALUES (@Parent, @Name, @Level)", Connection);
            command.Parameters.AddWithValue("@Parent", obj.Parent);
            command.Parameters.AddWithValue("@Name", obj.Name);
            command.Parameters.AddWithValue("@Level", obj.Level);
            try { command.ExecuteNonQuery(); }
            catch { return 0; }
            command.CommandText = "SELECT LASTVAL()";
            object res = command.ExecuteScalar();
            if (res == DBNull.Value) { return 0; } else { return Convert.ToInt32(res); }
        }

        /// <summary>
        /// Joins the shared Transaction, which lets DeptMove group several edits into one commit.
        /// On failure it logs the exception message through ClassLog.WriteEx before returning
        /// false.
        /// </summary>
        public override bool DeptEdit(ClassDept obj)
        {
            NpgsqlCommand command = new NpgsqlCommand("UPDATE Depts SET Parent = @Parent, Name = @Name, Level = @Level " + "WHERE ID = @ID", Connection);
            command.Transaction = Transaction;
            command.Parameters.AddWithValue("@Parent", obj.Parent);
            command.Parameters.AddWithValue("@Name", obj.Name);
            command.Parameters.AddWithValue("@Level", obj.Level);
            command.Parameters.AddWithValue("@ID", obj.ID);
            try { command.ExecuteNonQuery(); }
            catch (Exception ex)
            {
                ClassLog.WriteEx("DeptEdit Exception " + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shifts one department and its listed children by the same level difference as a single
        /// transaction. The shared Transaction field is set before the edits, and DeptEdit picks it
        /// up through command.Transaction. For example, Level 3 with DeltaLevel 1 becomes 2 and a
        /// child at 5 becomes 4, while a negative DeltaLevel moves them deeper.
        /// </summary>
        public override bool DeptMove(ClassDept obj, int DeltaLevel, List<ClassDept> Children)
        {
            Transaction = Connection.BeginTransaction();
            obj.Level = obj.Level - DeltaLevel;
            // The first failed edit rolls back every edit made so far in this call, including the
            // parent's, and returns false without trying the rest.
            if (!DeptEdit(obj)) { Transaction.Rollback(); return false; }
            // Children are used exactly as the caller passes them; this method does not look them
            // up, and each child's Parent is written unchanged.
            foreach (ClassDept dept in Children)
            {
                dept.Level = dept.Level - DeltaLevel;
                if (!DeptEdit(dept)) { Transaction.Rollback(); return false; }
            }
            // The commit is reached only after every edit has succeeded.
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Deletes one department by ID and returns true even when no row matched.
        /// </summary>
        public override bool DeptDel(int ID)
        {
            NpgsqlCommand command = new NpgsqlCommand("DELETE FROM Depts WHERE ID = @ID", Connection);
            command.Parameters.AddWithValue("@ID", ID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        public override bool DeptsDel()
        {
            NpgsqlCommand command = new NpgsqlCommand("DELETE FROM Depts", Connection);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Loads every person-position assignment with its position name. There is no ORDER BY, so
        /// rows come in whatever order PostgreSQL returns, and no SN is set.
        /// </summary>
        public override bool PersonPositionsLoad(List<ClassPersonPosition> PersonPositions)
        {
            PersonPositions.Clear();
            if (Connection.State != ConnectionState.Open) { return false; }
            NpgsqlCommand command = new NpgsqlCommand("SELECT PersPos.*, Positions.Name AS p_name " + "FROM PersPos LEFT JOIN Positions ON (PersPos.PositionID = Positions.ID)", Connection);
            Adapter.SelectCommand = command;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ClassPersonPosition PP = new ClassPersonPosition();
                PP.ID = (int)row["ID"];
                // PersonID and PositionID are cast without NULL checks; only the joined name and
                // Level are optional.
                PP.Person.ID = (int)row["PersonID"];
                PP.Position.ID = (int)row["PositionID"];
                if (!row.IsNull("p_name")) { PP.Position.Name = (string)row["p_name"]; }
                if (!row.IsNull("Level")) { PP.Level = (int)row["Level"]; }
                PersonPositions.Add(PP);
            }
            return true;
        }

        /// <summary>
        /// Level is nullable: a value is unwrapped with (int) and written, and null becomes DBNull
        /// so the column stays NULL. Returns the new key or 0, outside the shared Transaction.
        /// </summary>
        public override int PersonPositionAdd(ClassPersonPosition obj)
        {
            NpgsqlCommand command = new NpgsqlCommand("INSERT INTO PersPos (PersonID, PositionID, Level) VALUES (@PersonID, @PositionID, @Level)", Connection);
            command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            command.Parameters.AddWithValue("@PositionID", obj.Position.ID);
            if (obj.Level != null) { command.Parameters.AddWithValue("@Level", (int)obj.Level); }
            else { command.Parameters.AddWithValue("@Level", DBNull.Value); }
            try { command.ExecuteNonQuery(); }
            catch { return 0; }
            command.CommandText = "SELECT LASTVAL()";
            object res = command.ExecuteScalar();
            if (res == DBNull.Value) { return 0; } else { return Convert.ToInt32(res); }
        }

        /// <summary>
        /// Uses the same nullable Level handling as PersonPositionAdd and rewrites both IDs and
        /// Level of the row chosen by obj.ID.
        /// </summary>
        public override bool PersonPositionEdit(ClassPersonPosition obj)
        {
            NpgsqlCommand command = new NpgsqlCommand("UPDATE PersPos SET PersonID = @PersonID, PositionID = @PositionID, Level = @Level " + "WHERE ID = @ID", Connection);
            command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            command.Parameters.AddWithValue("@PositionID", obj.Position.ID);
            if (obj.Level != null) { command.Parameters.AddWithValue("@Level", (int)obj.Level); }
            else { command.Parameters.AddWithValue("@Level", DBNull.Value); }
            command.Parameters.AddWithValue("@ID", obj.ID);
            try { command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
    }
}

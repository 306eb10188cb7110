/*
 * Stores and loads Workplaces, LinkOrder, TechDoc, Positions, Tools, Depts, PersPos and TechProc
 * records in MySQL for the ClassDB base. Each Load method clears the caller's collection and
 * returns false if the shared Connection is not open. Otherwise it points the shared Adapter at a
 * SELECT, fills a DataSet and maps each row to an object, checking nullable columns with IsNull.
 * Add methods insert a row, then reuse the same command for SELECT @@IDENTITY to return the new
 * key, or 0 on failure. Edit and Del methods run one statement and turn any exception into false.
 * DeptMove runs several DeptEdit calls in one transaction: it stores that transaction in the
 * shared Transaction member, and DeptEdit attaches it to each command.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Comp
{
    /// <summary>
	/// Класс управления БД (MySQL Server)
	/// </summary>
	public partial class ClassDB_MySQL : ClassDB
    {
        /// <summary>
        /// Returns true whenever the DELETE runs without an exception, even when no row has that
        /// ID, and false on any error.
        /// </summary>
        public override bool WorkplaceDel(int ID)
        {
            MySqlCommand Command = new MySqlCommand("DELETE FROM Workplaces WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
            // Only execution is inside the try, so a closed connection or a constraint error is
            // reported as false rather than thrown to the caller.
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Deletes every Workplaces row with no filter, using the same true/false convention as
        /// WorkplaceDel.
        /// </summary>
        public override bool WorkplacesDel()
        {
            MySqlCommand Command =
                new MySqlCommand("DELETE FROM Workplaces", Connection);
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Fills lst with LinkOrder rows plus the number, date and provider name of both linked
        /// orders. A filter argument of 0 or less is ignored: LinkOrdersLoad(0, 0, lst) loads all
        /// links, and LinkOrdersLoad(5, 0, lst) loads only links with SuppOrderID 5. Returns false
        /// only when the connection is not open. Errors from Fill propagate to the caller.
        /// </summary>
        public override bool LinkOrdersLoad(int SuppOrderID, int CustOrderID, ClassList<ClassLinkOrder> lst)
        {
            // The list is emptied before the connection check, so a false result leaves lst empty.
            lst.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            // All joins are LEFT, so a link is kept even when its order or provider row is
            // missing, and the joined columns then arrive as NULL. Providers is joined twice, as
            // P1 through Orders.Provider and as P2 through CustomerOrder.CustomerID. Both Data
            // columns are aliased (o_data, c_data) so they do not collide in the result.
            string Query =
                "SELECT LinkOrder.*, Orders.Num, Orders.Data AS o_data, CustomerOrder.Number, CustomerOrder.Data AS c_data, P1.Name AS s_name, P2.Name AS c_name " +
                "FROM LinkOrder " +
                "LEFT JOIN Orders ON LinkOrder.SuppOrderID = Orders.ID " +
                "LEFT JOIN CustomerOrder ON LinkOrder.CustOrderID = CustomerOrder.ID " +
                "LEFT JOIN Providers AS P1 ON Orders.Provider = P1.ID " +
                "LEFT JOIN Providers AS P2 ON CustomerOrder.CustomerID = P2.ID " +
                "WHERE LinkOrder.ID > 0";
            // Filters are appended with AND after the base LinkOrder.ID > 0 clause, so no check
            // for an existing WHERE is needed. The query text and the parameter additions below
            // use the same > 0 tests and must stay in step.
            if (SuppOrderID > 0)
                Query += " AND SuppOrderID = @SuppOrderID";
            if (CustOrderID > 0)
                Query += " AND CustOrderID = @CustOrderID";
            // Sorting by link ID means the SN numbers assigned below follow ascending link ID.
            Query += " ORDER BY LinkOrder.ID";
            MySqlCommand Command = new MySqlCommand(Query, Connection);
            if (SuppOrderID > 0)
                Command.Parameters.AddWithValue("@SuppOrderID", SuppOrderID);
            if (CustOrderID > 0)
                Command.Parameters.AddWithValue("@CustOrderID", CustOrderID);
            // The shared Adapter is repointed at this command on each load, so it only ever holds
            // the most recent select.
            Adapter.SelectCommand = Command;
            DataSet ds = new DataSet();
            // Fill is outside any try, so a SQL error here throws instead of returning false.
            Adapter.Fill(ds);
            foreach (DataRow DR in ds.Tables[0].Rows)
            {
                ClassLinkOrder LO = new ClassLinkOrder();
                // SN is a 1-based running number: the third row mapped gets lst.Count + 1 = 3.
                LO.SN = lst.Count + 1;
                // ID, SuppOrderID and CustOrderID are cast directly, so these columns must be
                // non-null integers. The joined columns below are checked with IsNull because of
                // the LEFT JOINs.
                LO.ID = (int)DR["ID"];
                LO.SuppOrder.ID = (int)DR["SuppOrderID"];
                LO.CustOrder.ID = (int)DR["CustOrderID"];
                if (!DR.IsNull("Num"))
                    LO.SuppOrder.Num = (string)DR["Num"];
                if (!DR.IsNull("Number"))
                    LO.CustOrder.Number = (string)DR["Number"];
                if (!DR.IsNull("o_data"))
                    LO.SuppOrder.Data = (DateTime)DR["o_data"];
                if (!DR.IsNull("c_data"))
                    LO.CustOrder.Data = (DateTime)DR["c_data"];
                if (!DR.IsNull("s_name"))
                    LO.SuppOrder.Provider.Name = (string)DR["s_name"];
                if (!DR.IsNull("c_name"))
                    LO.CustOrder.Customer.Name = (string)DR["c_name"];
                lst.Add(LO);
            }
            return true;
        }

        /// <summary>
        /// Returns the new link's ID, or 0 if the insert throws or the identity query yields NULL.
        /// </summary>
        public override int LinkOrderAdd(ClassLinkOrder obj)
        {
            MySqlCommand Command = new MySqlCommand(
                "INSERT INTO LinkOrder (" +
                "SuppOrderID, " +
                "CustOrderID) VALUES (" +
                    "@SuppOrderID, " +
                    "@CustOrderID)", Connection);
            Command.Parameters.AddWithValue("@SuppOrderID", obj.SuppOrder.ID);
            Command.Parameters.AddWithValue("@CustOrderID", obj.CustOrder.ID);
            try { Command.ExecuteNonQuery(); }
            catch { return 0; }
            // The same command object is reused, so the identity query runs on the same connection
            // session and sees the key generated by the insert just made. The parameters left on
            // the command are not referenced by this text.
            Command.CommandText = "SELECT @@IDENTITY";
            // ExecuteScalar is outside the try, so a failure at this step throws rather than
            // returning 0.
            object temp = Command.ExecuteScalar();
            if (temp == DBNull.Value) return 0;
            // Convert.ToInt32 accepts whatever numeric type the scalar comes back as, whereas an
            // (int) unbox would require exactly Int32. A key above Int32.MaxValue would throw
            // OverflowException.
            return Convert.ToInt32(temp);
        }

        /// <summary>
        /// Overwrites both order keys of the link with obj.ID. True means the UPDATE ran without
        /// error, not that a row matched.
        /// </summary>
        public override bool LinkOrderEdit(ClassLinkOrder obj)
        {
            MySqlCommand Command = new MySqlCommand(
                "UPDATE LinkOrder SET " +
                    "SuppOrderID = @SuppOrderID, " +
                    "CustOrderID = @CustOrderID " +
                "WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@SuppOrderID", obj.SuppOrder.ID);
            Command.Parameters.AddWithValue("@CustOrderID", obj.CustOrder.ID);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        public override bool LinkOrderDel(int ID)
        {
            MySqlCommand Command =
                new MySqlCommand("DELETE FROM LinkOrder WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Removes every link that references the given supplier order, however many there are.
        /// Zero matches still returns true.
        /// </summary>
        public override bool LinkOrderDelBySupp(int SuppOrderID)
        {
            MySqlCommand Command =
                new MySqlCommand("DELETE FROM LinkOrder WHERE SuppOrderID = @SuppOrderID", Connection);
            Command.Parameters.AddWithValue("@SuppOrderID", SuppOrderID);
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Removes every link that references the given customer order, with the same result
        /// convention as LinkOrderDelBySupp.
        /// </summary>
        public override bool LinkOrderDelByCust(int CustOrderID)
        {
            MySqlCommand Command =
                new MySqlCommand("DELETE FROM LinkOrder WHERE CustOrderID = @CustOrderID", Connection);
            Command.Parameters.AddWithValue("@CustOrderID", CustOrderID);
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Empties LinkOrder entirely.
        /// </summary>
        public override bool LinkOrderDelAll()
        {
            MySqlCommand Command =
                new MySqlCommand("DELETE FROM LinkOrder", Connection);
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Fills TechDocs with TechDoc rows plus their product's name and description, ordered by
        /// product name and then Des. A ProductID of 0 loads every row, while any other value,
        /// negative included, filters to that product.
        /// </summary>
        public override bool TechDocsLoad(int ProductID, BindingList<ClassTechDoc> TechDocs)
        {
            TechDocs.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            // Product columns are aliased p_name and p_desc because TechDoc.* already brings its
            // own Name column into the result.
            string Query =
                "SELECT TechDoc.*, " +
                    "Product.Name AS p_name, " +
                    "Product.Description AS p_desc " +
                "FROM TechDoc " +
                "LEFT JOIN Product ON (TechDoc.ProductID = Product.ID) " +
                "WHERE TechDoc.ID > 0";
            if (ProductID != 0) Query += " AND ProductID = @ProductID";
            // Rows with no matching product have a NULL Product.Name, which MySQL sorts first in
            // ascending order.
            Query += " ORDER BY Product.Name, TechDoc.Des";
            MySqlCommand Command = new MySqlCommand(Query, Connection);
            if (ProductID != 0) Command.Parameters.AddWithValue("@ProductID", ProductID);
            Adapter.SelectCommand = Command;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            foreach (DataRow DR in ds.Tables[0].Rows)
            {
                ClassTechDoc TD = new ClassTechDoc();
                TD.SN = TechDocs.Count + 1;
                TD.ID = (int)DR["ID"];
                // Des and Name are cast without an IsNull check, so a NULL in either column throws
                // InvalidCastException and aborts the whole load.
                TD.Des = (string)DR["Des"];
                TD.Name = (string)DR["Name"];
                if (!DR.IsNull("Format")) TD.Format = (string)DR["Format"];
                if (!DR.IsNull("Note")) TD.Note = (string)DR["Note"];
                if (!DR.IsNull("Path")) TD.Path = (string)DR["Path"];
                // Product.ID is assigned only when ProductID is not NULL.
                if (!DR.IsNull("ProductID")) TD.Product.ID = (int)DR["ProductID"];
                if (!DR.IsNull("p_name")) TD.Product.Name = (string)DR["p_name"];
                if (!DR.IsNull("p_desc")) TD.Product.Description = (string)DR["p_desc"];
                TechDocs.Add(TD);
            }
            return true;
        }

        /// <summary>
        /// Inserts a TechDoc row and returns its new key, or 0 on a failed insert or a NULL
        /// identity.
        /// </summary>
        public override int TechDocAdd(ClassTechDoc obj)
        {
            MySqlCommand Command =
                new MySqlCommand("INSERT INTO TechDoc (" +
                    "ProductID, " +
                    "Des, " +
                    "Name, " +
                    "Format, " +
                    "Note, " +
                    "Path) VALUES (" +
                        "@ProductID, " +
                        "@Des, " +
                        "@Name, " +
                        "@Format, " +
                        "@Note, " +
                        "@Path)", Connection);
            // Enlists the insert in whatever transaction the shared Transaction member currently
            // holds. A caller that has begun one can then commit or roll back this row together
            // with its other changes.
            Command.Transaction = Transaction;
            // The product key is sent as-is, including 0; unlike TechProcAdd, 0 is not mapped to
            // NULL here.
            Command.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            Command.Parameters.AddWithValue("@Des", obj.Des);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Format", obj.Format);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            Command.Parameters.AddWithValue("@Path", obj.Path);
            try { Command.ExecuteNonQuery(); }
            catch { return 0; }
            Command.CommandText = "SELECT @@IDENTITY";
            object temp = Command.ExecuteScalar();
            if (temp == DBNull.Value) return 0;
            return Convert.ToInt32(temp);
        }

        /// <summary>
        /// Overwrites all six editable columns of the TechDoc row with obj.ID from the values in
        /// obj.
        /// </summary>
        public override bool TechDocEdit(ClassTechDoc obj)
        {
            MySqlCommand Command =
                new MySqlCommand("UPDATE TechDoc SET " +
                    "ProductID = @ProductID, " +
                    "Des = @Des, " +
                    "Name = @Name, " +
                    "Format = @Format, " +
                    "Note = @Note, " +
                    "Path = @Path " +
                "WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            Command.Parameters.AddWithValue("@Des", obj.Des);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Format", obj.Format);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            Command.Parameters.AddWithValue("@Path", obj.Path);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        public override bool TechDocDel(int ID)
        {
            MySqlCommand Command =
                new MySqlCommand("DELETE FROM TechDoc WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Deletes every TechDoc row.
        /// </summary>
        public override bool TechDocsDel()
        {
            MySqlCommand Command =
                new MySqlCommand("DELETE FROM TechDoc", Connection);
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Loads all Positions sorted by Name. Name must be non-null, and Code is filled only when
        /// present. With a closed connection, Items is left empty and the method returns false.
        /// </summary>
        public override bool PositionsLoad(ClassList<ClassPosition> Items)
        {
            Items.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            MySqlCommand Command = new MySqlCommand("SELECT * FROM Positions ORDER BY Name", Connection);
            Adapter.SelectCommand = Command;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            foreach (DataRow DR in ds.Tables[0].Rows)
            {
                ClassPosition obj = new ClassPosition();
                obj.ID = (int)DR["ID"];
                obj.Name = (string)DR["Name"];
                if (!DR.IsNull("Code")) obj.Code = (string)DR["Code"];
                Items.Add(obj);
            }
            return true;
        }

        /// <summary>
        /// Inserts a position under the shared Transaction and returns its new key, or 0.
        /// </summary>
        public override int PositionAdd(ClassPosition obj)
        {
            MySqlCommand Command =
                new MySqlCommand("INSERT INTO Positions (" +
                    "Name, " +
                    "Code) VALUES (" +
                        "@Name, " +
                        "@Code)", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Code", obj.Code);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try { Command.ExecuteNonQuery(); }
            catch { return 0; }
            Command.CommandText = "SELECT @@IDENTITY";
            object temp = Command.ExecuteScalar();
            if (temp == DBNull.Value) return 0;
            return Convert.ToInt32(temp);
        }

        /// <summary>
        /// Updates Name and Code of the position with obj.ID.
        /// </summary>
        public override bool PositionEdit(ClassPosition obj)
        {
            MySqlCommand Command =
                new MySqlCommand("UPDATE Positions SET " +
                    "Name = @Name, " +
                    "Code = @Code " +
                "WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Code", obj.Code);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        public override bool PositionDel(int ID)
        {
            MySqlCommand Command =
                new MySqlCommand("DELETE FROM Positions WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Deletes every Positions row.
        /// </summary>
        public override bool PositionsDel()
        {
            MySqlCommand Command =
                new MySqlCommand("DELETE FROM Positions", Connection);
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Loads all Tools sorted by Name. Des and Note are assigned only when their columns are
        /// not NULL.
        /// </summary>
        public override bool ToolsLoad(ClassList<ClassTool> Items)
        {
            Items.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            MySqlCommand Command = new MySqlCommand("SELECT * FROM Tools ORDER BY Name", Connection);
            Adapter.SelectCommand = Command;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            foreach (DataRow DR in ds.Tables[0].Rows)
            {
                ClassTool obj = new ClassTool();
                obj.ID = (int)DR["ID"];
                obj.Name = (string)DR["Name"];
                if (!DR.IsNull("Des")) obj.Des = (string)DR["Des"];
                if (!DR.IsNull("Note")) obj.Note = (string)DR["Note"];
                Items.Add(obj);
            }
            return true;
        }

        /// <summary>
        /// Inserts a tool under the shared Transaction and returns the new key, or 0 on a failed
        /// insert or a NULL identity.
        /// </summary>
        public override int ToolAdd(ClassTool obj)
        {
            MySqlCommand Command =
                new MySqlCommand("INSERT INTO Tools (" +
                    "Name, " +
                    "Des, " +
                    "Note) VALUES (" +
                        "@Name, " +
                        "@Des, " +
                        "@Note)", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Des", obj.Des);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            try { Command.ExecuteNonQuery(); }
            catch { return 0; }
            Command.CommandText = "SELECT @@IDENTITY";
            object temp = Command.ExecuteScalar();
            if (temp == DBNull.Value) return 0;
            return Convert.ToInt32(temp);
        }

        /// <summary>
        /// Updates Name, Des and Note of the tool with obj.ID.
        /// </summary>
        public override bool ToolEdit(ClassTool obj)
        {
            MySqlCommand Command =
                new MySqlCommand("UPDATE Tools SET " +
                    "Name = @Name, " +
                    "Des = @Des, " +
                    "Note = @Note " +
                    "WHERE ID= @ID", Connection);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Des", obj.Des);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        public override bool ToolDel(int ID)
        {
            MySqlCommand Command =
                new MySqlCommand("DELETE FROM Tools WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Deletes every Tools row.
        /// </summary>
        public override bool ToolsDel()
        {
            MySqlCommand Command =
                new MySqlCommand("DELETE FROM Tools", Connection);
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Loads Depts ordered by Level and then Name, so rows with a smaller Level come before
        /// rows with a larger one. Parent and Level are assigned only when not NULL. Depts is
        /// cleared first, so a closed connection leaves it empty and returns false.
        /// </summary>
        public override bool DeptsLoad(ClassDepts Depts)
        {
            Depts.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            MySqlCommand Command =
                new MySqlCommand("SELECT * FROM Depts ORDER BY Level, Name", Connection);
            Adapter.SelectCommand = Command;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            foreach (DataRow DR in ds.Tables[0].Rows)
            {
                ClassDept Dept = new ClassDept();
                Dept.ID = (int)DR["ID"];
                Dept.Name = (string)DR["Name"];
                if (!DR.IsNull("Parent")) Dept.Parent = (int)DR["Parent"];
                if (!DR.IsNull("Level")) Dept.Level = (int)DR["Level"];
                Depts.Add(Dept);
            }
            return true;
        }

        /// <summary>
        /// Inserts a Depts row and returns its new key, or 0. Unlike DeptEdit, it does not attach
        /// the shared Transaction.
        /// </summary>
        public override int DeptAdd(ClassDept obj)
        {
            MySqlCommand Command =
                new MySqlCommand("INSERT INTO Depts (" +
                    "Parent, " +
                    "Name, " +
                    "Level) VALUES (" +
                        "@Parent, " +
                        "@Name, " +
                        "@Level)", Connection);
            Command.Parameters.AddWithValue("@Parent", obj.Parent);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Level", obj.Level);
            try { Command.ExecuteNonQuery(); }
            catch { return 0; }
            Command.CommandText = "SELECT @@IDENTITY";
            object temp = Command.ExecuteScalar();
            if (temp == DBNull.Value) return 0;
            return Convert.ToInt32(temp);
        }

        /// <summary>
        /// Updates Parent, Name and Level of one Depts row. The command is enlisted in the shared
        /// Transaction, so the updates made by DeptMove all belong to the transaction that DeptMove
        /// opens. On failure, the exception message is written through ClassLog before returning
        /// false.
        /// </summary>
        public override bool DeptEdit(ClassDept obj)
        {
            MySqlCommand Command =
                new MySqlCommand("UPDATE Depts SET " +
                    "Parent = @Parent, " +
                    "Name = @Name, " +
                    "Level = @Level WHERE ID = @ID", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Parent", obj.Parent);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Level", obj.Level);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try { Command.ExecuteNonQuery(); }
            catch(Exception ex) {
                ClassLog.WriteEx("DeptEdit Exception " + ex.Message);
                return false;
                }
            return true;
        }

        /// <summary>
        /// Changes Level by -DeltaLevel for obj and for every item in Children, saving each through
        /// DeptEdit inside one transaction. The transaction is committed only if every update
        /// succeeds. For example, with DeltaLevel 1, a row at Level 3 and a child at Level 4 become
        /// 2 and 3. The caller supplies Children; this method does not look up descendants itself.
        /// </summary>
        public override bool DeptMove(ClassDept obj, int DeltaLevel, List<ClassDept> Children)
        {
            // The new transaction is stored in the shared Transaction member rather than a local,
            // which is how the DeptEdit calls below pick it up.
            Transaction = Connection.BeginTransaction();
            // Level is adjusted on the passed object itself before it is saved; the rollback paths
            // below act on the database only.
            obj.Level -= DeltaLevel;
            // The first failing update rolls back everything done so far and returns, leaving the
            // remaining children unprocessed.
            if (!DeptEdit(obj)) { Transaction.Rollback(); return false; }
            foreach (ClassDept item in Children)
            {
                item.Level -= DeltaLevel;
                if (!DeptEdit(item)) { Transaction.Rollback(); return false; }
            }
            // Commit is reached only after obj and every child have been updated.
            Transaction.Commit();
            return true;
        }

        public override bool DeptDel(int ID)
        {
            MySqlCommand Command = new MySqlCommand("DELETE FROM Depts WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Deletes every Depts row.
        /// </summary>
        public override bool DeptsDel()
        {
            MySqlCommand Command = new MySqlCommand("DELETE FROM Depts", Connection);
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Loads every PersPos row together with the position name from a LEFT JOIN. The query has
        /// no ORDER BY, so the list follows whatever order the server returns.
        /// </summary>
        public override bool PersonPositionsLoad(List<ClassPersonPosition> PersonPositions)
        {
            PersonPositions.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            MySqlCommand Command =
                new MySqlCommand("SELECT PersPos.*, Positions.Name AS p_name " +
                    "FROM PersPos " +
                    "LEFT JOIN Positions ON (PersPos.PositionID = Positions.ID)", Connection);
            Adapter.SelectCommand = Command;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            foreach (DataRow DR in ds.Tables[0].Rows)
            {
                ClassPersonPosition obj = new ClassPersonPosition();
                obj.ID = (int)DR["ID"];
                // PersonID and PositionID are cast directly and must be non-null. Only the IDs of
                // Person and Position are set here, plus the position name when the join finds
                // one.
                obj.Person.ID = (int)DR["PersonID"];
                obj.Position.ID = (int)DR["PositionID"];
                if (!DR.IsNull("p_name")) obj.Position.Name = (string)DR["p_name"];
                // Level is assigned only when the column is not NULL.
                if (!DR.IsNull("Level")) obj.Level = (int)DR["Level"];
                PersonPositions.Add(obj);
            }
            return true;
        }

        /// <summary>
        /// Inserts a PersPos row and returns its new key, or 0.
        /// </summary>
        public override int PersonPositionAdd(ClassPersonPosition obj)
        {
            MySqlCommand Command =
                new MySqlCommand("INSERT INTO PersPos (PersonID, PositionID, Level) " +
                    "VALUES (@PersonID, @PositionID, @Level)", Connection);
            Command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            Command.Parameters.AddWithValue("@PositionID", obj.Position.ID);
            // A Level without a value is sent as DBNull.Value so the column gets SQL NULL, which
            // PersonPositionsLoad reads back as an unset Level.
            if (obj.Level.HasValue)
                Command.Parameters.AddWithValue("@Level", obj.Level.Value);
            else Command.Parameters.AddWithValue("@Level", DBNull.Value);
            try { Command.ExecuteNonQuery(); }
            catch { return 0; }
            Command.CommandText = "SELECT @@IDENTITY";
            object temp = Command.ExecuteScalar();
            if (temp == DBNull.Value) return 0;
            return Convert.ToInt32(temp);
        }

        /// <summary>
        /// Updates all three columns of the PersPos row with obj.ID, handling a missing Level the
        /// same way as PersonPositionAdd.
        /// </summary>
        public override bool PersonPositionEdit(ClassPersonPosition obj)
        {
            MySqlCommand Command =
                new MySqlCommand("UPDATE PersPos SET " +
                    "PersonID = @PersonID, " +
                    "PositionID = @PositionID, " +
                    "Level = @Level " +
                    "WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            Command.Parameters.AddWithValue("@PositionID", obj.Position.ID);
            if (obj.Level.HasValue)
                Command.Parameters.AddWithValue("@Level", obj.Level.Value);
            else Command.Parameters.AddWithValue("@Level", DBNull.Value);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        public override bool PersonPositionDel(int ID)
        {
            MySqlCommand Command =
                new MySqlCommand("DELETE FROM PersPos WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
            try { Command.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Loads all TechProc rows ordered by Des. Apart from ID, every column is read only when
        /// not NULL; otherwise the property keeps the value the new object was created with.
        /// </summary>
        public override bool TechProcsLoad(ClassList<ClassTechProc> TPs)
        {
            TPs.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            MySqlCommand Command = new MySqlCommand("SELECT * FROM TechProc ORDER BY Des", Connection);
            Adapter.SelectCommand = Command;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            foreach (DataRow DR in ds.Tables[0].Rows)
            {
                ClassTechProc obj = new ClassTechProc();
                obj.ID = (int)DR["ID"];
                if (!DR.IsNull("Des")) obj.Des = (string)DR["Des"];
                if (!DR.IsNull("Name")) obj.Name = (string)DR["Name"];
                if (!DR.IsNull("Act")) obj.Act = (string)DR["Act"];
                if (!DR.IsNull("ActDate")) obj.ActDate = (DateTime)DR["ActDate"];
                if (!DR.IsNull("Mod")) obj.Mod = (int)DR["Mod"];
                if (!DR.IsNull("Notice")) obj.Notice = (string)DR["Notice"];
                if (!DR.IsNull("NoticeDate")) obj.NoticeDate = (DateTime)DR["NoticeDate"];
                // State is unboxed directly to ClassTechProc.eState, so the column value must
                // arrive with the enum's underlying integer type.
                if (!DR.IsNull("State")) obj.State = (ClassTechProc.eState)DR["State"];
                // Convert.ToBoolean accepts numeric storage such as 0 or 1, where a direct (bool)
                // unbox would fail.
                if (!DR.IsNull("Typical")) obj.Typical = Convert.ToBoolean(DR["Typical"]);
                if (!DR.IsNull("ProductID")) obj.Product.ID = (int)DR["ProductID"];
                // The Products column holds JSON that GetObjFromJson applies to obj. TechProcAdd
                // writes this column with GetJsonFromObj, so the two formats must stay compatible.
                if (!DR.IsNull("Products")) obj.GetObjFromJson((string)DR["Products"]);
                if (!DR.IsNull("Archive")) obj.Archive = Convert.ToBoolean(DR["Archive"]);
                TPs.Add(obj);
            }
            return true;
        }

        /// <summary>
        /// Inserts a TechProc row and returns its new key. It returns 0 when the insert throws, in
        /// which case the message is logged, or when the identity is NULL.
        /// </summary>
        public override int TechProcAdd(ClassTechProc obj)
        {
            // Mod is quoted with backticks because MOD is a reserved word in MySQL. The SELECT *
            // in TechProcsLoad needs no such quoting.
            MySqlCommand Command =
                new MySqlCommand("INSERT INTO TechProc (" +
                    "Des, " +
                    "Name, " +
                    "Act, " +
                    "ActDate, " +
                    "`Mod`, " +
                    "Notice, " +
                    "NoticeDate, " +
                    "State, " +
                    "Typical, " +
                    "ProductID, " +
                    "Products, " +
                    "Archive) VALUES (" +
                        "@Des, " +
                        "@Name, " +
                        "@Act, " +
                        "@ActDate, " +
                        "@Mod, " +
                        "@Notice, " +
                        "@NoticeDate, " +
                        "@State, " +
                        "@Typical, " +
                        "@ProductID, " +
                        "@Products, " +
                        "@Archive)", Connection);
            Command.Parameters.AddWithValue("@Des", obj.Des);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Act", obj.Act);
            // A date without a value is sent as DBNull so the column becomes NULL, which
            // TechProcsLoad treats as absent and leaves unassigned.
            if (obj.ActDate.HasValue)
                Command.Parameters.AddWithValue("@ActDate", obj.ActDate.Value);
            else Command.Parameters.AddWithValue("@ActDate", DBNull.Value);
            Command.Parameters.AddWithValue("@Mod", obj.Mod);
            Command.Parameters.AddWithValue("@Notice", obj.Notice);
            if (obj.NoticeDate.HasValue)
                Command.Parameters.AddWithValue("@NoticeDate", obj.NoticeDate.Value);
            else Command.Parameters.AddWithValue("@NoticeDate", DBNull.Value);
            // The enum is stored as its integer value, the form that TechProcsLoad casts back.
            Command.Parameters.AddWithValue("@State", (int)obj.State);
            Command.Parameters.AddWithValue("@Typical", obj.Typical);
            // A product key of 0 is stored as NULL, and TechProcsLoad skips a NULL ProductID. An
            // object with no product therefore round-trips without a 0 key being written.
            if (obj.Product.ID != 0)
                Command.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            else Command.Parameters.AddWithValue("@ProductID", DBNull.Value);
            // The Products property is serialized to JSON text for storage in a single column.
            Command.Parameters.AddWithValue("@Products", obj.GetJsonFromObj());
            Command.Parameters.AddWithValue("@Archive", obj.Archive);
            try { Command.ExecuteNonQuery(); }
            catch (Exception ex)
            {
                ClassLog.WriteEx("TechProcAdd Exception " + ex.Message);
                return 0;
            }
            Command.CommandText = "SELECT @@IDENTITY";
            object temp = Command.ExecuteScalar();
            if (temp == DBNull.Value) return 0;
            return Convert.ToInt32(temp);
        }
    }
}

/*
 * Maps the TechDoc, Positions, Tools, Depts, PersPos, TechProc, OpTP and Works tables to and from
 * in-memory objects, using SQL Server commands on the class's shared Connection, Adapter and
 * Transaction members. Load methods clear the target list and return false if the connection is
 * not open. Otherwise they fill a DataSet through Adapter and copy each row into a new object,
 * skipping NULL columns. Add methods insert a row, then read @@IDENTITY on the same command to
 * return the new key, or 0 when the insert fails. Edit and Del methods catch errors from their
 * statement and return false. DeptMove and TechProcDel open a transaction into the shared
 * Transaction member, and the helpers they call attach that member to their commands, so all the
 * statements commit or roll back together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;

namespace Comp
{
    public partial class ClassDB_SQL: ClassDB
    {
        /// <summary>
        /// Writes every column of an existing TechDoc row from obj, matched by obj.ID; the product
        /// link is stored as obj.Product.ID as is. Returns false only if the statement throws, and
        /// true otherwise, even when no row has that ID, since the affected-row count is not
        /// checked.
        /// </summary>
        public override bool TechDocEdit(ClassTechDoc obj)
        {
            SqlCommand Command = new SqlCommand(
                "UPDATE TechDoc SET ProductID = @ProductID, Des = @Des, [Name] = @Name, [Format] = @Format, [Note] = @Note, [Path] = @Path WHERE [ID] = @ID",
                Connection);
            Command.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            Command.Parameters.AddWithValue("@Des", obj.Des);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Format", obj.Format);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            Command.Parameters.AddWithValue("@Path", obj.Path);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try { Command.ExecuteNonQuery(); } catch { return false; }            
            return true;
        }
        /// <summary>
        /// Deletes one TechDoc row by key. A missing ID still yields true because the row count
        /// from ExecuteNonQuery is ignored; only an exception gives false.
        /// </summary>
        public override bool TechDocDel(int ID)
        {
            SqlCommand Command = new SqlCommand("DELETE FROM TechDoc WHERE [ID] = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
            try { Command.ExecuteNonQuery(); } catch { return false; }            
            return true;
        }        
        /// <summary>
        /// Empties the whole TechDoc table in one statement with no transaction, returning false
        /// only if the server raises an error.
        /// </summary>
        public override bool TechDocsDel()
        {
            SqlCommand Command = new SqlCommand("DELETE FROM TechDoc", Connection);
            try { Command.ExecuteNonQuery(); } catch { return false; }            
            return true;
        }
        /// <summary>
        /// Rebuilds Items from the Positions table sorted by Name. Items is cleared before the
        /// connection check, so a closed connection leaves the caller with an empty list and false.
        /// </summary>
        public override bool PositionsLoad(ClassList<ClassPosition> Items)
        {
            Items.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            SqlCommand f_command = new SqlCommand("SELECT * FROM [Positions] ORDER BY [Name]", Connection);
            // Adapter is a shared member; each load swaps in its own SELECT before Fill, so the
            // adapter carries only the last query used.
            Adapter.SelectCommand = f_command;
            DataSet dataset = new DataSet();
            // Fill puts the result in Tables[0]. An exception from Fill or from a cast below is
            // not caught here and reaches the caller.
            Adapter.Fill(dataset);
            foreach (DataRow row in dataset.Tables[0].Rows)
            {
                ClassPosition obj = new ClassPosition();                
                // ID and Name are cast without a NULL check, so these columns must hold values;
                // Code is optional and stays unset when NULL.
                obj.ID = (int)row["ID"];
                obj.Name = (string)row["Name"];
                if (!row.IsNull("Code")) obj.Code = (string)row["Code"];
                Items.Add(obj);
            }
            return true;
        }
        public override int PositionAdd(ClassPosition obj)
        {
            SqlCommand Command = new SqlCommand(
                "INSERT INTO [Positions] ([Name], [Code]) VALUES (@Name, @Code)",
                Connection);
            // Attaching the shared Transaction lets the insert run while a transaction is pending
            // on the connection, which SqlClient refuses for a command without it.
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Code", obj.Code);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try { Command.ExecuteNonQuery(); } catch { return 0 ; }
            // Reusing the same command keeps it in the same connection session, which is what
            // @@IDENTITY reads from; the parameters still on the command are not referenced by
            // this text.
            Command.CommandText = "SELECT @@IDENTITY";
            var res = Command.ExecuteScalar();
            if (res == DBNull.Value) { return 0; }
            // @@IDENTITY comes back as a SQL numeric, so Convert.ToInt32 is used; an (int) cast
            // would fail on the boxed decimal.
            return Convert.ToInt32(res);
        }
        /// <summary>
        /// Updates Name and Code of the position with obj.ID; the result is false only on an
        /// exception.
        /// </summary>
        public override bool PositionEdit(ClassPosition obj)
        {
            SqlCommand Command = new SqlCommand(
                "UPDATE [Positions] SET [Name] = @Name, [Code] = @Code WHERE [ID] = @ID",
                Connection);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Code", obj.Code);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try { Command.ExecuteNonQuery(); } catch { return false; }            
            return true;
        }
        /// <summary>
        /// Deletes one position by key; true unless the statement throws, even if no row matched.
        /// </summary>
        public override bool PositionDel(int ID)
        {
            SqlCommand Command = new SqlCommand("DELETE FROM [Positions] WHERE [ID] = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
            try { Command.ExecuteNonQuery(); } catch { return false; }            
            return true;
        }        
        /// <summary>
        /// Removes every row from Positions, without a transaction.
        /// </summary>
        public override bool PositionsDel()
        {
            SqlCommand Command = new SqlCommand("DELETE FROM [Positions]", Connection);
            try { Command.ExecuteNonQuery(); } catch { return false; }            
            return true;
        }
        /// <summary>
        /// Same load pattern as PositionsLoad for Tools: clear, check the connection, fill, then
        /// map the rows in Name order. Des and Note stay unset when NULL.
        /// </summary>
        public override bool ToolsLoad(ClassList<ClassTool> Items)
        {
            Items.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            SqlCommand f_command = new SqlCommand("SELECT * FROM [Tools] ORDER BY [Name]", Connection);
            Adapter.SelectCommand = f_command;
            DataSet dataset = new DataSet();
            Adapter.Fill(dataset);
            foreach (DataRow row in dataset.Tables[0].Rows)
            {
                ClassTool obj = new ClassTool();                
                obj.ID = (int)row["ID"];
                obj.Name = (string)row["Name"];
                if (!row.IsNull("Des")) obj.Des = (string)row["Des"];
                if (!row.IsNull("Note")) obj.Note = (string)row["Note"];
                Items.Add(obj);
            }
            return true;
        }
        public override int ToolAdd(ClassTool obj)
        {
            SqlCommand Command = new SqlCommand(
                "INSERT INTO [Tools] ([Name], [Des], [Note]) VALUES (@Name, @Des, @Note)",
                Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Des", obj.Des);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            try { Command.ExecuteNonQuery(); } catch { return 0; }
            Command.CommandText = "SELECT @@IDENTITY";
            var res = Command.ExecuteScalar();
            if (res == DBNull.Value) { return 0; }
            return Convert.ToInt32(res);
        }
        /// <summary>
        /// Rewrites Name, Des and Note of the tool with obj.ID; false only on an exception.
        /// </summary>
        public override bool ToolEdit(ClassTool obj)
        {
            SqlCommand Command = new SqlCommand(
                "UPDATE [Tools] SET [Name] = @Name, [Des] = @Des, [Note] = @Note WHERE [ID] = @ID",
                Connection);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Des", obj.Des);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try { Command.ExecuteNonQuery(); } catch { return false; }            
            return true;
        }
        /// <summary>
        /// Deletes one tool by key; the row count is not checked.
        /// </summary>
        public override bool ToolDel(int ID)
        {
            SqlCommand Command = new SqlCommand("DELETE FROM [Tools] WHERE [ID] = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
            try { Command.ExecuteNonQuery(); } catch { return false; }            
            return true;
        }        
        /// <summary>
        /// Removes every row from Tools, without a transaction.
        /// </summary>
        public override bool ToolsDel()
        {
            SqlCommand Command = new SqlCommand("DELETE FROM [Tools]", Connection);
            try { Command.ExecuteNonQuery(); } catch { return false; }            
            return true;
        }
        /// <summary>
        /// Loads departments ordered by Level, then Name, so rows at Level 1 come before Level 2
        /// and names within a level are alphabetical; SQL Server sorts NULL Levels ahead of all
        /// others. Parent and Level are copied only when not NULL.
        /// </summary>
        public override bool DeptsLoad(ClassDepts Depts)
        {
            Depts.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            SqlCommand f_command = new SqlCommand("SELECT * FROM [Depts] ORDER BY [Level], [Name]", Connection);
            Adapter.SelectCommand = f_command;
            DataSet dataset = new DataSet();
            Adapter.Fill(dataset);
            foreach (DataRow row in dataset.Tables[0].Rows)
            {
                ClassDept obj = new ClassDept();                
                obj.ID = (int)row["ID"];
                obj.Name = (string)row["Name"];
                if (!row.IsNull("Parent")) obj.Parent = (int)row["Parent"];
                if (!row.IsNull("Level")) obj.Level = (int)row["Level"];
                Depts.Add(obj);
            }
            return true;
        }
        /// <summary>
        /// Inserts a department and returns its identity, or 0. Unlike DeptEdit, this command is
        /// not given the shared Transaction.
        /// </summary>
        public override int DeptAdd(ClassDept obj)
        {
            SqlCommand Command = new SqlCommand(
                "INSERT INTO Depts ([Parent], [Name], [Level]) VALUES (@Parent, @Name, @Level)",
                Connection);
            Command.Parameters.AddWithValue("@Parent", obj.Parent);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Level", obj.Level);
            try { Command.ExecuteNonQuery(); } catch { return 0; }
            Command.CommandText = "SELECT @@IDENTITY";
            var res = Command.ExecuteScalar();
            if (res == DBNull.Value) { return 0; }
            return Convert.ToInt32(res);
        }
        /// <summary>
        /// Writes Parent, Name and Level for the row with obj.ID. The command is attached to the
        /// shared Transaction, so calls from DeptMove become part of the transaction it opened. A
        /// failure is logged with the exception message and reported as false.
        /// </summary>
        public override bool DeptEdit(ClassDept obj)
        {
            SqlCommand Command = new SqlCommand(
                    "UPDATE Depts SET [Parent] = @Parent, [Name] = @Name, [Level] = @Level WHERE [ID] = @ID", 
                Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Parent", obj.Parent);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Level", obj.Level);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try { Command.ExecuteNonQuery(); } catch(Exception e)
            {
                ClassLog.WriteEx("DeptEdit Exception " + e.Message);
                return false;
            }            
            return true;
        }
        /// <summary>
        /// Shifts a department and the given children by the same level offset inside one
        /// transaction, lowering each Level by DeltaLevel and saving it through DeptEdit. Example:
        /// with DeltaLevel 1, a department at Level 3 with children at 4 and 5 ends at 2, 3 and 4;
        /// with DeltaLevel -2, Level 3 becomes 5. Children is used as given, so the caller decides
        /// which rows move.
        /// </summary>
        public override bool DeptMove(ClassDept obj, int DeltaLevel, List<ClassDept> Children)
        {
            // The new transaction is stored in the shared member before any DeptEdit call, because
            // DeptEdit reads that member to enlist its command.
            Transaction=Connection.BeginTransaction();
            obj.Level -= DeltaLevel;
            if (!DeptEdit(obj))
            {
                // The first failed update rolls back every update already made in this move, and
                // the method stops there.
                Transaction.Rollback();
                return false;
            }
            foreach (ClassDept child in Children) {
                child.Level -= DeltaLevel;
                if (!DeptEdit(child))
                {
                    Transaction.Rollback();
                    return false;
                }
            }
            // The commit happens only after the parent and all children were saved, so the
            // database never keeps a partial move.
            Transaction.Commit();
            return true;
        }
        /// <summary>
        /// Deletes one department by key; child rows pointing to it through Parent are not touched
        /// here.
        /// </summary>
        public override bool DeptDel(int ID)
        {
            SqlCommand Command = new SqlCommand("DELETE FROM Depts WHERE [ID] = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
            try { Command.ExecuteNonQuery(); } catch { return false; }            
            return true;
        }
        /// <summary>
        /// Removes every row from Depts, without a transaction.
        /// </summary>
        public override bool DeptsDel()
        {
            SqlCommand Command = new SqlCommand("DELETE FROM Depts", Connection);
            try { Command.ExecuteNonQuery(); } catch { return false; }            
            return true;
        }
        /// <summary>
        /// Loads all person-position links in no set order. The LEFT JOIN keeps links whose
        /// PositionID has no matching Positions row; for those, p_name is NULL and the position
        /// keeps only its ID.
        /// </summary>
        public override bool PersonPositionsLoad(List<ClassPersonPosition> PersonPositions)
        {
            PersonPositions.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            SqlCommand f_command = new SqlCommand("SELECT PersPos.*, Positions.Name AS p_name FROM PersPos LEFT JOIN Positions ON (PersPos.PositionID = Positions.ID)", Connection);
            Adapter.SelectCommand = f_command;
            DataSet dataset = new DataSet();
            Adapter.Fill(dataset);
            foreach (DataRow row in dataset.Tables[0].Rows)
            {
                ClassPersonPosition PersonPosition = new ClassPersonPosition();                
                PersonPosition.ID = (int)row["ID"];                
                // PersonID and PositionID are read without a NULL check, so both columns must be
                // filled; Level is optional.
                PersonPosition.Person.ID = (int)row["PersonID"];
                PersonPosition.Position.ID = (int)row["PositionID"];
                if (!row.IsNull("p_name")) PersonPosition.Position.Name = (string)row["p_name"];
                if (!row.IsNull("Level")) PersonPosition.Level = (int)row["Level"];
                PersonPositions.Add(PersonPosition);
            }
            return true;
        }
        /// <summary>
        /// Inserts a person-position link and returns its identity, or 0 on failure.
        /// </summary>
        public override int PersonPositionAdd(ClassPersonPosition obj)
        {
            SqlCommand Command = new SqlCommand(
                "INSERT INTO PersPos ([PersonID], [PositionID], [Level]) VALUES (@PersonID, @PositionID, @Level)",
                Connection);
            Command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            Command.Parameters.AddWithValue("@PositionID", obj.Position.ID);
            // The nullable Level is unwrapped to int only when it has a value; otherwise
            // DBNull.Value is sent, which is how ADO.NET passes SQL NULL.
            if (obj.Level.HasValue) Command.Parameters.AddWithValue("@Level", (int)obj.Level);
            else Command.Parameters.AddWithValue("@Level", DBNull.Value);
            try { Command.ExecuteNonQuery(); } catch { return 0; }
            Command.CommandText = "SELECT @@IDENTITY";
            var res = Command.ExecuteScalar();
            if (res == DBNull.Value) { return 0; }
            return Convert.ToInt32(res);
        }
        /// <summary>
        /// Rewrites the person, position and Level of the link with obj.ID, handling a missing
        /// Level the same way as PersonPositionAdd.
        /// </summary>
        public override bool PersonPositionEdit(ClassPersonPosition obj)
        {
            SqlCommand Command = new SqlCommand(
                    "UPDATE [PersPos] SET [PersonID] = @PersonID, [PositionID] = @PositionID, [Level] = @Level WHERE [ID] = @ID",
                Connection);
            Command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            Command.Parameters.AddWithValue("@PositionID", obj.Position.ID);
            if (obj.Level.HasValue) Command.Parameters.AddWithValue("@Level", (int)obj.Level);
            else Command.Parameters.AddWithValue("@Level", DBNull.Value);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try { Command.ExecuteNonQuery(); } catch { return false; }
            return true;
        }
        /// <summary>
        /// Deletes one link by key; false only if the statement throws.
        /// </summary>
        public override bool PersonPositionDel(int ID)
        {
            SqlCommand Command = new SqlCommand("DELETE FROM PersPos WHERE [ID] = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
            try { Command.ExecuteNonQuery(); } catch { return false; }
            return true;
        }
        /// <summary>
        /// Loads technical processes ordered by Des. Every column except ID is optional and stays
        /// unset when NULL. The Products column holds JSON that GetObjFromJson reads into the
        /// object, the counterpart of GetJsonFromObj used when saving.
        /// </summary>
        public override bool TechProcsLoad(ClassList<ClassTechProc> TPs)
        {
            TPs.Clear();            
            if (Connection.State != ConnectionState.Open) return false;
            SqlCommand f_command = new SqlCommand("SELECT * FROM [TechProc] ORDER BY [Des]", Connection);
            Adapter.SelectCommand = f_command;
            DataSet dataset = new DataSet();
            Adapter.Fill(dataset);            
            foreach (DataRow row in dataset.Tables[0].Rows)
            {                
                ClassTechProc TP = new ClassTechProc();
                TP.ID = (int) row["ID"];
                if (!row.IsNull("Des")) TP.Des = (string)row["Des"];
                if (!row.IsNull("Name")) TP.Name = (string)row["Name"];
                if (!row.IsNull("Act")) TP.Act = (string)row["Act"];
                if (!row.IsNull("ActDate")) TP.ActDate = (DateTime)row["ActDate"];
                if (!row.IsNull("Mod")) TP.Mod = (int)row["Mod"];
                if (!row.IsNull("Notice")) TP.Notice = (string)row["Notice"];
                if (!row.IsNull("NoticeDate")) TP.NoticeDate = (DateTime)row["NoticeDate"];
                // TechProcAdd and TechProcEdit write State as (int)obj.State, and this line reads
                // it back by casting the column value to eState.
                if (!row.IsNull("State")) TP.State = (ClassTechProc.eState)row["State"];
                if (!row.IsNull("Typical")) TP.Typical = (bool)row["Typical"];
                // A NULL ProductID leaves Product.ID unset; the Add and Edit methods store a
                // Product.ID of 0 as NULL, so the two sides correspond.
                if (!row.IsNull("ProductID")) TP.Product.ID = (int)row["ProductID"];
                if (!row.IsNull("Products")) TP.GetObjFromJson((string)row["Products"]);
                if (!row.IsNull("Archive")) TP.Archive = (bool)row["Archive"];
                TPs.Add(TP);
            }
            return true;
        }
        /// <summary>
        /// Inserts a technical process with all its columns and returns the new identity, or 0 if
        /// the insert throws or no identity is reported. Empty dates go in as NULL, a Product.ID of
        /// 0 is stored as NULL, and the product list is saved as JSON from GetJsonFromObj.
        /// </summary>
        public override int TechProcAdd(ClassTechProc obj)
        {
            SqlCommand Command = new SqlCommand(
                "INSERT INTO TechProc ([Des], [Name], [Act], [ActDate], [Mod], [Notice], [NoticeDate], [State], [Typical], [ProductID], [Products], [Archive]) VALUES (@Des, @Name, @Act, @ActDate, @Mod, @Notice, @NoticeDate, @State, @Typical, @ProductID, @Products, @Archive)",
                Connection);
            Command.Parameters.AddWithValue("@Des", obj.Des);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Act", obj.Act);
            // ActDate and NoticeDate are nullable; a value is unwrapped to DateTime, and an empty
            // one is sent as SQL NULL.
            if (obj.ActDate.HasValue) Command.Parameters.AddWithValue("@ActDate", (DateTime)obj.ActDate);
            else Command.Parameters.AddWithValue("@ActDate", DBNull.Value);
            Command.Parameters.AddWithValue("@Mod", obj.Mod);
            Command.Parameters.AddWithValue("@Notice", obj.Notice);
            if (obj.NoticeDate.HasValue) Command.Parameters.AddWithValue("@NoticeDate", (DateTime)obj.NoticeDate);
            else Command.Parameters.AddWithValue("@NoticeDate", DBNull.Value);
            Command.Parameters.AddWithValue("@State", (int)obj.State);
            Command.Parameters.AddWithValue("@Typical", obj.Typical);
            // A Product.ID of 0 means no product and is stored as NULL rather than as a key of 0.
            if (obj.Product.ID != 0) { Command.Parameters.AddWithValue("@ProductID", obj.Product.ID); }
            else Command.Parameters.AddWithValue("@ProductID", DBNull.Value);
            Command.Parameters.AddWithValue("@Products", obj.GetJsonFromObj());
            Command.Parameters.AddWithValue("@Archive", obj.Archive);
            try { Command.ExecuteNonQuery(); } catch { return 0; }
            Command.CommandText = "SELECT @@IDENTITY";
            var res = Command.ExecuteScalar();
            if (res == DBNull.Value) { return 0; }
            return Convert.ToInt32(res);
        }
        /// <summary>
        /// Applies the same column mapping as TechProcAdd to the row with obj.ID; returns false
        /// only if the update throws.
        /// </summary>
        public override bool TechProcEdit(ClassTechProc obj)
        {
            SqlCommand Command = new SqlCommand(
                "UPDATE [TechProc] SET [Des] = @Des, [Name] = @Name, [Act] = @Act, [ActDate] = @ActDate, [Mod] = @Mod, [Notice] = @Notice, [NoticeDate] = @NoticeDate, [State] = @State, [Typical] = @Typical, [ProductID] = @ProductID, [Products] = @Products, [Archive] = @Archive WHERE [ID] = @ID",                
                Connection);
            Command.Parameters.AddWithValue("@Des", obj.Des);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Act", obj.Act);
            if (obj.ActDate.HasValue) { Command.Parameters.AddWithValue("@ActDate", (DateTime)obj.ActDate); }
            else Command.Parameters.AddWithValue("@ActDate", DBNull.Value);
            Command.Parameters.AddWithValue("@Mod", obj.Mod);
            Command.Parameters.AddWithValue("@Notice", obj.Notice);
            if (obj.NoticeDate.HasValue) { Command.Parameters.AddWithValue("@NoticeDate", (DateTime)obj.NoticeDate); }
            else Command.Parameters.AddWithValue("@NoticeDate", DBNull.Value);
            Command.Parameters.AddWithValue("@State", (int)obj.State);
            Command.Parameters.AddWithValue("@Typical", obj.Typical);
            if (obj.Product.ID != 0) { Command.Parameters.AddWithValue("@ProductID", obj.Product.ID); }
            else Command.Parameters.AddWithValue("@ProductID", DBNull.Value);
            Command.Parameters.AddWithValue("@Products", obj.GetJsonFromObj());
            Command.Parameters.AddWithValue("@Archive", obj.Archive);            
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try { Command.ExecuteNonQuery(); } catch { return false; }
            return true;
        }
        /// <summary>
        /// Deletes a technical process together with its operations in one transaction. OpsTPDel
        /// first removes the OpTP rows for that ID, then the TechProc row is deleted. A failure in
        /// either step rolls back both, so operations are never removed while their process
        /// remains.
        /// </summary>
        public override bool TechProcDel(int ID)
        {
            // The transaction is stored in the shared member before OpsTPDel is called, because
            // OpsTPDel attaches that member to its own command.
            Transaction=Connection.BeginTransaction();
            //удаление операций техпроцесса
            if (!OpsTPDel(ID))
            {
                Transaction.Rollback();
                return false;
            }
            //удаление техпроцесса
            SqlCommand Command = new SqlCommand("DELETE FROM TechProc WHERE [ID] = @ID", Connection);
            // This makes the delete join the same transaction as the operation delete, so the
            // rollback and commit below cover it.
            Command.Transaction=Transaction;
            Command.Parameters.AddWithValue("@ID", ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch {
                Transaction.Rollback();
                return false;
            }
            // The commit runs only after both deletes succeeded.
            Transaction.Commit();
            return true;
        }
        /// <summary>
        /// Deletes every TechProc row without a transaction and leaves OpTP untouched; OpsTPDelAll
        /// clears that table separately.
        /// </summary>
        public override bool TechProcDelAll()
        {
            SqlCommand Command = new SqlCommand("DELETE FROM TechProc", Connection);
            try { Command.ExecuteNonQuery(); } catch { return false; }            
            return true;
        }
        public override bool OpsTPLoad(int TProcID, ClassList<ClassTechProcOp> Recs, int MapID = 0)
        {
            Recs.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            // The LEFT JOINs keep operations whose OperationID, DeptID or PartnerID has no match;
            // the joined names then come back NULL, and only the IDs are set.
            string Params = "SELECT OpTP.*, Operation.Code AS op_code, Operation.Name AS op_name, Depts.Name AS d_name, Providers.Name AS p_name FROM OpTP LEFT JOIN Operation ON (OpTP.OperationID = Operation.ID) LEFT JOIN Depts ON (OpTP.DeptID = Depts.ID) LEFT JOIN Providers ON (OpTP.PartnerID = Providers.ID)";
            if (TProcID != 0) Params += " WHERE TProcID = @TProcID";
            // The second condition starts with AND only when the first already opened a WHERE
            // clause.
            if (MapID != 0) Params += (TProcID != 0 ? " AND" : " WHERE") + " MapID = @MapID";
            // Num is read as a string, so the ordering is textual: "10" sorts before "2".
            Params += " ORDER BY OpTP.Num";
            SqlCommand f_command = new SqlCommand(Params, Connection);            
            // Parameters are added under the same conditions as the clauses that name them, so
            // every placeholder in the text has a value.
            if (TProcID != 0) f_command.Parameters.AddWithValue("@TProcID", TProcID);
            if (MapID != 0) f_command.Parameters.AddWithValue("@MapID", MapID);
            Adapter.SelectCommand = f_command;
            DataSet dataset = new DataSet();
            Adapter.Fill(dataset);            
            foreach (DataRow row in dataset.Tables[0].Rows)
            {
                ClassTechProcOp obj = new ClassTechProcOp();
                // SN is a 1-based running number in load order, taken from the list size before
                // the add: the first row gets 1, the second 2. It comes from the row's position,
                // not from the database.
                obj.SN = Recs.Count + 1;
                obj.ID = (int)row["ID"];
                if (!row.IsNull("TProcID")) obj.TP.ID = (int)row["TProcID"];
                if (!row.IsNull("Num")) obj.Num = (string)row["Num"];
                if (!row.IsNull("Content")) obj.Content = (string)row["Content"];
                if (!row.IsNull("OperationID")) obj.Operation.ID = (int)row["OperationID"];
                if (!row.IsNull("op_code")) obj.Operation.Code = (string)row["op_code"];
                if (!row.IsNull("op_name")) obj.Operation.Name = (string)row["op_name"];
                if (!row.IsNull("DeptID")) obj.Dept.ID = (int)row["DeptID"];
                if (!row.IsNull("d_name")) obj.Dept.Name = (string)row["d_name"];
                // The Ext column holds JSON that GetObjFromJson applies to this object; OpTPAdd
                // and OpTPEdit write it from GetJsonFromObj.
                if (!row.IsNull("Ext")) obj.GetObjFromJson((string)row["Ext"]);
                if (!row.IsNull("MapID")) obj.Map.ID = (int)row["MapID"];
                if (!row.IsNull("Path")) obj.Path = (string)row["Path"];
                if (!row.IsNull("Coop")) obj.Coop = (bool)row["Coop"];
                if (!row.IsNull("PartnerID")) obj.Partner.ID = (int)row["PartnerID"];
                if (!row.IsNull("p_name")) obj.Partner.Name = (string)row["p_name"];
                Recs.Add(obj);
            }
            return true;
        }
        /// <summary>
        /// Inserts an operation and returns its identity, or 0 after logging when the insert
        /// throws. Zero IDs for the process, department, map and partner are written as NULL, while
        /// OperationID is written as is.
        /// </summary>
        public override int OpTPAdd(ClassTechProcOp obj)
        {
            SqlCommand Command = new SqlCommand(
                "INSERT INTO OpTP ([TProcID], [Num], [OperationID], [Content], [DeptID], [Ext], [MapID], [Path], [Coop], [PartnerID]) VALUES (@TProcID, @Num, @OperationID, @Content, @DeptID, @Ext, @MapID, @Path, @Coop, @PartnerID)",
                Connection);
            if (obj.TP.ID != 0) Command.Parameters.AddWithValue("@TProcID", obj.TP.ID);
            else Command.Parameters.AddWithValue("@TProcID", DBNull.Value);
            Command.Parameters.AddWithValue("@Num", obj.Num);
            Command.Parameters.AddWithValue("@OperationID", obj.Operation.ID);
            Command.Parameters.AddWithValue("@Content", obj.Content);
            if (obj.Dept.ID != 0) Command.Parameters.AddWithValue("@DeptID", obj.Dept.ID);
            else Command.Parameters.AddWithValue("@DeptID", DBNull.Value);
            Command.Parameters.AddWithValue("@Ext", obj.GetJsonFromObj());
            if (obj.Map.ID != 0) Command.Parameters.AddWithValue("@MapID", obj.Map.ID);
            else Command.Parameters.AddWithValue("@MapID", DBNull.Value);
            Command.Parameters.AddWithValue("@Path", obj.Path);
            Command.Parameters.AddWithValue("@Coop", obj.Coop);
            if (obj.Partner.ID != 0) Command.Parameters.AddWithValue("@PartnerID", obj.Partner.ID);
            else Command.Parameters.AddWithValue("@PartnerID", DBNull.Value);
            // Logs the exception message through ClassLog before returning 0; most other Add
            // methods here return 0 without logging.
            try { Command.ExecuteNonQuery(); }
            catch (Exception e) {
                ClassLog.WriteEx("OpTPAdd Exception " + e.Message);
                return 0;
            }
            Command.CommandText = "SELECT @@IDENTITY";
            var res = Command.ExecuteScalar();
            if (res == DBNull.Value) { return 0; }
            return Convert.ToInt32(res);
        }
        /// <summary>
        /// Applies the same mapping as OpTPAdd to the row with obj.ID, including the zero-to-NULL
        /// rule and logging on failure.
        /// </summary>
        public override bool OpTPEdit(ClassTechProcOp obj)
        {
            SqlCommand Command = new SqlCommand(
                "UPDATE OpTP SET [TProcID] = @TProcID, [Num] = @Num, [OperationID] = @OperationID, [Content] = @Content, [DeptID] = @DeptID, [Ext] = @Ext, [MapID] = @MapID, [Path] = @Path, [Coop] = @Coop, [PartnerID] = @PartnerID WHERE [ID] = @ID",
                Connection);
            if (obj.TP.ID != 0) Command.Parameters.AddWithValue("@TProcID", obj.TP.ID);
            else Command.Parameters.AddWithValue("@TProcID", DBNull.Value);
            Command.Parameters.AddWithValue("@Num", obj.Num);
            Command.Parameters.AddWithValue("@OperationID", obj.Operation.ID);
            Command.Parameters.AddWithValue("@Content", obj.Content);
            if (obj.Dept.ID != 0) Command.Parameters.AddWithValue("@DeptID", obj.Dept.ID);
            else Command.Parameters.AddWithValue("@DeptID", DBNull.Value);
            Command.Parameters.AddWithValue("@Ext", obj.GetJsonFromObj());
            if (obj.Map.ID != 0) Command.Parameters.AddWithValue("@MapID", obj.Map.ID);
            else Command.Parameters.AddWithValue("@MapID", DBNull.Value);
            Command.Parameters.AddWithValue("@Path", obj.Path);
            Command.Parameters.AddWithValue("@Coop", obj.Coop);
            if (obj.Partner.ID != 0) Command.Parameters.AddWithValue("@PartnerID", obj.Partner.ID);
            else Command.Parameters.AddWithValue("@PartnerID", DBNull.Value);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try { Command.ExecuteNonQuery(); }
            catch (Exception e) {
                ClassLog.WriteEx("OpTPEdit Exception " + e.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes one operation by key, with no transaction.
        /// </summary>
        public override bool OpTPDel(int ID)
        {
            SqlCommand Command = new SqlCommand("DELETE FROM OpTP WHERE [ID] = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
            try { Command.ExecuteNonQuery(); } catch { return false; }            
            return true;
        }
        /// <summary>
        /// Deletes every operation of one process. The command uses the shared Transaction, so when
        /// called from TechProcDel the delete is undone if the process delete fails.
        /// </summary>
        public override bool OpsTPDel(int TProcID)
        {
            SqlCommand Command = new SqlCommand("DELETE FROM OpTP WHERE [TProcID] = @TProcID", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@TProcID", TProcID);
            try { Command.ExecuteNonQuery(); } catch { return false; }
            return true;
        }
        /// <summary>
        /// Removes every row from OpTP, without a transaction.
        /// </summary>
        public override bool OpsTPDelAll()
        {
            SqlCommand Command = new SqlCommand("DELETE FROM OpTP", Connection);
            try { Command.ExecuteNonQuery(); } catch { return false; }            
            return true;
        }
        /// <summary>
        /// Loads Works in Name order, mapping only ID and Name, both read without a NULL check.
        /// </summary>
        public override bool WorksLoad(ClassList<ClassWork> Items)
        {
            Items.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            SqlCommand f_command = new SqlCommand("SELECT * FROM [Works] ORDER BY [Name]", Connection);
            Adapter.SelectCommand = f_command;
            DataSet dataset = new DataSet();
            Adapter.Fill(dataset);
            foreach (DataRow row in dataset.Tables[0].Rows)
            {
                ClassWork obj = new ClassWork();                
                obj.ID = (int)row["ID"];
                obj.Name = (string)row["Name"];
                Items.Add(obj);
            }
            return true;
        }
        /// <summary>
        /// Inserts a work and returns its identity, or 0. Like PositionAdd, it is attached to the
        /// shared Transaction.
        /// </summary>
        public override int WorkAdd(ClassWork obj)
        {
            SqlCommand Command = new SqlCommand(
                "INSERT INTO [Works] ([Name]) VALUES (@Name)",
                Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Name", obj.Name);
            try { Command.ExecuteNonQuery(); } catch { return 0; }
            Command.CommandText = "SELECT @@IDENTITY";
            var res = Command.ExecuteScalar();
            if (res == DBNull.Value) { return 0; }
            return Convert.ToInt32(res);
        }
        /// <summary>
        /// Renames the work with obj.ID; the result is false only on an exception.
        /// </summary>
        public override bool WorkEdit(ClassWork obj)
        {
            SqlCommand Command = new SqlCommand(
                "UPDATE [Works] SET [Name] = @Name WHERE [ID] = @ID", Connection);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try { Command.ExecuteNonQuery(); } catch { return false; }            
            return true;
        }        
    }
}

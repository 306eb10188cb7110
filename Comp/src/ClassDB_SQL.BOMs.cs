/*
 * Reads and writes SQL Server rows through SqlClient for document-to-order links, BOMs, shifts,
 * production tasks, bills, roles and reference services. Every method builds a parameterised
 * SqlCommand on the shared Connection. Load methods clear their target list and return false
 * unless the connection is open. They then fill a DataSet through the shared Adapter and map each
 * row to an object. Add methods insert a row, then read @@IDENTITY on the same command, and return
 * 0 when the insert throws. Edit and delete methods return false when their statement throws. Only
 * a few commands attach this.Transaction, and roles are also kept in the _Roles list.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlTypes;
using Npgsql;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using static System.Windows.Forms.LinkLabel;

namespace Comp
{

    public partial class ClassDB_SQL : ClassDB
    {

        #region LinkDocOrder
        /// <summary>
        /// Inserts one link between obj.Doc and obj.CustOrder and returns its new ID, or 0 when the
        /// insert throws or no identity comes back. obj.ID is left unchanged, so callers must take
        /// the ID from the return value.
        /// </summary>
        public override int LinkDocOrderAdd(ClassLinkDocOrder obj)
        {

            SqlCommand cm = new SqlCommand("INSERT INTO LinkDocOrder (DocID, CustOrderID) VALUES (@DocID, @CustOrderID)", this.Connection);
            cm.Parameters.AddWithValue("@DocID", obj.Doc.ID);
            cm.Parameters.AddWithValue("@CustOrderID", obj.CustOrder.ID);

            // A failed insert returns 0 here, so the identity query below only runs after a row
            // was written.
            try { cm.ExecuteNonQuery(); }
            catch { return 0; }

            // @@IDENTITY is the last identity the session generated, so it must run on this same
            // connection straight after the insert. SQL Server returns it as a numeric value,
            // which is why Convert.ToInt32 is used rather than an unboxing cast. Exceptions from
            // this step are not caught.
            cm.CommandText = "SELECT @@IDENTITY";
            object id = cm.ExecuteScalar();
            if (id is DBNull) return 0;
            return Convert.ToInt32(id);
        }

        /// <summary>
        /// Rewrites both foreign keys of the link with obj.ID. True means the UPDATE ran, even when
        /// no row had that ID.
        /// </summary>
        public override bool LinkDocOrderEdit(ClassLinkDocOrder obj)
        {
            SqlCommand cm = new SqlCommand("UPDATE LinkDocOrder SET DocID = @DocID, CustOrderID = @CustOrderID WHERE ID = @ID", this.Connection);
            cm.Parameters.AddWithValue("@DocID", obj.Doc.ID);
            cm.Parameters.AddWithValue("@CustOrderID", obj.CustOrder.ID);
            cm.Parameters.AddWithValue("@ID", obj.ID);
            try { cm.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }
        /// <summary>
        /// Deletes one link by ID. The affected-row count is ignored, so an unknown ID still yields
        /// true.
        /// </summary>
        public override bool LinkDocOrderDel(int ID)
        {

            SqlCommand cm = new SqlCommand("DELETE FROM LinkDocOrder WHERE ID = @ID", this.Connection);
            cm.Parameters.AddWithValue("@ID", ID);
            try { cm.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Deletes every link of one document. This is the only command in this region bound to
        /// this.Transaction, so it takes part in any transaction the caller has open on the
        /// connection.
        /// </summary>
        public override bool LinkDocOrderDelByDoc(int DocID)
        {
            SqlCommand cm = new SqlCommand("DELETE FROM LinkDocOrder WHERE DocID = @DocID", this.Connection);
            cm.Transaction = this.Transaction;
            cm.Parameters.AddWithValue("@DocID", DocID);
            try { cm.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Deletes every link that points at one customer order. Zero matching rows still returns
        /// true.
        /// </summary>
        public override bool LinkDocOrderDelByCust(int CustOrderID)
        {
            SqlCommand cm = new SqlCommand("DELETE FROM LinkDocOrder WHERE CustOrderID = @CustOrderID", this.Connection);
            cm.Parameters.AddWithValue("@CustOrderID", CustOrderID);
            try { cm.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Empties the whole LinkDocOrder table with no filter. True only says the statement ran.
        /// </summary>
        public override bool LinkDocOrderDelAll()
        {

            SqlCommand cm = new SqlCommand("DELETE FROM LinkDocOrder", this.Connection);
            try { cm.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        #endregion

        #region 'BOM'
        /// <summary>
        /// Refills BOMs with the Bom rows of one product, or of all products when ProductID is 0,
        /// sorted by modification number. The list is cleared before the connection check, so a
        /// false return leaves it empty. Exceptions from the fill are not caught here.
        /// </summary>
        public override bool BOMsLoad(int ProductID, ClassList<ClassBomInfo> BOMs)
        {

            BOMs.Clear();

            if (this.Connection.State != ConnectionState.Open)
                return false;

            // The Bom.ID > 0 condition gives a WHERE clause that the product filter can extend
            // with a plain AND; it also drops rows with ID 0 or below. The LEFT JOIN keeps BOMs
            // whose ProductID matches no Product row; their p_name and Description come back null
            // and are skipped below.
            String SQL = "SELECT Bom.*, Product.Name AS p_name, Product.Description FROM Bom LEFT JOIN Product ON (Bom.ProductID = Product.ID) WHERE Bom.ID > 0";
            if(ProductID != 0)
            {
                SQL += " AND Bom.ProductID = @ProductID";
            }
            SQL += " ORDER BY Bom.Mod";
            SqlCommand cm = new SqlCommand(SQL, this.Connection);
            // Binding to this.Transaction lets the read run inside a transaction the caller has
            // open and see the rows written in it.
            cm.Transaction = this.Transaction;
            // The parameter is added only when the SQL text references it, using the same
            // ProductID != 0 test as above.
            if (ProductID != 0)
            {
                cm.Parameters.AddWithValue("@ProductID", ProductID);
            }
            
            // The shared Adapter's SelectCommand is replaced on every load, so the previous load's
            // command is not kept.
            this.Adapter.SelectCommand = cm;

            DataSet DS = new DataSet();
            this.Adapter.Fill(DS);

            foreach (DataRow DR in DS.Tables[0].Rows)
            {
                ClassBomInfo obj = new ClassBomInfo();
                // SN is a 1-based position in the list. Because the list was cleared first, the
                // first row gets 1, the second 2, and so on.
                obj.SN = BOMs.Count + 1;
                obj.ID = (Int32)DR["ID"];
                obj.Product.ID = (Int32)DR["ProductID"];
                // Nullable columns are copied only when present, so a NULL column leaves the new
                // object's default value in place.
                if (DR.IsNull("Mod") == false) obj.Modification = (Int32)DR["Mod"];
                if (DR.IsNull("Data") == false) obj.Data = (DateTime)DR["Data"];
                if (DR.IsNull("p_name") == false) obj.Product.Name = (String)(DR["p_name"]);
                if (DR.IsNull("Description") == false) obj.Product.Description = (String)(DR["Description"]);
                if (DR.IsNull("UserID") == false) obj.User.ID = (Int32)DR["UserID"];
                // State is stored as an int. Unboxing it directly to the enum requires the column
                // to hold a 32-bit integer.
                if (DR.IsNull("State") == false) obj.State = (ClassBomInfo.eState)(DR["State"]);
                if (DR.IsNull("Note") == false) obj.Note = (String)(DR["Note"]);
                BOMs.Add(obj);
            }

            return true;
        }
        /// <summary>
        /// Inserts a BOM row and returns its identity, or 0 when the insert throws. obj.ID is not
        /// set here.
        /// </summary>
        public override int BOMAdd(ClassBomInfo obj)
        {

            SqlCommand cm = new SqlCommand("INSERT INTO Bom ([ProductID], [Mod], [Data], [UserID], [State], [Note]) " +
                "VALUES (@ProductID, @Mod, @Data, @UserID, @State, @Note)", this.Connection);

            cm.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            cm.Parameters.AddWithValue("@Mod", obj.Modification);
            // A null Data goes in as SQL NULL. Likewise, a User.ID of 0 means no user and is
            // stored as NULL, not 0.
            if (obj.Data == null) cm.Parameters.AddWithValue("@Data", DBNull.Value); else cm.Parameters.AddWithValue("@Data", obj.Data);
            if (obj.User.ID == 0) cm.Parameters.AddWithValue("@UserID", DBNull.Value); else cm.Parameters.AddWithValue("@UserID", obj.User.ID);
            // The enum is written as its integer value, the form BOMsLoad reads back.
            cm.Parameters.AddWithValue("@State", (int)obj.State);
            cm.Parameters.AddWithValue("@Note", obj.Note);

            try
            {
                cm.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }
            

            // The identity read reuses this command and connection, so it must follow the insert
            // directly, as in LinkDocOrderAdd.
            cm.CommandText = "SELECT @@IDENTITY";
            object id = cm.ExecuteScalar();
            if (id is DBNull) return 0;
            return Convert.ToInt32(id);
        }
        /// <summary>
        /// Updates the modification, date, user, note and state of the BOM with obj.ID. ProductID
        /// is not in the SET list, so a BOM keeps the product it was added with.
        /// </summary>
        public override bool BOMEdit(ClassBomInfo obj)
        {

            SqlCommand cm = new SqlCommand("UPDATE [Bom] SET [Mod] = @Mod, [Data] = @Data, [UserID] = @UserID, [Note] = @Note, [State] = @State WHERE [ID] = @ID", this.Connection);
            cm.Parameters.AddWithValue("@Mod", obj.Modification);
            if (obj.Data == null) cm.Parameters.AddWithValue("@Data", DBNull.Value); else cm.Parameters.AddWithValue("@Data", obj.Data);
            if (obj.User.ID == 0) cm.Parameters.AddWithValue("@UserID", DBNull.Value); else cm.Parameters.AddWithValue("@UserID", obj.User.ID);
            cm.Parameters.AddWithValue("@Note", obj.Note);
            cm.Parameters.AddWithValue("@State", (int)obj.State);
            cm.Parameters.AddWithValue("@ID", obj.ID);

            try { cm.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        /// <summary>
        /// Makes obj the Working BOM of its product in two steps. First every Working BOM of
        /// obj.Product.ID becomes Old, then obj's row becomes Working. The order matters: running
        /// the second step first would let the first step demote obj again. The steps are separate
        /// statements outside this.Transaction. A false from the first step means nothing changed.
        /// A false from the second means the former Working BOMs were already set to Old.
        /// </summary>
        public override bool BOMEditActive(ClassBomInfo obj)
        {
            SqlCommand cm = new SqlCommand("UPDATE [Bom] SET [State] = @StateNew WHERE [ProductID] = @ProductID AND [State] = @StateOld", this.Connection);
            cm.Parameters.AddWithValue("@StateNew", (int)ClassBomInfo.eState.Old);
            cm.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            cm.Parameters.AddWithValue("@StateOld", (int)ClassBomInfo.eState.Working);
            try { cm.ExecuteNonQuery(); }
            catch { return false; }

            cm = new SqlCommand("UPDATE [Bom] SET [State] = @State WHERE [ID] = @ID", this.Connection);
            cm.Parameters.AddWithValue("@State", (int)ClassBomInfo.eState.Working);
            cm.Parameters.AddWithValue("@ID", obj.ID);
            try { cm.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Deletes the Complect rows that reference the BOM before the BOM itself, so no Complect
        /// row is left holding a BomID that no longer exists. If the first delete throws, the Bom
        /// row stays and false is returned.
        /// </summary>
        public override bool BOMDel(int ID)
        {

            SqlCommand cm = new SqlCommand("DELETE FROM [Complect] WHERE [BomID] = @ID", this.Connection);
            cm.Parameters.AddWithValue("@ID", ID);
            try { cm.ExecuteNonQuery(); }
            catch { return false; }

            cm = new SqlCommand("DELETE FROM [Bom] WHERE [ID] = @ID", this.Connection);
            cm.Parameters.AddWithValue("@ID", ID);
            try { cm.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Deletes every Bom row in one statement. Unlike BOMDel, it does not delete Complect rows.
        /// </summary>
        public override bool BOMsDel()
        {

            SqlCommand cm = new SqlCommand("DELETE FROM [Bom]", this.Connection);
            try { cm.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        #endregion

        #region 'Shifts'
        /// <summary>
        /// Refills Shifts with all shift rows sorted by Des, each with a 1-based SN. The list is
        /// cleared first and stays empty when the connection is not open. This command is not bound
        /// to this.Transaction.
        /// </summary>
        public override bool ShiftsLoad(ClassList<ClassShift> Shifts)
        {

            Shifts.Clear();

            if (this.Connection.State != ConnectionState.Open)
                return false;

            SqlCommand cm = new SqlCommand("SELECT * FROM Shifts ORDER BY Des", this.Connection);
            this.Adapter.SelectCommand = cm;

            DataSet DS = new DataSet();
            this.Adapter.Fill(DS);

            foreach (DataRow DR in DS.Tables[0].Rows)
            {
                ClassShift obj = new ClassShift();
                obj.SN = Shifts.Count + 1;
                obj.ID = (Int32)DR["ID"];
                if (DR.IsNull("Des") == false) obj.Des = (String)(DR["Des"]);
                if (DR.IsNull("DateBegin") == false) obj.DateBegin = (DateTime)DR["DateBegin"];
                if (DR.IsNull("DateEnd") == false) obj.DateEnd = (DateTime)DR["DateEnd"];
                // Shifts without a person keep the default Person.ID. ShiftAdd and ShiftEdit store
                // a Person.ID of 0 as NULL.
                if (DR.IsNull("PersonID") == false) obj.Person.ID = (Int32)DR["PersonID"];
                Shifts.Add(obj);
            }

            return true;
        }

        /// <summary>
        /// Inserts a shift and returns its identity, or 0 when the insert fails. Unlike BOMAdd, it
        /// also writes a nonzero identity back into obj.ID, so the same object can then be passed
        /// to ShiftEdit.
        /// </summary>
        public override int ShiftAdd(ClassShift obj)
        {

            SqlCommand cm = new SqlCommand("INSERT INTO Shifts ([Des], [DateBegin], [DateEnd], [PersonID]) " +
                "VALUES (@Des, @DateBegin, @DateEnd, @PersonID)", this.Connection);

            cm.Parameters.AddWithValue("@Des", obj.Des);
            cm.Parameters.AddWithValue("@DateBegin", obj.DateBegin);
            cm.Parameters.AddWithValue("@DateEnd", obj.DateEnd);
            // A Person.ID of 0 stands for no person and is stored as NULL.
            if(obj.Person.ID == 0) cm.Parameters.AddWithValue("@PersonID", DBNull.Value); else cm.Parameters.AddWithValue("@PersonID", obj.Person.ID);

            try { cm.ExecuteNonQuery(); }
            catch { return 0; }

            cm.CommandText = "SELECT @@IDENTITY";
            object id = cm.ExecuteScalar();
            if (id is DBNull) return 0;
            int iID = Convert.ToInt32(id);
            // obj.ID is overwritten only when the identity is nonzero, so a 0 result keeps the
            // object's previous ID.
            if (iID != 0) obj.ID = iID;
            return iID;
        }
        /// <summary>
        /// Rewrites all four columns of the shift with obj.ID. The same 0-to-NULL rule for PersonID
        /// applies as in ShiftAdd.
        /// </summary>
        public override bool ShiftEdit(ClassShift obj)
        {

            SqlCommand cm = new SqlCommand("UPDATE [Shifts] SET [Des] = @Des, [DateBegin] = @DateBegin, [DateEnd] = @DateEnd, [PersonID] = @PersonID WHERE [ID] = @ID", this.Connection);
            cm.Parameters.AddWithValue("@Des", obj.Des);
            cm.Parameters.AddWithValue("@DateBegin", obj.DateBegin);
            cm.Parameters.AddWithValue("@DateEnd", obj.DateEnd);
            if (obj.Person.ID == 0) cm.Parameters.AddWithValue("@PersonID", DBNull.Value); else cm.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            cm.Parameters.AddWithValue("@ID", obj.ID);

            try { cm.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }
        /// <summary>
        /// Deletes one shift by ID. An ID with no matching row still gives true.
        /// </summary>
        public override bool ShiftDel(int ID)
        {

            SqlCommand cm = new SqlCommand("DELETE FROM [Shifts] WHERE [ID] = @ID", this.Connection);
            cm.Parameters.AddWithValue("@ID", ID);
            try { cm.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }



        /// <summary>
        /// Empties the Shifts table. True only means the statement ran.
        /// </summary>
        public override bool ShiftsDel()
        {

            SqlCommand cm = new SqlCommand("DELETE FROM [Shifts]", this.Connection);
            try { cm.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        #endregion

        #region 'ProdTask'
        /// <summary>
        /// Refills ProdTasks with every task ordered by DT, mapping twelve nullable columns besides
        /// ID. The shift, person, batch and operation columns fill only the IDs of the related
        /// objects, not their other fields.
        /// </summary>
        public override bool ProdTasksLoad(ClassList<ClassProdTask> ProdTasks)
        {

            ProdTasks.Clear();

            if (this.Connection.State != ConnectionState.Open)
                return false;

            SqlCommand cm = new SqlCommand("SELECT * FROM ProdTask ORDER BY DT", this.Connection);
            this.Adapter.SelectCommand = cm;

            DataSet DS = new DataSet();
            this.Adapter.Fill(DS);

            foreach (DataRow DR in DS.Tables[0].Rows)
            {
                ClassProdTask obj = new ClassProdTask();
                obj.SN = ProdTasks.Count + 1;
                obj.ID = (Int32)DR["ID"];
                if (DR.IsNull("DT") == false) obj.DT = (DateTime)DR["DT"];
                if (DR.IsNull("ShiftID") == false) obj.Shift.ID = (Int32)DR["ShiftID"];
                if (DR.IsNull("PersonID") == false) obj.Person.ID = (Int32)DR["PersonID"];
                if (DR.IsNull("BatchID") == false) obj.Batch.ID = (Int32)DR["BatchID"];
                if (DR.IsNull("OpID") == false) obj.Operation.ID = (Int32)DR["OpID"];
                if (DR.IsNull("Qty") == false) obj.Qty = (Int32)DR["Qty"];
                if (DR.IsNull("MadeQty") == false) obj.MadeQty = (Int32)DR["MadeQty"];
                if (DR.IsNull("TimeBegin") == false) obj.TimeBegin = (DateTime)DR["TimeBegin"];
                if (DR.IsNull("TimeEnd") == false) obj.TimeEnd = (DateTime)DR["TimeEnd"];
                if (DR.IsNull("Duration") == false) obj.Duration = (Int32)DR["Duration"];
                // State is unboxed straight to enumState, so the column must hold an int. This
                // matches the (int) value written by ProdTaskAdd and ProdTaskEdit.
                if (DR.IsNull("State") == false) obj.State = (ClassProdTask.enumState)DR["State"];
                if (DR.IsNull("Note") == false) obj.Note = (String)(DR["Note"]);

                ProdTasks.Add(obj);
            }

            return true;
        }

        /// <summary>
        /// Inserts a task and returns its identity, or 0 when the insert throws. A nonzero identity
        /// is also written into obj.ID.
        /// </summary>
        public override int ProdTaskAdd(ClassProdTask obj)
        {

            SqlCommand cm = new SqlCommand("INSERT INTO ProdTask ([DT], [ShiftID], [PersonID], [BatchID], [OpID], [Qty], [MadeQty], [TimeBegin], [TimeEnd], [Duration], [State], [Note]) " +
                "VALUES (@DT, @ShiftID, @PersonID, @BatchID, @OpID, @Qty, @MadeQty, @TimeBegin, @TimeEnd, @Duration, @State, @Note)", this.Connection);

            cm.Parameters.AddWithValue("@DT", obj.DT);
            // Shift, batch and operation IDs of 0 mean no link and are stored as NULL.
            if(obj.Shift.ID == 0) cm.Parameters.AddWithValue("@ShiftID", DBNull.Value); else cm.Parameters.AddWithValue("@ShiftID", obj.Shift.ID);
            // PersonID is passed as it is, so a Person.ID of 0 is written as 0 rather than NULL.
            cm.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            if (obj.Batch.ID == 0) cm.Parameters.AddWithValue("@BatchID", DBNull.Value); else cm.Parameters.AddWithValue("@BatchID", obj.Batch.ID);
            if (obj.Operation.ID == 0) cm.Parameters.AddWithValue("@OpID", DBNull.Value); else cm.Parameters.AddWithValue("@OpID", obj.Operation.ID);
            cm.Parameters.AddWithValue("@Qty", obj.Qty);
            cm.Parameters.AddWithValue("@MadeQty", obj.MadeQty);
            // A null TimeBegin or TimeEnd is sent as DBNull.Value and stored as SQL NULL.
            if (obj.TimeBegin != null) cm.Parameters.AddWithValue("@TimeBegin", obj.TimeBegin); else cm.Parameters.AddWithValue("@TimeBegin", DBNull.Value);
            if (obj.TimeEnd != null) cm.Parameters.AddWithValue("@TimeEnd", obj.TimeEnd); else cm.Parameters.AddWithValue("@TimeEnd", DBNull.Value);
            cm.Parameters.AddWithValue("@Duration", obj.Duration);
            cm.Parameters.AddWithValue("@State", (int)obj.State);
            cm.Parameters.AddWithValue("@Note", obj.Note);

            try { cm.ExecuteNonQuery(); }
            catch { return 0; }

            cm.CommandText = "SELECT @@IDENTITY";
            object id = cm.ExecuteScalar();
            if (id is DBNull) return 0;
            int iID = Convert.ToInt32(id);
            if (iID != 0) obj.ID = iID;
            return iID;
        }
        /// <summary>
        /// Rewrites every column of the task with obj.ID, using the same NULL rules as ProdTaskAdd.
        /// Keep the two parameter lists in step when a column is added.
        /// </summary>
        public override bool ProdTaskEdit(ClassProdTask obj)
        {

            SqlCommand cm = new SqlCommand("UPDATE ProdTask SET [DT] = @DT, [ShiftID] = @ShiftID, [PersonID] = @PersonID, [BatchID] = @BatchID, [OpID] = @OpID, [Qty] = @Qty, [MadeQty] = @MadeQty, [TimeBegin] = @TimeBegin, [TimeEnd] = @TimeEnd, [Duration] = @Duration, [State] = @State, [Note] = @Note WHERE [ID] = @ID", this.Connection);
            cm.Parameters.AddWithValue("@DT", obj.DT);
            if (obj.Shift.ID == 0) cm.Parameters.AddWithValue("@ShiftID", DBNull.Value); else cm.Parameters.AddWithValue("@ShiftID", obj.Shift.ID);
            cm.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            if (obj.Batch.ID == 0) cm.Parameters.AddWithValue("@BatchID", DBNull.Value); else cm.Parameters.AddWithValue("@BatchID", obj.Batch.ID);
            if (obj.Operation.ID == 0) cm.Parameters.AddWithValue("@OpID", DBNull.Value); else cm.Parameters.AddWithValue("@OpID", obj.Operation.ID);
            cm.Parameters.AddWithValue("@Qty", obj.Qty);
            cm.Parameters.AddWithValue("@MadeQty", obj.MadeQty);
            if (obj.TimeBegin != null) cm.Parameters.AddWithValue("@TimeBegin", obj.TimeBegin); else cm.Parameters.AddWithValue("@TimeBegin", DBNull.Value);
            if (obj.TimeEnd != null) cm.Parameters.AddWithValue("@TimeEnd", obj.TimeEnd); else cm.Parameters.AddWithValue("@TimeEnd", DBNull.Value);
            cm.Parameters.AddWithValue("@Duration", obj.Duration);
            cm.Parameters.AddWithValue("@State", (int)obj.State);
            cm.Parameters.AddWithValue("@Note", obj.Note);

            // SqlClient binds parameters by name, so adding @ID last does not matter for the WHERE
            // clause.
            cm.Parameters.AddWithValue("@ID", obj.ID);

            try { cm.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        /// <summary>
        /// Deletes one task by ID. Returns true even when no row matched.
        /// </summary>
        public override bool ProdTaskDel(int ID)
        {
            SqlCommand cm = new SqlCommand("DELETE FROM ProdTask WHERE ID = @ID", this.Connection);
            cm.Parameters.AddWithValue("@ID", ID);
            try { cm.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Empties the ProdTask table. True only means the statement ran.
        /// </summary>
        public override bool ProdTasksDel()
        {
            SqlCommand cm = new SqlCommand("DELETE FROM ProdTask", this.Connection);
            try { cm.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        #endregion

        #region 'Bills'
        /// <summary>
        /// Refills Bills with every bill ordered by Data, each with a 1-based SN. The list is
        /// cleared first and stays empty when the connection is not open.
        /// </summary>
        public override bool BillsLoad(ClassList<ClassBill> Bills)
        {

            Bills.Clear();

            if (this.Connection.State != ConnectionState.Open)
                return false;

            SqlCommand cm = new SqlCommand("SELECT * FROM Bills ORDER BY Data", this.Connection);
            this.Adapter.SelectCommand = cm;

            DataSet DS = new DataSet();
            this.Adapter.Fill(DS);

            foreach (DataRow DR in DS.Tables[0].Rows)
            {
                ClassBill obj = new ClassBill();
                obj.SN = Bills.Count + 1;
                obj.ID = (Int32)DR["ID"];
                if (DR.IsNull("Num") == false) obj.Num = (String)(DR["Num"]);
                if (DR.IsNull("Data") == false) obj.Data = (DateTime)DR["Data"];
                // Convert.ToDecimal accepts whichever numeric type the column returns, where an
                // unboxing cast would need the exact type. Tax below is read the same way.
                if (DR.IsNull("Amount") == false) obj.Amount = Convert.ToDecimal((DR["Amount"]));
                if (DR.IsNull("ContractID") == false) obj.Contract.ID = (Int32)DR["ContractID"];
                if (DR.IsNull("Note") == false) obj.Note = (String)(DR["Note"]);
                if (DR.IsNull("Path") == false) obj.Path = (String)(DR["Path"]);
                if (DR.IsNull("Tax") == false) obj.Tax = Convert.ToDecimal((DR["Tax"]));
                Bills.Add(obj);
            }

            return true;
        }



        /// <summary>
        /// Inserts a bill under this.Transaction and returns its identity, or 0 when the insert
        /// throws. obj.ID is not set, so callers must use the return value.
        /// </summary>
        public override int BillAdd(ClassBill obj)
        {

            SqlCommand cm = new SqlCommand("INSERT INTO [Bills] ([Num], [Data], [Amount], [ContractID], [Note], [Path], [Tax]) " +
                "VALUES (@Num, @Data, @Amount, @ContractID, @Note, @Path, @Tax)", this.Connection);
            // With the shared transaction attached, the insert commits or rolls back together with
            // the caller's other work on that transaction.
            cm.Transaction = this.Transaction;
            cm.Parameters.AddWithValue("@Num", obj.Num);
            cm.Parameters.AddWithValue("@Data", obj.Data);
            cm.Parameters.AddWithValue("@Amount", obj.Amount);
            // A Contract.ID of 0 means no contract and is stored as NULL.
            if(obj.Contract.ID == 0) cm.Parameters.AddWithValue("@ContractID", DBNull.Value); else cm.Parameters.AddWithValue("@ContractID", obj.Contract.ID);
            cm.Parameters.AddWithValue("@Note", obj.Note);
            cm.Parameters.AddWithValue("@Path", obj.Path);
            cm.Parameters.AddWithValue("@Tax", obj.Tax);

            try { cm.ExecuteNonQuery(); }
            catch { return 0; }

            // The identity query reuses this command, so it runs under the same transaction as the
            // insert.
            cm.CommandText = "SELECT @@IDENTITY";
            object id = cm.ExecuteScalar();
            if (id is DBNull) return 0; 
            return Convert.ToInt32(id);
        }

        /// <summary>
        /// Rewrites every column of the bill with obj.ID, applying the same Contract.ID 0-to-NULL
        /// rule as BillAdd. This command is not bound to this.Transaction.
        /// </summary>
        public override bool BillEdit(ClassBill obj)
        {

            SqlCommand cm = new SqlCommand("UPDATE [Bills] SET [Num] = @Num, [Data] = @Data, [Amount] = @Amount, [ContractID] = @ContractID, [Note] = @Note, [Path] = @Path, [Tax] = @Tax WHERE [ID] = @ID", this.Connection);
            cm.Parameters.AddWithValue("@Num", obj.Num);
            cm.Parameters.AddWithValue("@Data", obj.Data);
            cm.Parameters.AddWithValue("@Amount", obj.Amount);
            if (obj.Contract.ID == 0) cm.Parameters.AddWithValue("@ContractID", DBNull.Value); else cm.Parameters.AddWithValue("@ContractID", obj.Contract.ID);
            cm.Parameters.AddWithValue("@Note", obj.Note);
            cm.Parameters.AddWithValue("@Path", obj.Path);
            cm.Parameters.AddWithValue("@Tax", obj.Tax);
            cm.Parameters.AddWithValue("@ID", obj.ID);

            try { cm.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }

        /// <summary>
        /// Deletes one bill by ID. Returns true even when no row matched.
        /// </summary>
        public override bool BillDel(int ID)
        {
            SqlCommand cm = new SqlCommand("DELETE FROM [Bills] WHERE [ID] = @ID", this.Connection);
            cm.Parameters.AddWithValue("@ID", ID);
            try { cm.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// Empties the Bills table. True only means the statement ran.
        /// </summary>
        public override bool BillsDel()
        {
            SqlCommand cm = new SqlCommand("DELETE FROM [Bills]", this.Connection);
            try { cm.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        #endregion

        #region 'Roles'
        /// <summary>
        /// Rebuilds the _Roles list from the Roles table, sorted by Name. Unlike the other loads,
        /// it fills the class's own list rather than one passed in, and it sets no SN.
        /// </summary>
        public override bool RolesLoad()
        {

            _Roles.Clear();

            if (this.Connection.State != ConnectionState.Open)
                return false;

            SqlCommand cm = new SqlCommand("SELECT * FROM [Roles] ORDER BY [Name]", this.Connection);
            this.Adapter.SelectCommand = cm;

            DataSet DS = new DataSet();
            this.Adapter.Fill(DS);

            foreach (DataRow DR in DS.Tables[0].Rows)
            {
                ClassRole obj = new ClassRole();
                obj.ID = (Int32)DR["ID"];
                if (DR.IsNull("Name") == false) obj.Name = (String)(DR["Name"]);
                if (DR.IsNull("Note") == false) obj.Note = (String)(DR["Note"]);
                // Grants is read as a plain int, the same form RoleAdd and RoleEdit write.
                if (DR.IsNull("Grants") == false) obj.Grants = (int)DR["Grants"];
                _Roles.Add(obj);
            }

            return true;
        }

        /// <summary>
        /// Inserts a role, sets obj.ID to the new identity and appends obj to _Roles, so the list
        /// matches the table without a reload. A failed insert returns 0 and leaves _Roles
        /// untouched.
        /// </summary>
        public override int RoleAdd(ClassRole obj)
        {

            SqlCommand cm = new SqlCommand("INSERT INTO [Roles] ([Name], [Note], [Grants]) " +
                "VALUES (@Name, @Note, @Grants)", this.Connection);

            cm.Parameters.AddWithValue("@Name", obj.Name);
            cm.Parameters.AddWithValue("@Note", obj.Note);
            cm.Parameters.AddWithValue("@Grants", obj.Grants);

            try { cm.ExecuteNonQuery(); }
            catch { return 0; }

            cm.CommandText = "SELECT @@IDENTITY";
            object id = cm.ExecuteScalar();
            if (id is DBNull) return 0;
            int iID = Convert.ToInt32(id);
            // Unlike the other Add methods, obj.ID is assigned without a nonzero test, and obj is
            // added to _Roles whenever the identity was not DBNull.
            obj.ID = iID;
            _Roles.Add(obj);
            return iID;
        }

        /// <summary>
        /// Updates the name, note and grants of the role with obj.ID. The _Roles list is not
        /// changed by this method.
        /// </summary>
        public override bool RoleEdit(ClassRole obj)
        {

            SqlCommand cm = new SqlCommand("UPDATE [Roles] SET [Name] = @Name, [Note] = @Note, [Grants] = @Grants WHERE [ID] = @ID", this.Connection);
            cm.Parameters.AddWithValue("@Name", obj.Name);
            cm.Parameters.AddWithValue("@Note", obj.Note);
            cm.Parameters.AddWithValue("@Grants", obj.Grants);
            cm.Parameters.AddWithValue("@ID", obj.ID);

            try { cm.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Deletes the role row by obj.ID. Only when that succeeds is obj removed from _Roles, so a
        /// failed delete leaves the list matching the table.
        /// </summary>
        public override bool RoleDel(ClassRole obj)
        {
            SqlCommand cm = new SqlCommand("DELETE FROM [Roles] WHERE [ID] = @ID", this.Connection);
            cm.Parameters.AddWithValue("@ID", obj.ID);
            try { cm.ExecuteNonQuery(); }
            catch { return false; }
            _Roles.Remove(obj);
            return true;
        }
        /// <summary>
        /// Deletes every row of Roles. This method does not modify the _Roles list.
        /// </summary>
        public override bool RolesDel()
        {
            SqlCommand cm = new SqlCommand("DELETE FROM [Roles]", this.Connection);
            try { cm.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        #endregion

        #region 'RefServices'
        /// <summary>
        /// Refills Items with all reference services sorted by Code, then by Name. No SN is
        /// assigned.
        /// </summary>
        public override bool RefServicesLoad(ClassList<ClassRefService> Items)
        {

            Items.Clear();

            if (this.Connection.State != ConnectionState.Open)
                return false;

            SqlCommand cm = new SqlCommand("SELECT * FROM [RefServices] ORDER BY [Code], [Name]", this.Connection);
            this.Adapter.SelectCommand = cm;

            DataSet DS = new DataSet();
            this.Adapter.Fill(DS);

            foreach (DataRow DR in DS.Tables[0].Rows)
            {
                ClassRefService obj = new ClassRefService();
                obj.ID = (Int32)DR["ID"];
                if (DR.IsNull("Code") == false) obj.Code = (String)(DR["Code"]);
                if (DR.IsNull("Name") == false) obj.Name = (String)(DR["Name"]);
                // Kind is read as a plain int, matching the value RefServiceAdd and RefServiceEdit
                // write.
                if (DR.IsNull("Kind") == false) obj.Kind = (int)DR["Kind"];
                if (DR.IsNull("Note") == false) obj.Note = (String)(DR["Note"]);
                Items.Add(obj);
            }

            return true;
        }

        /// <summary>
        /// Inserts a reference service under this.Transaction and returns its identity, or 0 when
        /// the insert throws. A nonzero identity is also written into obj.ID.
        /// </summary>
        public override int RefServiceAdd(ClassRefService obj)
        {

            SqlCommand cm = new SqlCommand("INSERT INTO [RefServices] ([Code], [Name], [Kind], [Note]) " +
                "VALUES (@Code, @Name, @Kind, @Note)", this.Connection);
            cm.Transaction = this.Transaction;
            cm.Parameters.AddWithValue("@Code", obj.Code);
            cm.Parameters.AddWithValue("@Name", obj.Name);
            cm.Parameters.AddWithValue("@Kind", obj.Kind);
            cm.Parameters.AddWithValue("@Note", obj.Note);

            try { cm.ExecuteNonQuery(); }
            catch { return 0; }

            cm.CommandText = "SELECT @@IDENTITY";
            object id = cm.ExecuteScalar();
            if (id is DBNull) return 0;
            int iID = Convert.ToInt32(id);
            if (iID != 0) obj.ID = iID;
            return iID;
        }

        /// <summary>
        /// Rewrites the code, name, kind and note of the service with obj.ID. This command is not
        /// bound to this.Transaction.
        /// </summary>
        public override bool RefServiceEdit(ClassRefService obj)
        {

            SqlCommand cm = new SqlCommand("UPDATE [RefServices] SET [Code] = @Code, [Name] = @Name, [Kind] = @Kind, [Note] = @Note WHERE [ID] = @ID", this.Connection);
            cm.Parameters.AddWithValue("@Code", obj.Code);
            cm.Parameters.AddWithValue("@Name", obj.Name);
            cm.Parameters.AddWithValue("@Kind", obj.Kind);
            cm.Parameters.AddWithValue("@Note", obj.Note);
            cm.Parameters.AddWithValue("@ID", obj.ID);

            try { cm.ExecuteNonQuery(); }
            catch { return false; }

            return true;
        }
        #endregion
    }
}

/*
 * Maps rows of the ProdTask, Bills, Roles, RefServices, CorrInv, CorrPos and Spec tables in MySQL
 * to and from in-memory objects for ClassDB_MySQL. Every table has a loader. It clears its target
 * list (the caller's, or the class-level _Roles for roles), runs a SELECT through the shared
 * Adapter into a DataSet and copies each row into a new object. Every table but Spec also has
 * insert, update, single-row delete and delete-all methods, built as parameterized MySqlCommand
 * objects on the shared Connection. Inserts reuse the same command to run SELECT @@IDENTITY, which
 * returns the key of the row just inserted. Exceptions from the INSERT, UPDATE or DELETE become a
 * 0 or false return, while loaders let errors from Fill propagate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Comp
{
    public partial class ClassDB_MySQL : ClassDB
    {
        #region Nested ProdTasks methods

        //ProdTasks - получить список
        public override bool ProdTasksLoad(ClassList<ClassProdTask> ProdTasks)
        {
            // The list is cleared before the connection check, so a caller that gets false still
            // ends up with an empty list rather than stale items.
            ProdTasks.Clear();
            // Nothing is queried unless the shared Connection is already open; opening it is left
            // to other code.
            if(Connection.State != ConnectionState.Open) return false;
            //
            MySqlCommand Command = new MySqlCommand("SELECT * FROM ProdTask" +
            " ORDER BY DT", Connection);
            // Adapter is shared by all loaders, so each one replaces its SelectCommand before
            // filling; two loads must not run at the same time on the same instance.
            Adapter.SelectCommand = Command;

            DataSet DS = new DataSet();
            // Fill is outside any try block, so a failing query throws to the caller instead of
            // returning false.
            Adapter.Fill(DS);
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                ClassProdTask ProdTask = new ClassProdTask();
                // SN is a 1-based running number in the ORDER BY DT order: the first row gets 1
                // because the list is still empty, the second gets 2, and so on. It is separate
                // from the database ID.
                ProdTask.SN = ProdTasks.Count + 1;
                // ID is unboxed without a null check, so the column must come back as a non-null
                // Int32; an unboxing cast of any other numeric type throws InvalidCastException.
                ProdTask.ID = (int)Row["ID"];
                if(!Row.IsNull("DT")) ProdTask.DT = (DateTime)Row["DT"];
                // A NULL column is skipped and leaves whatever default the new object already has,
                // so for the references only the ID of the nested object is filled and nothing
                // else about it is loaded.
                if (!Row.IsNull("ShiftID")) ProdTask.Shift.ID = (int)Row["ShiftID"];
                if (!Row.IsNull("PersonID")) ProdTask.Person.ID = (int)Row["PersonID"];
                if (!Row.IsNull("BatchID")) ProdTask.Batch.ID = (int)Row["BatchID"];
                if (!Row.IsNull("OpID")) ProdTask.Operation.ID = (int)Row["OpID"];
                if (!Row.IsNull("Qty")) ProdTask.Qty = (int)Row["Qty"];
                if (!Row.IsNull("MadeQty")) ProdTask.MadeQty = (int)Row["MadeQty"];
                if (!Row.IsNull("TimeBegin")) ProdTask.TimeBegin = (DateTime)Row["TimeBegin"];
                if (!Row.IsNull("TimeEnd")) ProdTask.TimeEnd = (DateTime)Row["TimeEnd"];
                if (!Row.IsNull("Duration")) ProdTask.Duration = (int)Row["Duration"];
                // The boxed int is unboxed straight to the enum; this works because an enum can be
                // unboxed from a boxed value of its underlying type, and the value is not checked
                // against the defined members.
                if (!Row.IsNull("State")) ProdTask.State = (ClassProdTask.enumState)Row["State"];
                if (!Row.IsNull("Note")) ProdTask.Note = (string)Row["Note"];
                //
                ProdTasks.Add(ProdTask);
            }
            // Returns true even when the table has no rows; false only means the connection was
            // not open.
            return true;
        }

        //ProdTask - добавить
        public override int ProdTaskAdd(ClassProdTask obj)
        {
            // The column list and the VALUES placeholders are in the same order, and each
            // placeholder gets one AddWithValue call below.
            MySqlCommand Command = new MySqlCommand("INSERT INTO ProdTask (DT, ShiftID, " +
            "PersonID, BatchID, OpID, Qty, MadeQty, TimeBegin, TimeEnd, Duration, State, Note) " +
            "VALUES (@DT, @ShiftID, @PersonID, @BatchID, @OpID, @Qty, @MadeQty, @TimeBegin, " +
            "@TimeEnd, @Duration, @State, @Note)", Connection);

            Command.Parameters.AddWithValue("@DT", obj.DT);
            // An ID of 0 stands for "no reference" and is stored as SQL NULL, so a loaded row with
            // NULL goes back to 0 in the object.
            if (obj.Shift.ID != 0)
            {
                Command.Parameters.AddWithValue("@ShiftID", obj.Shift.ID);
            }
            else Command.Parameters.AddWithValue("@ShiftID", DBNull.Value);
            // PersonID has no zero check and is always written as the number it holds, 0 included.
            Command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            if (obj.Batch.ID != 0)
            {
                Command.Parameters.AddWithValue("@BatchID", obj.Batch.ID);
            }
            else Command.Parameters.AddWithValue("@BatchID", DBNull.Value);
            if (obj.Operation.ID != 0)
            {
                Command.Parameters.AddWithValue("@OpID", obj.Operation.ID);
            }
            else Command.Parameters.AddWithValue("@OpID", DBNull.Value);
            Command.Parameters.AddWithValue("@Qty", obj.Qty);
            Command.Parameters.AddWithValue("@MadeQty", obj.MadeQty);
            // TimeBegin and TimeEnd are nullable; a missing value is sent as DBNull because
            // AddWithValue needs DBNull.Value to produce SQL NULL.
            if (obj.TimeBegin.HasValue)
            {
                Command.Parameters.AddWithValue("@TimeBegin", obj.TimeBegin);
            }
            else Command.Parameters.AddWithValue("@TimeBegin", DBNull.Value);
            if (obj.TimeEnd.HasValue)
            {
                Command.Parameters.AddWithValue("@TimeEnd", obj.TimeEnd);
            }
            else Command.Parameters.AddWithValue("@TimeEnd", DBNull.Value);
            Command.Parameters.AddWithValue("@Duration", obj.Duration);
            // The enum is written as its int value, matching the unboxing cast used when loading.
            Command.Parameters.AddWithValue("@State", (int)obj.State);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            //
            try 
	        {
                // Any exception from the INSERT is swallowed and reported as a return of 0, so
                // callers treat 0 as failure.
                Command.ExecuteNonQuery();
	        }
	        catch
	        {
                return 0;
	        }
            //
            Command.CommandText = "SELECT @@IDENTITY";
            // The same command object is reused with new text, so the query runs on the same
            // connection right after the INSERT; in MySQL @@IDENTITY returns the last
            // AUTO_INCREMENT value made on that connection. The old parameters stay attached but
            // the new text does not refer to them.
            object Result = Command.ExecuteScalar();
            //
            if (Result == DBNull.Value) return 0;
            int ID;
            ID = Convert.ToInt32(Result);
            // The object is given its key only when the key is nonzero; the key is returned either
            // way, so the caller gets 0 in both failure cases.
            if (ID != 0) obj.ID = ID;
            return ID;
        }

        //ProdTask - сохранить
        public override bool ProdTaskEdit(ClassProdTask obj)
        {
            // Every column is overwritten from the object, so fields the caller did not set are
            // written back with their defaults.
            MySqlCommand Command = new MySqlCommand("UPDATE ProdTask SET DT = @DT, " +
            "ShiftID = @ShiftID, PersonID = @PersonID, BatchID = @BatchID, OpID = @OpID, " +
            "Qty = @Qty, MadeQty = @MadeQty, TimeBegin = @TimeBegin, TimeEnd = @TimeEnd, " +
            "Duration = @Duration, State = @State, Note = @Note WHERE ID = @ID",  Connection);

            Command.Parameters.AddWithValue("@DT", obj.DT);
            if (obj.Shift.ID != 0)
            {
                Command.Parameters.AddWithValue("@ShiftID", obj.Shift.ID);
            }
            else Command.Parameters.AddWithValue("@ShiftID", DBNull.Value);
            Command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            if (obj.Batch.ID != 0)
            {
                Command.Parameters.AddWithValue("@BatchID", obj.Batch.ID);
            }
            else Command.Parameters.AddWithValue("@BatchID", DBNull.Value);
            if (obj.Operation.ID != 0)
            {
                Command.Parameters.AddWithValue("@OpID", obj.Operation.ID);
            }
            else Command.Parameters.AddWithValue("@OpID", DBNull.Value);
            Command.Parameters.AddWithValue("@Qty", obj.Qty);
            Command.Parameters.AddWithValue("@MadeQty", obj.MadeQty);
            if (obj.TimeBegin.HasValue)
            {
                Command.Parameters.AddWithValue("@TimeBegin", obj.TimeBegin);
            }
            else Command.Parameters.AddWithValue("@TimeBegin", DBNull.Value);
            if (obj.TimeEnd.HasValue)
            {
                Command.Parameters.AddWithValue("@TimeEnd", obj.TimeEnd);
            }
            else Command.Parameters.AddWithValue("@TimeEnd", DBNull.Value);
            Command.Parameters.AddWithValue("@Duration", obj.Duration);
            Command.Parameters.AddWithValue("@State", (int)obj.State);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            // @ID is the only parameter in the WHERE clause; an object with ID 0 matches no row.
            Command.Parameters.AddWithValue("@ID", obj.ID);
            //
            try 
	        {
                Command.ExecuteNonQuery();
	        }
	        catch
	        {
		        // The number of affected rows is ignored, so true is returned even when no row had
		        // this ID; false comes only from an exception.
		        return false;
	        }
            //
            return true;
        }

        //Удалить производственное задание
        public override bool ProdTaskDel(int ID)
        {
            // Deletes at most one row by key; a missing ID still returns true because only
            // exceptions give false.
            MySqlCommand Command = new MySqlCommand("DELETE FROM ProdTask WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
            try 
	        {
                Command.ExecuteNonQuery();
	        }
	        catch
	        {
		        return false;
	        }
            return true;
        }

        //Очистить производственные задания
        public override bool ProdTasksDel()
        {
            // No WHERE clause, so every row of ProdTask is removed in one statement.
            MySqlCommand Command = new MySqlCommand("DELETE FROM ProdTask", Connection);
            try 
	        {	        
        		Command.ExecuteNonQuery();
	        }
	        catch
	        {
		        return false;
	        }
            return true;
        }

        #endregion

        #region Nested Bill methods

        //Bills - получить список
        public override bool BillsLoad(ClassList<ClassBill> Bills)
        {
            Bills.Clear();
            if(Connection.State != ConnectionState.Open) return false;
            //
            MySqlCommand Command = new MySqlCommand("SELECT * FROM Bills" +
            " ORDER BY Data", Connection);
            Adapter.SelectCommand = Command;

            DataSet DS = new DataSet();
            Adapter.Fill(DS);
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                ClassBill Bill = new ClassBill();
                Bill.SN = Bills.Count + 1;
                Bill.ID = (int)Row["ID"];
                if(!Row.IsNull("Num")) Bill.Num = (string)Row["Num"];
                if (!Row.IsNull("Data")) Bill.Data = (DateTime)Row["Data"];
                // Convert.ToDecimal accepts whatever numeric type the driver returns for Amount
                // and Tax, unlike the direct unboxing casts used for the int columns.
                if (!Row.IsNull("Amount")) Bill.Amount = Convert.ToDecimal(Row["Amount"]);
                // Only the contract key is loaded; a NULL ContractID leaves Contract.ID at its
                // default.
                if (!Row.IsNull("ContractID")) Bill.Contract.ID = (int)Row["ContractID"];
                if (!Row.IsNull("Note")) Bill.Note = (string)Row["Note"];
                if (!Row.IsNull("Path")) Bill.Path = (string)Row["Path"];
                if (!Row.IsNull("Tax")) Bill.Tax = Convert.ToDecimal(Row["Tax"]);
                //
                Bills.Add(Bill);
            }
            return true;
        }

        //Bill - добавить
        public override int BillAdd(ClassBill obj)
        {
            MySqlCommand Command = new MySqlCommand("INSERT INTO Bills (Num, Data, " +
            "Amount, ContractID, Note, Path, Tax) VALUES (@Num, @Data, @Amount, " +
            "@ContractID, @Note, @Path, @Tax)", Connection);

            // Only BillAdd and RefServiceAdd enlist their insert in the class-level Transaction;
            // the other commands in this file leave Command.Transaction unset.
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Num", obj.Num);
            Command.Parameters.AddWithValue("@Data", obj.Data);
            Command.Parameters.AddWithValue("@Amount", obj.Amount);
            // A contract ID of 0 is stored as NULL, the same zero-means-none rule as the ProdTask
            // references.
            if (obj.Contract.ID != 0)
            {
                Command.Parameters.AddWithValue("@ContractID", obj.Contract.ID);
            }
            else Command.Parameters.AddWithValue("@ContractID", DBNull.Value);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            Command.Parameters.AddWithValue("@Path", obj.Path);
            Command.Parameters.AddWithValue("@Tax", obj.Tax);
            //
            try 
	        {
                Command.ExecuteNonQuery();
	        }
	        catch
	        {
                return 0;
	        }
            //
            Command.CommandText = "SELECT @@IDENTITY";
            object Result = Command.ExecuteScalar();
            //
            if (Result == DBNull.Value) return 0;
            // The new key is only returned here; unlike ProdTaskAdd, obj.ID is left as it was, so
            // the caller has to store the returned value.
            return Convert.ToInt32(Result);
        }

        //Bill - сохранить
        public override bool BillEdit(ClassBill obj)
        {
            // Updates all seven columns of the bill matching obj.ID.
            MySqlCommand Command = new MySqlCommand("UPDATE Bills SET Num = @Num, Data = @Data, " +
            "Amount = @Amount, ContractID = @ContractID, Note = @Note, Path = @Path, Tax = @Tax WHERE ID = @ID",  Connection);

            Command.Parameters.AddWithValue("@Num", obj.Num);
            Command.Parameters.AddWithValue("@Data", obj.Data);
            Command.Parameters.AddWithValue("@Amount", obj.Amount);
            if (obj.Contract.ID != 0)
            {
                Command.Parameters.AddWithValue("@ContractID", obj.Contract.ID);
            }
            else Command.Parameters.AddWithValue("@ContractID", DBNull.Value);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            Command.Parameters.AddWithValue("@Path", obj.Path);
            Command.Parameters.AddWithValue("@Tax", obj.Tax);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            //
            try 
	        {
                Command.ExecuteNonQuery();
	        }
	        catch
	        {
		        return false;
	        }
            //
            return true;
        }

        //Удалить счет
        public override bool BillDel(int ID)
        {
            // Returns true whether or not a bill with this ID existed.
            MySqlCommand Command = new MySqlCommand("DELETE FROM Bills WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
            try 
	        {
                Command.ExecuteNonQuery();
	        }
	        catch
	        {
		        return false;
	        }
            return true;
        }

        //Очистить счета
        public override bool BillsDel()
        {
            // Removes every row of Bills in one statement.
            MySqlCommand Command = new MySqlCommand("DELETE FROM Bills", Connection);
            try 
	        {	        
        		Command.ExecuteNonQuery();
	        }
	        catch
	        {
		        return false;
	        }
            return true;
        }

        #endregion

        #region Nested Role methods

        //Roles - получить список
        public override bool RolesLoad()
        {
            // _Roles is a list held by the class rather than one passed in, so this method
            // replaces the whole cached role list; it is cleared even when the connection is
            // closed.
            _Roles.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            //
            MySqlCommand Command = new MySqlCommand("SELECT * FROM Roles" +
            " ORDER BY Name", Connection);
            Adapter.SelectCommand = Command;

            DataSet DS = new DataSet();
            Adapter.Fill(DS);
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                ClassRole Role = new ClassRole();
                Role.ID = (int)Row["ID"];
                if (!Row.IsNull("Name")) Role.Name = (string)Row["Name"];
                if (!Row.IsNull("Note")) Role.Note = (string)Row["Note"];
                // Grants is read as a plain int with a direct unboxing cast, so the column must
                // come back as Int32.
                if (!Row.IsNull("Grants")) Role.Grants = (int)Row["Grants"];
                //
                _Roles.Add(Role);
            }
            return true;
        }

        //Role - добавить
        public override int RoleAdd(ClassRole obj)
        {
            MySqlCommand Command = new MySqlCommand("INSERT INTO Roles (Name, Note, Grants) " +
            "VALUES (@Name, @Note, @Grants)", Connection);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            Command.Parameters.AddWithValue("@Grants", obj.Grants);
            //
            try 
	        {
                Command.ExecuteNonQuery();
	        }
	        catch
	        {
                return 0;
	        }
            Command.CommandText = "SELECT @@IDENTITY";
            object Result = Command.ExecuteScalar();
            //
            if (Result == DBNull.Value) return 0;
            int ID;
            ID = Convert.ToInt32(Result);
            // Unlike the other Add methods, obj.ID is set even when the key is 0.
            obj.ID = ID;
            // A successful insert also appends the object to _Roles. The list then holds it at the
            // end rather than in Name order until RolesLoad runs again.
            _Roles.Add(obj);
            return ID;
        }

        //Role - сохранить
        public override bool RoleEdit(ClassRole obj)
        {
            // Only the table row is changed; _Roles is not touched here, so any entry for this
            // role keeps whatever values it already holds.
            MySqlCommand Command = new MySqlCommand("UPDATE Roles SET Name = @Name, Note = @Note, Grants = @Grants " +
            "WHERE ID = @ID",  Connection);

            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            Command.Parameters.AddWithValue("@Grants", obj.Grants);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            //
            try 
	        {
                Command.ExecuteNonQuery();
	        }
	        catch
	        {
		        return false;
	        }
            //
            return true;
        }

        //Удалить роль
        public override bool RoleDel(ClassRole obj)
        {
            // Deletes by obj.ID and then removes this same object reference from _Roles.
            MySqlCommand Command = new MySqlCommand("DELETE FROM Roles WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            try 
	        {
                Command.ExecuteNonQuery();
	        }
	        catch
	        {
		        return false;
	        }
            // Reached only when the DELETE did not throw, so a failed delete leaves the cached
            // list unchanged.
            _Roles.Remove(obj);
            return true;
        }
        /// <summary>
        /// Empties the Roles table but does not clear _Roles, so the cached list keeps its entries
        /// after this call.
        /// </summary>
        public override bool RolesDel()
        {
            MySqlCommand Command = new MySqlCommand("DELETE FROM Roles", Connection);
            try 
	        {
                Command.ExecuteNonQuery();
	        }
	        catch
	        {
		        return false;
	        }
            return true;
        }

        #endregion

        #region Nested RefService methods

        //RefServices - получить список
        public override bool RefServicesLoad(ClassList<ClassRefService> Items)
        {
            // Same flow as the other loaders, filling the list the caller passes in.
            Items.Clear();
            if (Connection.State != ConnectionState.Open) return false;
            //
            MySqlCommand Command = new MySqlCommand("SELECT * FROM RefServices" +
            " ORDER BY Code, Name", Connection);
            Adapter.SelectCommand = Command;

            DataSet DS = new DataSet();
            Adapter.Fill(DS);
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                ClassRefService RefService = new ClassRefService();
                RefService.ID = (int)Row["ID"];
                if (!Row.IsNull("Code")) RefService.Code = (string)Row["Code"];
                if (!Row.IsNull("Name")) RefService.Name = (string)Row["Name"];
                // Kind is an int column and is unboxed directly, so a non-Int32 type from the
                // driver throws.
                if (!Row.IsNull("Kind")) RefService.Kind = (int)Row["Kind"];
                if (!Row.IsNull("Note")) RefService.Note = (string)Row["Note"];
                //
                Items.Add(RefService);
            }
            return true;
        }

        //RefService - добавить
        public override int RefServiceAdd(ClassRefService obj)
        {
            MySqlCommand Command = new MySqlCommand("INSERT INTO RefServices (Code, " +
            "Name, Kind, Note) VALUES (@Code, @Name, @Kind, @Note)", Connection);

            // Joins the class-level Transaction like BillAdd. The SELECT @@IDENTITY below runs on
            // the same command, so it inherits that transaction too.
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Code", obj.Code);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Kind", obj.Kind);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            //
            try 
	        {
                Command.ExecuteNonQuery();
	        }
	        catch
	        {
                return 0;
	        }
            //
            Command.CommandText = "SELECT @@IDENTITY";
            object Result = Command.ExecuteScalar();
            //
            if (Result == DBNull.Value) return 0;
            int ID;
            ID = Convert.ToInt32(Result);
            // The key is written back to obj only when nonzero, and returned in every case.
            if (ID != 0) obj.ID = ID;
            return ID;
        }

        //RefService - сохранить
        public override bool RefServiceEdit(ClassRefService obj)
        {
            // Rewrites Code, Name, Kind and Note for the row with obj.ID; true even if no row
            // matched.
            MySqlCommand Command = new MySqlCommand("UPDATE RefServices SET Code = @Code, " +
            "Name = @Name, Kind = @Kind, Note = @Note WHERE ID = @ID",  Connection);

            Command.Parameters.AddWithValue("@Code", obj.Code);
            Command.Parameters.AddWithValue("@Name", obj.Name);
            Command.Parameters.AddWithValue("@Kind", obj.Kind);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            //
            try 
	        {
                Command.ExecuteNonQuery();
	        }
	        catch
	        {
		        return false;
	        }
            //
            return true;
        }

        //RefService - удалить
        public override bool RefServiceDel(int ID)
        {
            // Deletes one reference service by key; false only when the command throws.
            MySqlCommand Command = new MySqlCommand("DELETE FROM RefServices WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
            try 
	        {
                Command.ExecuteNonQuery();
	        }
	        catch
	        {
		        return false;
	        }
            return true;
        }
        public override bool RefServicesDel()
        {
            // Removes every row of RefServices.
            MySqlCommand Command = new MySqlCommand("DELETE FROM RefServices", Connection);
            try 
	        {	        
        		Command.ExecuteNonQuery();
	        }
	        catch
	        {
		        return false;
	        }
            return true;
        }

        #endregion



        #region Nested CorrInv methods

        //CorrInvs - получить список
        public override bool CorrInvsLoad(ClassList<ClassCorrInv> Items)
        {
            Items.Clear();
            if(Connection.State != ConnectionState.Open) return false;
            //
            MySqlCommand Command = new MySqlCommand("SELECT * FROM CorrInv" +
            " ORDER BY Data", Connection);
            Adapter.SelectCommand = Command;

            DataSet DS = new DataSet();
            Adapter.Fill(DS);
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                ClassCorrInv CorrInv = new ClassCorrInv();
                CorrInv.SN = Items.Count + 1;
                CorrInv.ID = (int)Row["ID"];
                if (!Row.IsNull("Num")) CorrInv.Num = (string)Row["Num"];
                if (!Row.IsNull("Data")) CorrInv.Data = (DateTime)Row["Data"];
                // User and Doc are filled only with their keys; NULL keys leave the nested IDs at
                // their defaults.
                if (!Row.IsNull("UserID")) CorrInv.User.ID = (int)Row["UserID"];
                if (!Row.IsNull("DocID")) CorrInv.Doc.ID = (int)Row["DocID"];
                //
                Items.Add(CorrInv);
            }
            return true;
        }

        //CorrInv - добавить
        public override int CorrInvAdd(ClassCorrInv obj)
        {
            MySqlCommand Command = new MySqlCommand("INSERT INTO CorrInv (Num, Data, UserID, DocID) " +
            "VALUES (@Num, @Data, @UserID, @DocID)", Connection);

            Command.Parameters.AddWithValue("@Num", obj.Num);
            Command.Parameters.AddWithValue("@Data", obj.Data);
            // User and Doc IDs of 0 are stored as NULL, the same zero-means-none rule used for the
            // other references.
            if (obj.User.ID != 0)
            {
                Command.Parameters.AddWithValue("@UserID", obj.User.ID);
            }
            else Command.Parameters.AddWithValue("@UserID", DBNull.Value);
            if (obj.Doc.ID != 0)
            {
                Command.Parameters.AddWithValue("@DocID", obj.Doc.ID);
            }
            else Command.Parameters.AddWithValue("@DocID", DBNull.Value);
            //
            try 
	        {
                Command.ExecuteNonQuery();
	        }
	        catch
	        {
                return 0;
	        }
            //
            Command.CommandText = "SELECT @@IDENTITY";
            object Result = Command.ExecuteScalar();
            //
            if (Result == DBNull.Value) return 0;
            int ID;
            ID = Convert.ToInt32(Result);
            // obj.ID is updated only for a nonzero key; the key is returned either way.
            if (ID != 0) obj.ID = ID;
            return ID;
        }

        //CorrInv - сохранить
        public override bool CorrInvEdit(ClassCorrInv obj)
        {
            MySqlCommand Command = new MySqlCommand("UPDATE CorrInv SET Num = @Num, Data = @Data, " +
            "UserID = @UserID, DocID = @DocID WHERE ID = @ID",  Connection);

            Command.Parameters.AddWithValue("@Num", obj.Num);
            Command.Parameters.AddWithValue("@Data", obj.Data);
            // The same zero-to-NULL mapping as the insert, so an edit can clear a reference by
            // setting its ID to 0.
            if (obj.User.ID != 0)
            {
                Command.Parameters.AddWithValue("@UserID", obj.User.ID);
            }
            else Command.Parameters.AddWithValue("@UserID", DBNull.Value);
            if (obj.Doc.ID != 0)
            {
                Command.Parameters.AddWithValue("@DocID", obj.Doc.ID);
            }
            else Command.Parameters.AddWithValue("@DocID", DBNull.Value);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            //
            try 
	        {
                Command.ExecuteNonQuery();
	        }
	        catch
	        {
		        return false;
	        }
            //
            return true;
        }

        //Удалить корректировку ТМЦ
        public override bool CorrInvDel(int ID)
        {
            // Removes one CorrInv row; CorrPos rows are not touched by this method.
            MySqlCommand Command = new MySqlCommand("DELETE FROM CorrInv WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
            try 
	        {
                Command.ExecuteNonQuery();
	        }
	        catch
	        {
		        return false;
	        }
            return true;
        }

        //Очистить корректировки ТМЦ
        public override bool CorrInvsDel()
        {
            // Removes every CorrInv row in one statement.
            MySqlCommand Command = new MySqlCommand("DELETE FROM CorrInv", Connection);
            try 
	        {	        
        		Command.ExecuteNonQuery();
	        }
	        catch
	        {
		        return false;
	        }
            return true;
        }

        #endregion

        #region Nested CorrPos methods

        //CorrPoss - получить список
        public override bool CorrPossLoad(int CorrInvID, ClassList<ClassCorrPos> Items)
        {
            Items.Clear();
            if(Connection.State != ConnectionState.Open) return false;
            //
            string Stroka = "SELECT * FROM CorrPos WHERE ID > 0";
            // A CorrInvID of 0 means no filter: all positions of all corrections are loaded. For
            // example, 5 gives "... WHERE ID > 0 AND CorrInvID = @CorrInvID" with 5 bound below.
            if(CorrInvID != 0) Stroka = Stroka + " AND CorrInvID = @CorrInvID";
            //
            MySqlCommand Command = new MySqlCommand(Stroka, Connection);
            // The parameter is added only when the placeholder was appended, under the same
            // condition as the text.
            if(CorrInvID != 0) Command.Parameters.AddWithValue("@CorrInvID", CorrInvID);
            Adapter.SelectCommand = Command;

            DataSet DS = new DataSet();
            Adapter.Fill(DS);
            // There is no ORDER BY here, so the row order and the SN values follow whatever order
            // the server returns.
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                ClassCorrPos CorrPos = new ClassCorrPos();
                CorrPos.SN = Items.Count + 1;
                CorrPos.ID = (int)Row["ID"];
                if (!Row.IsNull("CorrInvID")) CorrPos.CorrInv.ID = (int)Row["CorrInvID"];
                if (!Row.IsNull("RecID")) CorrPos.Rec.ID = (int)Row["RecID"];
                // Quantities are unboxed as decimal and prices as float, so the columns must come
                // back as exactly those CLR types or the cast throws.
                if (!Row.IsNull("OldQty")) CorrPos.OldQty = (decimal)Row["OldQty"];
                if (!Row.IsNull("NewQty")) CorrPos.NewQty = (decimal)Row["NewQty"];
                if (!Row.IsNull("OldPrice")) CorrPos.OldPrice = (float)Row["OldPrice"];
                if (!Row.IsNull("NewPrice")) CorrPos.NewPrice = (float)Row["NewPrice"];
                //
                Items.Add(CorrPos);
            }
            return true;
        }

        //CorrPos - добавить
        public override int CorrPosAdd(ClassCorrPos obj)
        {
            MySqlCommand Command = new MySqlCommand("INSERT INTO CorrPos (CorrInvID, RecID, OldQty, NewQty, OldPrice, NewPrice) " +
            "VALUES (@CorrInvID, @RecID, @OldQty, @NewQty, @OldPrice, @NewPrice)", Connection);

            // Unlike the other inserts, CorrInvID and RecID have no zero check and are written as
            // the numbers they hold, 0 included.
            Command.Parameters.AddWithValue("@CorrInvID", obj.CorrInv.ID);
            Command.Parameters.AddWithValue("@RecID", obj.Rec.ID);
            Command.Parameters.AddWithValue("@OldQty", obj.OldQty);
            Command.Parameters.AddWithValue("@NewQty", obj.NewQty);
            Command.Parameters.AddWithValue("@OldPrice", obj.OldPrice);
            Command.Parameters.AddWithValue("@NewPrice", obj.NewPrice);
            //
            try 
	        {
                Command.ExecuteNonQuery();
	        }
	        catch
	        {
                return 0;
	        }
            //
            Command.CommandText = "SELECT @@IDENTITY";
            object Result = Command.ExecuteScalar();
            //
            if (Result == DBNull.Value) return 0;
            int ID;
            ID = Convert.ToInt32(Result);
            if (ID != 0) obj.ID = ID;
            return ID;
        }

        //CorrPos - сохранить
        public override bool CorrPosEdit(ClassCorrPos obj)
        {
            // Rewrites all six data columns of the position with obj.ID, and returns true even
            // when no row matched.
            MySqlCommand Command = new MySqlCommand("UPDATE CorrPos SET CorrInvID = @CorrInvID, " +
            "RecID = @RecID, OldQty = @OldQty, NewQty = @NewQty, OldPrice = @OldPrice, NewPrice = @NewPrice WHERE ID = @ID",  Connection);

            Command.Parameters.AddWithValue("@CorrInvID", obj.CorrInv.ID);
            Command.Parameters.AddWithValue("@RecID", obj.Rec.ID);
            Command.Parameters.AddWithValue("@OldQty", obj.OldQty);
            Command.Parameters.AddWithValue("@NewQty", obj.NewQty);
            Command.Parameters.AddWithValue("@OldPrice", obj.OldPrice);
            Command.Parameters.AddWithValue("@NewPrice", obj.NewPrice);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            //
            try 
	        {
                Command.ExecuteNonQuery();
	        }
	        catch
	        {
		        return false;
	        }
            //
            return true;
        }

        //CorrPos - удалить
        public override bool CorrPosDel(int ID)
        {
            // Deletes a single position by key.
            MySqlCommand Command = new MySqlCommand("DELETE FROM CorrPos WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
            try 
	        {
                Command.ExecuteNonQuery();
	        }
	        catch
	        {
		        return false;
	        }
            return true;
        }
        /// <summary>
        /// Removes every row of CorrPos regardless of which correction it belongs to.
        /// </summary>
        public override bool CorrPosDelAll()
        {
            MySqlCommand Command = new MySqlCommand("DELETE FROM CorrPos", Connection);
            try 
	        {	        
        		Command.ExecuteNonQuery();
	        }
	        catch
	        {
		        return false;
	        }
            return true;
        }

        #endregion

        #region Nested EsiInfos methods

        /// <summary>
        /// Reads rows from the Spec table into ClassEsiInfo objects; a ProductID of 0 loads rows
        /// for all products.
        /// </summary>
        public override bool EsiInfosLoad(int ProductID, ClassList<ClassEsiInfo> EsiInfos)
        {
            EsiInfos.Clear();
            if(Connection.State != ConnectionState.Open) return false;
            //
            string Stroka = "SELECT * FROM Spec WHERE ID > 0";
            if(ProductID != 0) Stroka = Stroka + " AND ProductID = @ProductID";
            // The column name Mod is backtick-quoted because MOD is a reserved word in MySQL and
            // would otherwise be parsed as the modulo operator.
            Stroka = Stroka + " ORDER BY `Mod`";
            //
            MySqlCommand Command = new MySqlCommand(Stroka, Connection);
            // The parameter is bound only when the filter text was added.
            if (ProductID != 0) Command.Parameters.AddWithValue("@ProductID", ProductID);
            Adapter.SelectCommand = Command;

            DataSet DS = new DataSet();
            Adapter.Fill(DS);
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                ClassEsiInfo EsiInfo = new ClassEsiInfo();
                EsiInfo.SN = EsiInfos.Count + 1;
                EsiInfo.ID = (int)Row["ID"];
                // ProductID is read without a null check, so every Spec row must have a non-null
                // Int32 ProductID or the cast throws.
                EsiInfo.Product.ID = (int)Row["ProductID"];
                if (!Row.IsNull("Mod")) EsiInfo.Modification = (int)Row["Mod"];
                // The value is unboxed into a nullable DateTime; a NULL Data leaves the property
                // at its default.
                if (!Row.IsNull("Data")) EsiInfo.Data = (DateTime?)Row["Data"];
                if (!Row.IsNull("UserID")) EsiInfo.User.ID = (int)Row["UserID"];
                // State is unboxed straight to the enum from its underlying int, without checking
                // that the value is a defined member.
                if (!Row.IsNull("State")) EsiInfo.State = (ClassEsiInfo.eState)Row["State"];
                if (!Row.IsNull("Note")) EsiInfo.Note = (string)Row["Note"];
                //
                EsiInfos.Add(EsiInfo);
            }
            // True even when no rows match; false only when the connection was not open.
            return true;
        }

        #endregion
    }
}

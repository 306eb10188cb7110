/*
 * Implements the PostgreSQL side of the ClassDB data operations for shifts, production tasks,
 * bills, roles, service references, correction invoices and their positions, all through
 * parameterized Npgsql commands on the shared Connection. Load methods clear the target list,
 * return false if the connection is not open, fill a DataSet through the shared Adapter and map
 * each row to a new object, skipping NULL columns so the object keeps its defaults. Add methods
 * run an INSERT and then SELECT LASTVAL() on the same command to get the new key, returning 0 on
 * failure. Edit and delete methods return false when the statement throws, and the bulk delete
 * methods empty a whole table.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace Comp
{
  public partial class ClassDB_PSQL : ClassDB
  {
////////////////////////////////////////////////////////////////////////////////////////
public override bool ShiftEdit(ClassShift obj)
{
    // Updates every column of the shift row matched by obj.ID. The affected-row count from
    // ExecuteNonQuery is not checked, so an ID with no matching row still returns true.
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("UPDATE Shifts SET Des = @Des, " + "DateBegin = @DateBegin, DateEnd = @DateEnd, PersonID = @PersonID WHERE ID = @ID", Connection);

    command.Parameters.AddWithValue("@Des",   obj.Des);
    command.Parameters.AddWithValue("@DateBegin",   obj.DateBegin);
    command.Parameters.AddWithValue("@DateEnd",     obj.DateEnd);
    // A Person.ID of 0 means no person and is written as SQL NULL rather than the number 0.
    if (obj.Person.ID != 0) command.Parameters.AddWithValue("@PersonID",   obj.Person.ID);
    else command.Parameters.AddWithValue("@PersonID",   DBNull.Value);
    command.Parameters.AddWithValue("@ID",      obj.ID);
    // Any exception, such as a constraint violation or a dropped connection, is swallowed and
    // reported only as false, and its cause is not kept.
    try { command.ExecuteNonQuery(); } catch {return false;}

    return true;
}
////////////////////////////////////////////////////////////////////////////////////////
public override bool ShiftDel(int ID)
{
    // Removes the row with this ID. A missing ID is not an error and still returns true.
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("DELETE FROM Shifts WHERE ID = @ID", Connection);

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
////////////////////////////////////////////////////////////////////////////////////////
public override bool ShiftsDel()
{
    // There is no WHERE clause, so every row of Shifts is removed in one statement.
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("DELETE FROM Shifts", Connection);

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
////////////////////////////////////////////////////////////////////////////////////////
public override bool ProdTasksLoad(ClassList<ClassProdTask> ProdTasks)
{
    // The list is cleared before the connection check. A caller with a closed connection therefore
    // gets an empty list along with false, not its old contents.
    ProdTasks.Clear();

    if (Connection.State != System.Data.ConnectionState.Open) return false;

    // Rows come back sorted by DT, and that order sets the sequence numbers assigned below.
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("SELECT * FROM " + "ProdTask ORDER BY DT", Connection);

    // Adapter is a shared field, and each load points its SelectCommand at its own query before
    // filling. Fill is outside any try block, so a query error surfaces as an exception rather
    // than as false.
    Adapter.SelectCommand = command;
    System.Data.DataSet ds = new System.Data.DataSet();
    Adapter.Fill(ds);
    foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
    {
      ClassProdTask Item = new ClassProdTask();

      // SN is a 1-based running number in load order, independent of the database ID. The first
      // row gets 1 because the list was emptied above, and the third row gets 3.
      Item.SN = ProdTasks.Count + 1;

      // ID is read with no NULL check, so the column must hold a value. The other columns are
      // copied only when non-NULL and otherwise keep what the new object starts with.
      Item.ID = (int)dr["ID"];
      if (!dr.IsNull("DT")) Item.DT = (System.DateTime)dr["DT"];
      // Only the ID of the linked shift, person, batch and operation is filled in. The nested
      // objects get no other data from this query.
      if (!dr.IsNull("ShiftID")) Item.Shift.ID = (int)dr["ShiftID"];
      if (!dr.IsNull("PersonID")) Item.Person.ID = (int)dr["PersonID"];
      if (!dr.IsNull("BatchID")) Item.Batch.ID = (int)dr["BatchID"];
      if (!dr.IsNull("OpID")) Item.Operation.ID = (int)dr["OpID"];
      if (!dr.IsNull("Qty")) Item.Qty = (int)dr["Qty"];
      if (!dr.IsNull("MadeQty")) Item.MadeQty = (int)dr["MadeQty"];
      if (!dr.IsNull("TimeBegin")) Item.TimeBegin = (System.DateTime)dr["TimeBegin"];
      if (!dr.IsNull("TimeEnd")) Item.TimeEnd = (System.DateTime)dr["TimeEnd"];
      if (!dr.IsNull("Duration")) Item.Duration = (int)dr["Duration"];
      // The stored integer is cast straight to the enum, so a number with no matching member still
      // becomes an enum value without error.
      if (!dr.IsNull("State")) Item.State = (ClassProdTask.enumState)dr["State"];
      if (!dr.IsNull("Note")) Item.Note = (string)dr["Note"];
      ProdTasks.Add(Item);
    }

    return true;
}
////////////////////////////////////////////////////////////////////////////////////////
public override int ProdTaskAdd(ClassProdTask obj)
{
    // Inserts a task without listing ID, so the database supplies the key. The key is then read
    // back below.
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("INSERT INTO " + "ProdTask (DT, ShiftID, PersonID, BatchID, OpID, Qty, " + "MadeQty, TimeBegin, TimeEnd, Duration, State, Note) VALUES (@DT, " + "@ShiftID, @PersonID, @BatchID, @OpID, @Qty, @MadeQty, @TimeBegin, " + "@TimeEnd, @Duration, @State, @Note)", Connection);

    command.Parameters.AddWithValue("@DT",   obj.DT);
    // A Shift, Batch or Operation ID of 0 means none and is written as NULL. PersonID on the next
    // line is written as given, so a 0 there is stored as 0.
    if (obj.Shift.ID != 0) command.Parameters.AddWithValue("@ShiftID",   obj.Shift.ID);
    else command.Parameters.AddWithValue("@ShiftID",   DBNull.Value);
    command.Parameters.AddWithValue("@PersonID",   obj.Person.ID);
    if (obj.Batch.ID != 0) command.Parameters.AddWithValue("@BatchID",   obj.Batch.ID);
    else command.Parameters.AddWithValue("@BatchID",   DBNull.Value);
    if (obj.Operation.ID != 0) command.Parameters.AddWithValue("@OpID",   obj.Operation.ID);
    else command.Parameters.AddWithValue("@OpID",   DBNull.Value);
    command.Parameters.AddWithValue("@Qty",   obj.Qty);
    command.Parameters.AddWithValue("@MadeQty",   obj.MadeQty);
    if (obj.TimeBegin != null) command.Parameters.AddWithValue("@TimeBegin",   obj.TimeBegin);
    else command.Parameters.AddWithValue("@TimeBegin",   DBNull.Value);
    if (obj.TimeEnd != null) command.Parameters.AddWithValue("@TimeEnd",   obj.TimeEnd);
    else command.Parameters.AddWithValue("@TimeEnd",   DBNull.Value);
    command.Parameters.AddWithValue("@Duration",   obj.Duration);
    // The enum is stored as its integer value, which ProdTasksLoad casts back.
    command.Parameters.AddWithValue("@State",   (int)obj.State);
    command.Parameters.AddWithValue("@Note",   obj.Note);
    try
    { 
      command.ExecuteNonQuery();
    }
    catch
    {
      // An insert failure returns 0, the same value that means no key. Callers tell success from
      // failure by a non-zero result.
      return 0;
    }

    // The same command is reused, so this runs on the same connection right after the insert.
    // PostgreSQL's LASTVAL returns the last sequence value produced in this session, which here is
    // the new row's key. The old parameters stay attached, but this query does not use them.
    command.CommandText = "SELECT LASTVAL()";
    // This call is outside the try block, so an error here throws instead of returning 0.
    object resval = command.ExecuteScalar();
    if (resval == DBNull.Value) return 0;
    int ret = Convert.ToInt32(resval);

    // obj.ID is written back only for a non-zero key, so a zero result leaves the object's
    // previous ID in place.
    if(ret != 0) obj.ID = ret;

    return ret;
}
////////////////////////////////////////////////////////////////////////////////////////
public override bool ProdTaskEdit(ClassProdTask obj)
{
    // Overwrites every column of the task matched by obj.ID. It maps 0 to NULL the same way as
    // ProdTaskAdd, including writing PersonID unmapped.
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("UPDATE ProdTask SET DT = " + "@DT, ShiftID = @ShiftID, PersonID = @PersonID, BatchID = @BatchID, " + "OpID = @OpID, Qty = @Qty, MadeQty = @MadeQty, TimeBegin = @TimeBegin, " + "TimeEnd = @TimeEnd, Duration = @Duration, State = @State, Note = @Note " + "WHERE ID = @ID", Connection);

    command.Parameters.AddWithValue("@DT",   obj.DT);
    if (obj.Shift.ID != 0) command.Parameters.AddWithValue("@ShiftID",   obj.Shift.ID);
    else command.Parameters.AddWithValue("@ShiftID",   DBNull.Value);
    command.Parameters.AddWithValue("@PersonID",   obj.Person.ID);
    if (obj.Batch.ID != 0) command.Parameters.AddWithValue("@BatchID",   obj.Batch.ID);
    else command.Parameters.AddWithValue("@BatchID",   DBNull.Value);
    if (obj.Operation.ID != 0) command.Parameters.AddWithValue("@OpID",   obj.Operation.ID);
    else command.Parameters.AddWithValue("@OpID",   DBNull.Value);
    command.Parameters.AddWithValue("@Qty",      obj.Qty);
    command.Parameters.AddWithValue("@MadeQty",      obj.MadeQty);
    if (obj.TimeBegin != null) command.Parameters.AddWithValue("@TimeBegin",   obj.TimeBegin);
    else command.Parameters.AddWithValue("@TimeBegin",   DBNull.Value);
    if (obj.TimeEnd != null) command.Parameters.AddWithValue("@TimeEnd",   obj.TimeEnd);
    else command.Parameters.AddWithValue("@TimeEnd",   DBNull.Value);
    command.Parameters.AddWithValue("@Duration",   obj.Duration);
    command.Parameters.AddWithValue("@State",   (int)obj.State);
    command.Parameters.AddWithValue("@Note",      obj.Note);
    command.Parameters.AddWithValue("@ID",      obj.ID);
    // As with the other edits, failure shows only as false, and a missing row is not detected.
    try { command.ExecuteNonQuery(); } catch {return false;}

    return true;
}
////////////////////////////////////////////////////////////////////////////////////////
public override bool ProdTaskDel(int ID)
{
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("DELETE FROM ProdTask WHERE ID = @ID", Connection);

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
////////////////////////////////////////////////////////////////////////////////////////
public override bool ProdTasksDel()
{
    // Empties the ProdTask table entirely.
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("DELETE FROM ProdTask", Connection);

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
////////////////////////////////////////////////////////////////////////////////////////
public override bool BillsLoad(ClassList<ClassBill> Bills)
{
    // Uses the same clear-then-check order as ProdTasksLoad, so a closed connection yields an
    // empty list and false.
    Bills.Clear();

    if (Connection.State != System.Data.ConnectionState.Open) return false;

    // Sorted by the Data column, so SN follows date order.
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("SELECT " + "* FROM Bills ORDER BY Data", Connection);

    Adapter.SelectCommand = command;
    System.Data.DataSet ds = new System.Data.DataSet();
    Adapter.Fill(ds);
    foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
    {
      ClassBill Item = new ClassBill();

      Item.SN = Bills.Count + 1;

      Item.ID = (int)dr["ID"];
      if (!dr.IsNull("Num")) Item.Num = (string)dr["Num"];
      if (!dr.IsNull("Data")) Item.Data = (DateTime)dr["Data"];
      // Convert.ToDecimal accepts whatever numeric type the driver returns for Amount and Tax. A
      // direct (decimal) unbox would throw unless the boxed value were exactly decimal.
      if (!dr.IsNull("Amount")) Item.Amount = Convert.ToDecimal(dr["Amount"]);
      if (!dr.IsNull("ContractID")) Item.Contract.ID = (int)dr["ContractID"];
      if (!dr.IsNull("Note")) Item.Note = (string)dr["Note"];
      if (!dr.IsNull("Path")) Item.Path = (string)dr["Path"];
      if (!dr.IsNull("Tax")) Item.Tax = Convert.ToDecimal(dr["Tax"]);
      Bills.Add(Item);
    }

    return true;
}
////////////////////////////////////////////////////////////////////////////////////////
public override int BillAdd(ClassBill obj)
{
    // Path is the only double-quoted column name. PostgreSQL matches a quoted identifier exactly,
    // while unquoted names are folded to lower case.
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("INSERT INTO Bills" + " (Num, Data, Amount, ContractID, Note, \"Path\", Tax) VALUES (" + "@Num, @Data, @Amount, @ContractID, @Note, @Path, @Tax)", Connection);

    // This insert is attached to the class's Transaction, so it commits or rolls back with the
    // rest of that transaction. The LASTVAL query below reuses the command and therefore runs in
    // the same transaction.
    command.Transaction = Transaction;

    command.Parameters.AddWithValue("@Num",   obj.Num);
    command.Parameters.AddWithValue("@Data",   obj.Data);
    command.Parameters.AddWithValue("@Amount",   obj.Amount);
    if (obj.Contract.ID != 0) command.Parameters.AddWithValue("@ContractID",   obj.Contract.ID);
    else command.Parameters.AddWithValue("@ContractID",   DBNull.Value);
    command.Parameters.AddWithValue("@Note",   obj.Note);
    command.Parameters.AddWithValue("@Path",   obj.Path);
    command.Parameters.AddWithValue("@Tax",   obj.Tax);
    try
    {
      command.ExecuteNonQuery();
    }
    catch
    {
      return 0;
    }

    command.CommandText = "SELECT LASTVAL()";
    object resval = command.ExecuteScalar();
    if (resval == DBNull.Value) return 0;
    // BillAdd returns the new key but does not write it into obj.ID. The caller must store the
    // returned value itself.
    int ret = Convert.ToInt32(resval);

    return ret;
}
////////////////////////////////////////////////////////////////////////////////////////
public override bool BillEdit(ClassBill obj)
{
    // The quoted Path name must match the one used in BillAdd. ContractID follows the same rule of
    // 0 becoming NULL.
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("UPDATE Bills SET " + "Num = @Num, Data = @Data, Amount = @Amount, ContractID = @ContractID, " + "Note = @Note, \"Path\" = @Path, Tax = @Tax WHERE ID = @ID", Connection);

    command.Parameters.AddWithValue("@Num",   obj.Num);
    command.Parameters.AddWithValue("@Data",   obj.Data);
    command.Parameters.AddWithValue("@Amount",   obj.Amount);
    if (obj.Contract.ID != 0) command.Parameters.AddWithValue("@ContractID",   obj.Contract.ID);
    else command.Parameters.AddWithValue("@ContractID",   DBNull.Value);
    command.Parameters.AddWithValue("@Note",      obj.Note);
    command.Parameters.AddWithValue("@Path",      obj.Path);
    command.Parameters.AddWithValue("@Tax",      obj.Tax);
    command.Parameters.AddWithValue("@ID",      obj.ID);
    try { command.ExecuteNonQuery(); } catch {return false;}

    return true;
}
////////////////////////////////////////////////////////////////////////////////////////
public override bool BillDel(int ID)
{
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("DELETE FROM Bills WHERE ID = @ID", Connection);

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
////////////////////////////////////////////////////////////////////////////////////////
public override bool BillsDel()
{
    // Removes every bill in one statement.
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("DELETE FROM " + "Bills", Connection);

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
////////////////////////////////////////////////////////////////////////////////////////
public override bool RolesLoad()
{
    // Loads into the class's own _Roles collection instead of a caller's list, and assigns no SN.
    // The collection is cleared before the connection check, so a closed connection leaves it
    // empty.
    _Roles.Clear();

    if (Connection.State != System.Data.ConnectionState.Open) return false;

    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("SELECT * FROM " + "Roles ORDER BY Name", Connection);

    Adapter.SelectCommand = command;
    System.Data.DataSet ds = new System.Data.DataSet();
    Adapter.Fill(ds);
    foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
    {
      ClassRole Item = new ClassRole();

      Item.ID = (int)dr["ID"];
      if (!dr.IsNull("Name")) Item.Name = (string)dr["Name"];
      if (!dr.IsNull("Note")) Item.Note = (string)dr["Note"];
      // Grants is copied as a single integer value.
      if (!dr.IsNull("Grants")) Item.Grants = (int)dr["Grants"];
      _Roles.Add(Item);
    }

    return true;
}
////////////////////////////////////////////////////////////////////////////////////////
public override int RoleAdd(ClassRole obj)
{
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("INSERT INTO " + "Roles (Name, Note, Grants) VALUES (@Name, @Note, @Grants)", Connection);

    command.Parameters.AddWithValue("@Name",   obj.Name);
    command.Parameters.AddWithValue("@Note",   obj.Note);
    command.Parameters.AddWithValue("@Grants",   obj.Grants);
    try
    {
      command.ExecuteNonQuery();
    }
    catch
    {
      return 0;
    }

    command.CommandText = "SELECT LASTVAL()";
    object resval = command.ExecuteScalar();
    if (resval == DBNull.Value) return 0;
    int ret = Convert.ToInt32(resval);

    // After a successful insert, the object gets its key and is appended to _Roles, keeping the
    // cached list in step with the table without a reload. A DBNull result returns 0 earlier and
    // skips both steps.
    obj.ID = ret;
    _Roles.Add(obj);

    return ret;
}
////////////////////////////////////////////////////////////////////////////////////////
public override bool RoleEdit(ClassRole obj)
{
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("UPDATE Roles SET " + "Name = @Name, Note = @Note, Grants = @Grants WHERE ID = @ID", Connection);

    command.Parameters.AddWithValue("@Name",      obj.Name);
    command.Parameters.AddWithValue("@Note",      obj.Note);
    command.Parameters.AddWithValue("@Grants",   obj.Grants);
    command.Parameters.AddWithValue("@ID",      obj.ID);
    // Only the Roles row is updated here. _Roles is not touched, so the cached list shows the
    // change only through obj itself if it is the instance held there.
    try { command.ExecuteNonQuery(); } catch {return false;}

    return true;
}
////////////////////////////////////////////////////////////////////////////////////////
public override bool RoleDel(ClassRole obj)
{
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("DELETE FROM Roles " + "WHERE ID = @ID", Connection);

    command.Parameters.AddWithValue("@ID", obj.ID);
    try
    {
      command.ExecuteNonQuery();
    } catch { return false; }

    // The cached entry is removed only after the DELETE succeeds. If the SQL fails, the role stays
    // in _Roles.
    _Roles.Remove(obj);
    return true;
}
////////////////////////////////////////////////////////////////////////////////////////
public override bool RolesDel()
{
    // Empties the Roles table. _Roles keeps its entries until the next RolesLoad.
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("DELETE FROM Roles", Connection);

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
////////////////////////////////////////////////////////////////////////////////////////
public override bool RefServicesLoad(ClassList<ClassRefService> Items)
{
    Items.Clear();

    if (Connection.State != System.Data.ConnectionState.Open) return false;

    // Ordered by Code and then by Name, so entries that share a code appear in name order.
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("SELECT * FROM " + "RefServices ORDER BY Code, Name", Connection);

    Adapter.SelectCommand = command;
    System.Data.DataSet ds = new System.Data.DataSet();
    Adapter.Fill(ds);
    foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
    {
      ClassRefService Item = new ClassRefService();

      // ID is required, and the remaining columns are optional and copied only when present.
      Item.ID = (int)dr["ID"];
      if (!dr.IsNull("Code")) Item.Code = (string)dr["Code"];
      if (!dr.IsNull("Name")) Item.Name = (string)dr["Name"];
      if (!dr.IsNull("Kind")) Item.Kind = (int)dr["Kind"];
      if (!dr.IsNull("Note")) Item.Note = (string)dr["Note"];
      Items.Add(Item);
    }

    return true;
}
////////////////////////////////////////////////////////////////////////////////////////
public override int RefServiceAdd(ClassRefService obj)
{
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("INSERT INTO RefServices" + " (Code, Name, Kind, Note) VALUES (@Code, @Name, @Kind, @Note)", Connection);

    // Enlisted in the shared Transaction, like BillAdd, and the key lookup below runs inside it
    // too.
    command.Transaction = Transaction;

    command.Parameters.AddWithValue("@Code",   obj.Code);
    command.Parameters.AddWithValue("@Name",   obj.Name);
    command.Parameters.AddWithValue("@Kind",   obj.Kind);
    command.Parameters.AddWithValue("@Note",   obj.Note);
    try
    {
      command.ExecuteNonQuery();
    }
    catch
    {
      return 0;
    }

    command.CommandText = "SELECT LASTVAL()";
    object resval = command.ExecuteScalar();
    if (resval == DBNull.Value) return 0;
    int ret = Convert.ToInt32(resval);

    // The key is written back only when non-zero, matching ProdTaskAdd.
    if(ret != 0) obj.ID = ret;

    return ret;
}
////////////////////////////////////////////////////////////////////////////////////////
public override bool RefServiceEdit(ClassRefService obj)
{
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("UPDATE RefServices SET" + " Code = @Code, Name = @Name, Kind = @Kind, " + "Note = @Note WHERE ID = @ID", Connection);

    command.Parameters.AddWithValue("@Code",   obj.Code);
    command.Parameters.AddWithValue("@Name",   obj.Name);
    command.Parameters.AddWithValue("@Kind",   obj.Kind);
    command.Parameters.AddWithValue("@Note",   obj.Note);
    command.Parameters.AddWithValue("@ID",      obj.ID);
    try { command.ExecuteNonQuery(); } catch {return false;}

    return true;
}
////////////////////////////////////////////////////////////////////////////////////////
public override bool RefServiceDel(int ID)
{
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("DELETE FROM RefServices" + " WHERE ID = @ID", Connection);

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
////////////////////////////////////////////////////////////////////////////////////////
public override bool RefServicesDel()
{
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("DELETE FROM " + "RefServices", Connection);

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
////////////////////////////////////////////////////////////////////////////////////////
public override bool CorrInvsLoad(ClassList<ClassCorrInv> Items)
{
    Items.Clear();

    if (Connection.State != System.Data.ConnectionState.Open) return false;

    // Sorted by Data, so SN follows date order as in the other loaders.
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("SELECT * FROM " + "CorrInv ORDER BY Data", Connection);

    Adapter.SelectCommand = command;
    System.Data.DataSet ds = new System.Data.DataSet();
    Adapter.Fill(ds);
    foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
    {
      ClassCorrInv Item = new ClassCorrInv();

      Item.SN = Items.Count + 1;

      Item.ID = (int)dr["ID"];
      if (!dr.IsNull("Num")) Item.Num = (string)dr["Num"];
      if (!dr.IsNull("Data")) Item.Data = (System.DateTime)dr["Data"];
      // Only the keys of the linked user and document are set, and the nested objects are
      // otherwise left as constructed.
      if (!dr.IsNull("UserID")) Item.User.ID = (int)dr["UserID"];
      if (!dr.IsNull("DocID")) Item.Doc.ID = (int)dr["DocID"];
      Items.Add(Item);
    }

    return true;
}
////////////////////////////////////////////////////////////////////////////////////////
public override int CorrInvAdd(ClassCorrInv obj)
{
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("INSERT INTO CorrInv" + " (Num, Data, UserID, DocID) VALUES (@Num, @Data, @UserID, @DocID)", Connection);

    command.Parameters.AddWithValue("@Num",   obj.Num);
    command.Parameters.AddWithValue("@Data",   obj.Data);
    // A user or document ID of 0 is written as NULL. CorrInvEdit applies the same rule.
    if (obj.User.ID != 0) command.Parameters.AddWithValue("@UserID",   obj.User.ID);
    else command.Parameters.AddWithValue("@UserID",   DBNull.Value);
    if (obj.Doc.ID != 0) command.Parameters.AddWithValue("@DocID",   obj.Doc.ID);
    else command.Parameters.AddWithValue("@DocID",   DBNull.Value);
    try
    {
      command.ExecuteNonQuery();
    }
    catch
    {
      return 0;
    }

    // Same LASTVAL step as ProdTaskAdd. An exception here propagates because it is outside the try
    // block.
    command.CommandText = "SELECT LASTVAL()";
    object resval = command.ExecuteScalar();
    if (resval == DBNull.Value) return 0;
    int ret = Convert.ToInt32(resval);

    if(ret != 0) obj.ID = ret;

    return ret;
}
////////////////////////////////////////////////////////////////////////////////////////
public override bool CorrInvEdit(ClassCorrInv obj)
{
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("UPDATE CorrInv SET" + " Num = @Num, Data = @Data, UserID = @UserID, DocID = @DocID WHERE " + "ID = @ID", Connection);

    command.Parameters.AddWithValue("@Num",   obj.Num);
    command.Parameters.AddWithValue("@Data",   obj.Data);
    if (obj.User.ID != 0) command.Parameters.AddWithValue("@UserID",   obj.User.ID);
    else command.Parameters.AddWithValue("@UserID",   DBNull.Value);
    if (obj.Doc.ID != 0) command.Parameters.AddWithValue("@DocID",   obj.Doc.ID);
    else command.Parameters.AddWithValue("@DocID",   DBNull.Value);
    command.Parameters.AddWithValue("@ID",      obj.ID);
    // Rewrites all four columns of the invoice matched by obj.ID, returning false on any
    // exception.
    try { command.ExecuteNonQuery(); } catch {return false;}

    return true;
}
////////////////////////////////////////////////////////////////////////////////////////
public override bool CorrInvDel(int ID)
{
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("DELETE FROM CorrInv WHERE ID = @ID", Connection);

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
////////////////////////////////////////////////////////////////////////////////////////
public override bool CorrInvsDel()
{
    // Removes every correction invoice header. Positions in CorrPos are removed separately by
    // CorrPosDelAll.
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("DELETE FROM " + "CorrInv", Connection);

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
////////////////////////////////////////////////////////////////////////////////////////
public override bool CorrPossLoad(int CorrInvID, ClassList<ClassCorrPos> Items)
{
    Items.Clear();

    if (Connection.State != System.Data.ConnectionState.Open) return false;

    string sc;
    // ID > 0 is a base condition that lets the optional filter be appended with AND. For example,
    // CorrInvID 5 gives "... WHERE ID > 0 AND CorrInvID = @CorrInvID" with 5 bound. CorrInvID 0
    // loads the positions of every correction invoice.
    sc = "SELECT * FROM CorrPos WHERE ID > 0";
    if (CorrInvID != 0) sc = sc + " AND CorrInvID = @CorrInvID";
    // There is no ORDER BY, so the row order, and with it SN, follows whatever order the server
    // returns.
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand(sc, Connection);

    // The parameter is bound only when the filter text was added, which keeps the SQL and its
    // parameters matched.
    if (CorrInvID != 0) command.Parameters.AddWithValue("@CorrInvID", CorrInvID);

    Adapter.SelectCommand = command;
    System.Data.DataSet ds = new System.Data.DataSet();
    Adapter.Fill(ds);
    foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
    {
      ClassCorrPos Item = new ClassCorrPos();

      Item.SN = Items.Count + 1;

      Item.ID = (int)dr["ID"];
      if (!dr.IsNull("CorrInvID")) Item.CorrInv.ID = (int)dr["CorrInvID"];
      if (!dr.IsNull("RecID")) Item.Rec.ID = (int)dr["RecID"];
      // These are direct unboxing casts. They succeed only when the driver returns exactly decimal
      // for the quantities and exactly float for the prices; any other numeric type throws
      // InvalidCastException.
      if (!dr.IsNull("OldQty")) Item.OldQty = (decimal)dr["OldQty"];
      if (!dr.IsNull("NewQty")) Item.NewQty = (decimal)dr["NewQty"];
      if (!dr.IsNull("OldPrice")) Item.OldPrice = (float)dr["OldPrice"];
      if (!dr.IsNull("NewPrice")) Item.NewPrice = (float)dr["NewPrice"];
      Items.Add(Item);
    }

    return true;
}
////////////////////////////////////////////////////////////////////////////////////////
public override int CorrPosAdd(ClassCorrPos obj)
{
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("INSERT INTO CorrPos" + " (CorrInvID, RecID, OldQty, NewQty, OldPrice, NewPrice) VALUES (" + "@CorrInvID, @RecID, @OldQty, @NewQty, @OldPrice, @NewPrice)", Connection);

    // CorrInvID and RecID are written as given, with no 0-to-NULL mapping, unlike the user and
    // document links in CorrInvAdd.
    command.Parameters.AddWithValue("@CorrInvID",   obj.CorrInv.ID);
    command.Parameters.AddWithValue("@RecID",   obj.Rec.ID);
    command.Parameters.AddWithValue("@OldQty",   obj.OldQty);
    command.Parameters.AddWithValue("@NewQty",   obj.NewQty);
    command.Parameters.AddWithValue("@OldPrice",   obj.OldPrice);
    command.Parameters.AddWithValue("@NewPrice",   obj.NewPrice);
    try
    {
      command.ExecuteNonQuery();
    }
    catch
    {
      return 0;
    }

    // Reads the new key through LASTVAL on the same command and connection, as in the other add
    // methods.
    command.CommandText = "SELECT LASTVAL()";
    object resval = command.ExecuteScalar();
    if (resval == DBNull.Value) return 0;
    int ret = Convert.ToInt32(resval);

    if(ret != 0) obj.ID = ret;

    return ret;
}
////////////////////////////////////////////////////////////////////////////////////////
public override bool CorrPosEdit(ClassCorrPos obj)
{
    // Updates all six value columns of the position matched by obj.ID. The links are written
    // unmapped, exactly as in CorrPosAdd.
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("UPDATE CorrPos SET" + " CorrInvID = @CorrInvID, RecID = @RecID, OldQty = @OldQty, NewQty = @NewQty, OldPrice = @OldPrice, NewPrice = @NewPrice" + " WHERE ID = @ID", Connection);

    command.Parameters.AddWithValue("@CorrInvID",      obj.CorrInv.ID);
    command.Parameters.AddWithValue("@RecID",          obj.Rec.ID);
    command.Parameters.AddWithValue("@OldQty",         obj.OldQty);
    command.Parameters.AddWithValue("@NewQty",         obj.NewQty);
    command.Parameters.AddWithValue("@OldPrice",         obj.OldPrice);
    command.Parameters.AddWithValue("@NewPrice",         obj.NewPrice);
    command.Parameters.AddWithValue("@ID",                 obj.ID);
    try { command.ExecuteNonQuery(); } catch {return false;}

    return true;
}
////////////////////////////////////////////////////////////////////////////////////////
public override bool CorrPosDel(int ID)
{
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("DELETE FROM CorrPos" + " WHERE ID = @ID", Connection);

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
////////////////////////////////////////////////////////////////////////////////////////
public override bool CorrPosDelAll()
{
    // Removes every correction position, whatever invoice it belongs to.
    Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand("DELETE FROM " + "CorrPos", Connection);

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
  }
}

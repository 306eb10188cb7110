/*
 * Stores and reads specifications and their positions, inventories and their positions, notices
 * and bank accounts in MySQL, all through the shared Connection and Adapter. Each method builds
 * its own parameterised MySqlCommand. Load methods clear the caller's list, return false unless
 * the connection is open, fill a DataSet through Adapter and map each row into a new object
 * appended to the list. Add methods run an INSERT and then reuse the same command for SELECT
 * @@IDENTITY, returning the new ID or 0. Edit and delete methods turn any exception into false,
 * and only InventoryAdd enlists the shared Transaction.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;

namespace Comp
{
  public partial class ClassDB_MySQL : ClassDB
  {
    /// <summary>
    /// Inserts one Spec row from obj and returns its new ID, or 0 if the insert throws or no
    /// identity comes back; on success the ID is also written into obj.ID.
    /// </summary>
    public override int EsiInfoAdd(ClassEsiInfo obj)
    {
      // `Mod` is quoted with backticks because MOD is a MySQL operator keyword and would not parse
      // as a bare column name.
      MySqlCommand command = new MySqlCommand("INSERT INTO Spec (ProductID, `Mod`, Data, UserID, State, Note) VALUES (@ProductID, @Mod, @Data, @UserID, @State, @Note)", Connection);
      command.Parameters.AddWithValue("@ProductID", obj.Product.ID);
      command.Parameters.AddWithValue("@Mod", obj.Modification);
      if (obj.Data != null)
        command.Parameters.AddWithValue("@Data", obj.Data);
      else
        command.Parameters.AddWithValue("@Data", DBNull.Value);
      // A user ID of 0 stands for no user and is stored as NULL rather than 0; Product.ID, by
      // contrast, is bound as it is, even when 0.
      if (obj.User.ID != 0)
        command.Parameters.AddWithValue("@UserID", obj.User.ID);
      else
        command.Parameters.AddWithValue("@UserID", DBNull.Value);
      command.Parameters.AddWithValue("@State", (int)obj.State);
      command.Parameters.AddWithValue("@Note", obj.Note);
      // Every exception from the INSERT is swallowed and reported only as the 0 return, so the
      // caller cannot tell a constraint error from a lost connection.
      try
      {
        command.ExecuteNonQuery();
      }
      catch
      {
        return 0;
      }
      // The command and its connection are reused because @@IDENTITY is per session in MySQL and
      // gives the last auto-increment value generated there; the bound parameters stay attached
      // but the SELECT does not use them.
      command.CommandText = "SELECT @@IDENTITY";
      object scalar = command.ExecuteScalar();
      // A NULL identity would make Convert.ToInt32 throw, so it is mapped to 0 first.
      if (scalar == DBNull.Value)
        return 0;
      int num = Convert.ToInt32(scalar);
      // obj.ID changes only for a nonzero result, so a 0 return leaves the caller's object as it
      // was.
      if (num != 0)
        obj.ID = num;
      return num;
    }

    /// <summary>
    /// Rewrites Mod, Data, UserID and Note of the row with obj.ID; ProductID and State are left
    /// untouched, since state changes go through EsiInfoActive and EsiInfoDraft.
    /// </summary>
    public override bool EsiInfoEdit(ClassEsiInfo obj)
    {
      MySqlCommand command = new MySqlCommand("UPDATE Spec SET `Mod` = @Mod, Data = @Data, UserID = @UserID, Note = @Note WHERE ID = @ID", Connection);
      command.Parameters.AddWithValue("@Mod", obj.Modification);
      if (obj.Data != null)
        command.Parameters.AddWithValue("@Data", obj.Data);
      else
        command.Parameters.AddWithValue("@Data", DBNull.Value);
      if (obj.User.ID != 0)
        command.Parameters.AddWithValue("@UserID", obj.User.ID);
      else
        command.Parameters.AddWithValue("@UserID", DBNull.Value);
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
    /// Makes obj the active spec of its product in two steps. Every Active row of obj.Product.ID is
    /// set to Cancelled, then obj's row is set Active and its Data rewritten. The order matters:
    /// run the other way, the first step would cancel the row just activated. If obj's row was
    /// already Active, the first step cancels it and the second restores it. The steps share no
    /// transaction, so a failure in the second leaves the cancellations in place and returns false.
    /// </summary>
    public override bool EsiInfoActive(ClassEsiInfo obj)
    {
      MySqlCommand command = new MySqlCommand("UPDATE Spec SET State = @StateNew WHERE ProductID = @ProductID AND State = @StateOld", Connection);
      command.Parameters.AddWithValue("@StateNew", (int)ClassEsiInfo.enumState.Cancelled);
      command.Parameters.AddWithValue("@ProductID", obj.Product.ID);
      command.Parameters.AddWithValue("@StateOld", (int)ClassEsiInfo.enumState.Active);
      try
      {
        command.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      // A fresh command is built for the second step, so none of the first step's parameters carry
      // over.
      command = new MySqlCommand("UPDATE Spec SET State = @State, Data = @Data WHERE ID = @ID", Connection);
      command.Parameters.AddWithValue("@State", (int)ClassEsiInfo.enumState.Active);
      if (obj.Data != null)
        command.Parameters.AddWithValue("@Data", obj.Data);
      else
        command.Parameters.AddWithValue("@Data", DBNull.Value);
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
    /// Sets only obj's row back to Draft by ID; unlike EsiInfoActive, no other row of the product
    /// is touched.
    /// </summary>
    public override bool EsiInfoDraft(ClassEsiInfo obj)
    {
      MySqlCommand command = new MySqlCommand("UPDATE Spec SET State = @State WHERE ID = @ID", Connection);
      command.Parameters.AddWithValue("@State", (int)ClassEsiInfo.enumState.Draft);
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
    /// Deletes a spec together with its positions. SpecPos rows go first, so none is left pointing
    /// at a removed Spec ID. If that first delete throws, the header is kept and false is returned.
    /// If the second throws, the positions are already gone.
    /// </summary>
    public override bool EsiInfoDel(int ID)
    {
      MySqlCommand command = new MySqlCommand("DELETE FROM SpecPos WHERE SpecID = @ID", Connection);
      command.Parameters.AddWithValue("@ID", ID);
      try
      {
        command.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      command = new MySqlCommand("DELETE FROM Spec WHERE ID = @ID", Connection);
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
    /// Empties the whole Spec table with no filter; SpecPos rows are not touched here,
    /// SpecPosDelAll clears those.
    /// </summary>
    public override bool EsiInfosDel()
    {
      MySqlCommand command = new MySqlCommand("DELETE FROM Spec", Connection);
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
    /// Returns the highest Mod among the product's Spec rows, or -1 when it has none, because MAX
    /// over an empty set yields NULL. For rows with Mod 0, 1 and 2 the result is 2. Exceptions are
    /// not caught here and reach the caller.
    /// </summary>
    public override int EsiInfoGetMaxVersion(int ProductID)
    {
      int num = -1;
      MySqlCommand command = new MySqlCommand("SELECT MAX(`Mod`) FROM Spec WHERE ProductID = @ProductID", Connection);
      command.Parameters.AddWithValue("@ProductID", ProductID);
      object scalar = command.ExecuteScalar();
      if (scalar != DBNull.Value)
        num = Convert.ToInt32(scalar);
      return num;
    }

    /// <summary>
    /// Fills Positions with SpecPos rows, either for one spec or, when SpecID is 0, for every spec.
    /// The list is cleared before the connection check, so a closed connection yields false and an
    /// empty list. Exceptions from Fill are not caught.
    /// </summary>
    public override bool SpecPosLoad(int SpecID, ClassList<ClassSpecPos> Positions)
    {
      Positions.Clear();
      if (Connection.State != ConnectionState.Open)
        return false;
      // The ID > 0 condition is a base WHERE clause, so the optional filter can always be appended
      // with AND.
      string cmdText = "SELECT * FROM SpecPos WHERE ID > 0";
      if (SpecID != 0)
        cmdText += " AND SpecID = @SpecID";
      MySqlCommand mySqlCommand = new MySqlCommand(cmdText, Connection);
      if (SpecID != 0)
        mySqlCommand.Parameters.AddWithValue("@SpecID", SpecID);
      // Adapter is shared by all load methods, so its SelectCommand is replaced on every call
      // before Fill.
      Adapter.SelectCommand = mySqlCommand;
      DataSet dataSet = new DataSet();
      Adapter.Fill(dataSet);
      foreach (DataRow row in dataSet.Tables[0].Rows)
      {
        ClassSpecPos classSpecPos = new ClassSpecPos();
        // The (int) casts unbox directly and need the column's boxed value to be a 32-bit int; ID
        // and SpecID are not null-checked.
        classSpecPos.ID = (int)row["ID"];
        classSpecPos.SpecID = (int)row["SpecID"];
        // A NULL reference column leaves the nested object's ID at its default, mirroring how
        // SpecPosAdd writes 0 as NULL.
        if (!row.IsNull("TechDocID"))
          classSpecPos.TechDoc.ID = (int)row["TechDocID"];
        if (!row.IsNull("ProductID"))
          classSpecPos.Product.ID = (int)row["ProductID"];
        if (!row.IsNull("CompID"))
          classSpecPos.Comp.ID = (int)row["CompID"];
        // Convert.ToDecimal accepts whatever numeric type the provider returns for Qty, but it
        // throws on a NULL Qty because no IsNull check precedes it.
        classSpecPos.Qty = Convert.ToDecimal(row["Qty"]);
        Positions.Add(classSpecPos);
      }
      return true;
    }

    /// <summary>
    /// Inserts one SpecPos row and returns its new ID, or 0 on failure, also storing the ID in
    /// obj.ID. TechDoc, Product and Comp are each optional: an ID of 0 is written as NULL. SpecID
    /// is bound as it is.
    /// </summary>
    public override int SpecPosAdd(ClassSpecPos obj)
    {
      MySqlCommand command = new MySqlCommand("INSERT INTO SpecPos (SpecID, TechDocID, ProductID, CompID, Qty) VALUES (@SpecID, @TechDocID, @ProductID, @CompID, @Qty)", Connection);
      command.Parameters.AddWithValue("@SpecID", obj.SpecID);
      if (obj.TechDoc.ID != 0)
        command.Parameters.AddWithValue("@TechDocID", obj.TechDoc.ID);
      else
        command.Parameters.AddWithValue("@TechDocID", DBNull.Value);
      if (obj.Product.ID != 0)
        command.Parameters.AddWithValue("@ProductID", obj.Product.ID);
      else
        command.Parameters.AddWithValue("@ProductID", DBNull.Value);
      if (obj.Comp.ID != 0)
        command.Parameters.AddWithValue("@CompID", obj.Comp.ID);
      else
        command.Parameters.AddWithValue("@CompID", DBNull.Value);
      command.Parameters.AddWithValue("@Qty", obj.Qty);
      try
      {
        command.ExecuteNonQuery();
      }
      catch
      {
        return 0;
      }
      command.CommandText = "SELECT @@IDENTITY";
      object scalar = command.ExecuteScalar();
      if (scalar == DBNull.Value)
        return 0;
      int num = Convert.ToInt32(scalar);
      if (num != 0)
        obj.ID = num;
      return num;
    }

    /// <summary>
    /// Only the quantity of an existing position can change; its spec and references stay as
    /// inserted.
    /// </summary>
    public override bool SpecPosEdit(ClassSpecPos obj)
    {
      MySqlCommand command = new MySqlCommand("UPDATE SpecPos SET Qty = @Qty WHERE ID = @ID", Connection);
      command.Parameters.AddWithValue("@Qty", obj.Qty);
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

    public override bool SpecPosDel(int ID)
    {
      MySqlCommand command = new MySqlCommand("DELETE FROM SpecPos WHERE ID = @ID", Connection);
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
    /// Removes every position of one spec while keeping the Spec row; it runs the same statement as
    /// the first step of EsiInfoDel.
    /// </summary>
    public override bool SpecPosDelBySpec(int SpecID)
    {
      MySqlCommand command = new MySqlCommand("DELETE FROM SpecPos WHERE SpecID = @SpecID", Connection);
      command.Parameters.AddWithValue("@SpecID", SpecID);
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
    /// Empties SpecPos entirely with no filter.
    /// </summary>
    public override bool SpecPosDelAll()
    {
      MySqlCommand command = new MySqlCommand("DELETE FROM SpecPos", Connection);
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
    /// Loads every inventory document ordered by the Data column into Inventories; there is no
    /// filter parameter. Nullable columns leave the object's defaults in place.
    /// </summary>
    public override bool InventoriesLoad(ClassList<ClassInventory> Inventories)
    {
      Inventories.Clear();
      if (Connection.State != ConnectionState.Open)
        return false;
      Adapter.SelectCommand = new MySqlCommand("SELECT * FROM Inventory ORDER BY Data", Connection);
      DataSet dataSet = new DataSet();
      Adapter.Fill(dataSet);
      foreach (DataRow row in dataSet.Tables[0].Rows)
      {
        ClassInventory classInventory = new ClassInventory();
        // SN is a 1-based running number taken from the list size before the add: the first row
        // gets 1, the third gets 3. It follows the ORDER BY, not the row ID.
        classInventory.SN = Inventories.Count + 1;
        classInventory.ID = (int)row["ID"];
        if (!row.IsNull("Num"))
          classInventory.Num = (string)row["Num"];
        if (!row.IsNull("Data"))
          classInventory.Data = (DateTime)row["Data"];
        // Unboxing straight to the enum works only when the column's boxed type matches the enum's
        // underlying type; otherwise it throws InvalidCastException.
        if (!row.IsNull("State"))
          classInventory.State = (ClassInventory.enumState)row["State"];
        if (!row.IsNull("PersonID"))
          classInventory.Person.ID = (int)row["PersonID"];
        if (!row.IsNull("StoreID"))
          classInventory.Store.ID = (int)row["StoreID"];
        if (!row.IsNull("Note"))
          classInventory.Note = (string)row["Note"];
        Inventories.Add(classInventory);
      }
      return true;
    }

    /// <summary>
    /// Inserts an inventory document and returns its new ID, or 0 on failure. Unlike EsiInfoAdd, it
    /// does not write the ID into obj, so the caller must store it. Person and Store IDs of 0
    /// become NULL.
    /// </summary>
    public override int InventoryAdd(ClassInventory obj)
    {
      MySqlCommand command = new MySqlCommand("INSERT INTO Inventory (Num, Data, State, PersonID, StoreID, Note) VALUES (@Num, @Data, @State, @PersonID, @StoreID, @Note)", Connection);
      // This is the only command here given the shared Transaction, so this insert commits or
      // rolls back with whatever else runs in it.
      command.Transaction = Transaction;
      command.Parameters.AddWithValue("@Num", obj.Num);
      command.Parameters.AddWithValue("@Data", obj.Data);
      command.Parameters.AddWithValue("@State", (int)obj.State);
      if (obj.Person.ID != 0)
        command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
      else
        command.Parameters.AddWithValue("@PersonID", DBNull.Value);
      if (obj.Store.ID != 0)
        command.Parameters.AddWithValue("@StoreID", obj.Store.ID);
      else
        command.Parameters.AddWithValue("@StoreID", DBNull.Value);
      command.Parameters.AddWithValue("@Note", obj.Note);
      try
      {
        command.ExecuteNonQuery();
      }
      catch
      {
        return 0;
      }
      // Reusing the command keeps the identity query on the same connection and transaction as the
      // insert.
      command.CommandText = "SELECT @@IDENTITY";
      object scalar = command.ExecuteScalar();
      if (scalar == DBNull.Value)
        return 0;
      return Convert.ToInt32(scalar);
    }

    /// <summary>
    /// Rewrites every column of the inventory row with obj.ID, with the same 0-to-NULL mapping for
    /// Person and Store as InventoryAdd.
    /// </summary>
    public override bool InventoryEdit(ClassInventory obj)
    {
      MySqlCommand command = new MySqlCommand("UPDATE Inventory SET Num = @Num, Data = @Data, State = @State, PersonID = @PersonID, StoreID = @StoreID, Note = @Note WHERE ID = @ID", Connection);
      command.Parameters.AddWithValue("@Num", obj.Num);
      command.Parameters.AddWithValue("@Data", obj.Data);
      command.Parameters.AddWithValue("@State", (int)obj.State);
      if (obj.Person.ID != 0)
        command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
      else
        command.Parameters.AddWithValue("@PersonID", DBNull.Value);
      if (obj.Store.ID != 0)
        command.Parameters.AddWithValue("@StoreID", obj.Store.ID);
      else
        command.Parameters.AddWithValue("@StoreID", DBNull.Value);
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
    /// Deletes only the inventory header; its positions remain until InventoryPosDelByDoc removes
    /// them.
    /// </summary>
    public override bool InventoryDel(int ID)
    {
      MySqlCommand command = new MySqlCommand("DELETE FROM Inventory WHERE ID = @ID", Connection);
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
    /// Empties the Inventory table with no filter; InventoryPos is cleared separately by
    /// InventoriesPosDel.
    /// </summary>
    public override bool InventoriesDel()
    {
      MySqlCommand command = new MySqlCommand("DELETE FROM Inventory", Connection);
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
    /// Fills Positions with InventoryPos rows, for one inventory or, when InventoryID is 0, for
    /// all. It uses the same ID &gt; 0 base clause and shared Adapter as SpecPosLoad, numbers each
    /// item with a 1-based SN in load order, and returns false with an emptied list if the
    /// connection is closed.
    /// </summary>
    public override bool InventoryPosLoad(
      int InventoryID,
      ClassList<ClassInventoryPos> Positions)
    {
      Positions.Clear();
      if (Connection.State != ConnectionState.Open)
        return false;
      string cmdText = "SELECT * FROM InventoryPos WHERE ID > 0";
      if (InventoryID != 0)
        cmdText += " AND InventoryID = @InventoryID";
      MySqlCommand mySqlCommand = new MySqlCommand(cmdText, Connection);
      if (InventoryID != 0)
        mySqlCommand.Parameters.AddWithValue("@InventoryID", InventoryID);
      Adapter.SelectCommand = mySqlCommand;
      DataSet dataSet = new DataSet();
      Adapter.Fill(dataSet);
      foreach (DataRow row in dataSet.Tables[0].Rows)
      {
        ClassInventoryPos classInventoryPos = new ClassInventoryPos();
        classInventoryPos.SN = Positions.Count + 1;
        classInventoryPos.ID = (int)row["ID"];
        classInventoryPos.Inventory.ID = (int)row["InventoryID"];
        if (!row.IsNull("StoreID"))
          classInventoryPos.Store.ID = (int)row["StoreID"];
        if (!row.IsNull("CompID"))
          classInventoryPos.Comp.ID = (int)row["CompID"];
        if (!row.IsNull("ProductID"))
          classInventoryPos.Product.ID = (int)row["ProductID"];
        // The Qty column maps to QtyDoc and QtyFact to QtyFact; a NULL in either leaves that
        // property at its default instead of throwing.
        if (!row.IsNull("Qty"))
          classInventoryPos.QtyDoc = Convert.ToDecimal(row["Qty"]);
        if (!row.IsNull("QtyFact"))
          classInventoryPos.QtyFact = Convert.ToDecimal(row["QtyFact"]);
        Positions.Add(classInventoryPos);
      }
      return true;
    }

    /// <summary>
    /// Inserts one inventory position and returns its new ID, or 0 on failure, also setting obj.ID.
    /// Inventory.ID is bound as it is, while Store, Comp and Product IDs of 0 become NULL. QtyDoc
    /// goes into the Qty column.
    /// </summary>
    public override int InventoryPosAdd(ClassInventoryPos obj)
    {
      MySqlCommand command = new MySqlCommand("INSERT INTO InventoryPos (InventoryID, StoreID, CompID, ProductID, Qty, QtyFact) VALUES (@InventoryID, @StoreID, @CompID, @ProductID, @Qty, @QtyFact)", Connection);
      command.Parameters.AddWithValue("@InventoryID", obj.Inventory.ID);
      if (obj.Store.ID != 0)
        command.Parameters.AddWithValue("@StoreID", obj.Store.ID);
      else
        command.Parameters.AddWithValue("@StoreID", DBNull.Value);
      if (obj.Comp.ID != 0)
        command.Parameters.AddWithValue("@CompID", obj.Comp.ID);
      else
        command.Parameters.AddWithValue("@CompID", DBNull.Value);
      if (obj.Product.ID != 0)
        command.Parameters.AddWithValue("@ProductID", obj.Product.ID);
      else
        command.Parameters.AddWithValue("@ProductID", DBNull.Value);
      command.Parameters.AddWithValue("@Qty", obj.QtyDoc);
      command.Parameters.AddWithValue("@QtyFact", obj.QtyFact);
      try
      {
        command.ExecuteNonQuery();
      }
      catch
      {
        return 0;
      }
      command.CommandText = "SELECT @@IDENTITY";
      object scalar = command.ExecuteScalar();
      if (scalar == DBNull.Value)
        return 0;
      int num = Convert.ToInt32(scalar);
      if (num != 0)
        obj.ID = num;
      return num;
    }

    /// <summary>
    /// Updates only the two quantities of the position with obj.ID; its inventory, store and item
    /// references stay as inserted.
    /// </summary>
    public override bool InventoryPosEdit(ClassInventoryPos obj)
    {
      MySqlCommand command = new MySqlCommand("UPDATE InventoryPos SET Qty = @Qty, QtyFact = @QtyFact WHERE ID = @ID", Connection);
      command.Parameters.AddWithValue("@Qty", obj.QtyDoc);
      command.Parameters.AddWithValue("@QtyFact", obj.QtyFact);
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

    public override bool InventoryPosDel(int ID)
    {
      MySqlCommand command = new MySqlCommand("DELETE FROM InventoryPos WHERE ID = @ID", Connection);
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
    /// Removes every position belonging to one inventory document, leaving the document row itself.
    /// </summary>
    public override bool InventoryPosDelByDoc(int InventoryID)
    {
      MySqlCommand command = new MySqlCommand("DELETE FROM InventoryPos WHERE InventoryID = @InventoryID", Connection);
      command.Parameters.AddWithValue("@InventoryID", InventoryID);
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
    /// Empties InventoryPos with no filter.
    /// </summary>
    public override bool InventoriesPosDel()
    {
      MySqlCommand command = new MySqlCommand("DELETE FROM InventoryPos", Connection);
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
    /// Loads every notice ordered by Event. Event and ID are cast without null checks. Attachment
    /// comes from the Path column. The CcList and ToList JSON texts are handed to the notice's own
    /// parsers, which pair with the serialisers used by NoticeAdd and NoticeEdit.
    /// </summary>
    public override bool NoticesLoad(ClassList<ClassNotice> Notices)
    {
      Notices.Clear();
      if (Connection.State != ConnectionState.Open)
        return false;
      Adapter.SelectCommand = new MySqlCommand("SELECT * FROM Notices ORDER BY Event", Connection);
      DataSet dataSet = new DataSet();
      Adapter.Fill(dataSet);
      foreach (DataRow row in dataSet.Tables[0].Rows)
      {
        ClassNotice classNotice = new ClassNotice();
        classNotice.SN = Notices.Count + 1;
        classNotice.ID = (int)row["ID"];
        classNotice.Event = (ClassNotice.enumEvent)row["Event"];
        if (!row.IsNull("Topic"))
          classNotice.Topic = (string)row["Topic"];
        if (!row.IsNull("Body"))
          classNotice.Body = (string)row["Body"];
        if (!row.IsNull("ToPersonID"))
          classNotice.ToPerson.ID = (int)row["ToPersonID"];
        if (!row.IsNull("CcPersonID"))
          classNotice.CcPerson.ID = (int)row["CcPersonID"];
        if (!row.IsNull("BccPersonID"))
          classNotice.BccPerson.ID = (int)row["BccPersonID"];
        if (!row.IsNull("Path"))
          classNotice.Attachment = (string)row["Path"];
        if (!row.IsNull("CcList"))
          classNotice.GetListFromJsonCopy((string)row["CcList"]);
        if (!row.IsNull("ToList"))
          classNotice.GetToListFromJson((string)row["ToList"]);
        Notices.Add(classNotice);
      }
      return true;
    }

    /// <summary>
    /// Inserts a notice and returns its new ID, or 0 on failure, without setting obj.ID. Unlike the
    /// other add methods here, the insert's exception message is written through ClassLog before 0
    /// is returned.
    /// </summary>
    public override int NoticeAdd(ClassNotice obj)
    {
      MySqlCommand command = new MySqlCommand("INSERT INTO Notices (Event, Topic, Body, ToPersonID, CcPersonID, BccPersonID, Path, CcList, ToList) VALUES (@Event, @Topic, @Body, @ToPersonID, @CcPersonID, @BccPersonID, @Path, @CcList, @ToList)", Connection);
      command.Parameters.AddWithValue("@Event", (int)obj.Event);
      command.Parameters.AddWithValue("@Topic", obj.Topic);
      command.Parameters.AddWithValue("@Body", obj.Body);
      // Each of the three single recipients is optional; an ID of 0 is stored as NULL.
      if (obj.ToPerson.ID != 0)
        command.Parameters.AddWithValue("@ToPersonID", obj.ToPerson.ID);
      else
        command.Parameters.AddWithValue("@ToPersonID", DBNull.Value);
      if (obj.CcPerson.ID != 0)
        command.Parameters.AddWithValue("@CcPersonID", obj.CcPerson.ID);
      else
        command.Parameters.AddWithValue("@CcPersonID", DBNull.Value);
      if (obj.BccPerson.ID != 0)
        command.Parameters.AddWithValue("@BccPersonID", obj.BccPerson.ID);
      else
        command.Parameters.AddWithValue("@BccPersonID", DBNull.Value);
      command.Parameters.AddWithValue("@Path", obj.Attachment);
      // Both recipient lists are stored as JSON text produced by the notice itself, which
      // NoticesLoad reads back through the matching parsers.
      command.Parameters.AddWithValue("@CcList", obj.GetJsonFromListCopy());
      command.Parameters.AddWithValue("@ToList", obj.GetJsonFromToList());
      try
      {
        command.ExecuteNonQuery();
      }
      catch (Exception ex)
      {
        ClassLog.WriteEx(ex.Message);
        return 0;
      }
      command.CommandText = "SELECT @@IDENTITY";
      object scalar = command.ExecuteScalar();
      if (scalar == DBNull.Value)
        return 0;
      return Convert.ToInt32(scalar);
    }

    /// <summary>
    /// Rewrites every column of the notice with obj.ID, using the same mappings as NoticeAdd;
    /// failures are logged through ClassLog and reported as false.
    /// </summary>
    public override bool NoticeEdit(ClassNotice obj)
    {
      MySqlCommand command = new MySqlCommand("UPDATE Notices SET Event = @Event, Topic = @Topic, Body = @Body, ToPersonID = @ToPersonID, CcPersonID = @CcPersonID, BccPersonID = @BccPersonID, Path = @Path, CcList = @CcList, ToList = @ToList WHERE ID = @ID", Connection);
      command.Parameters.AddWithValue("@Event", (int)obj.Event);
      command.Parameters.AddWithValue("@Topic", obj.Topic);
      command.Parameters.AddWithValue("@Body", obj.Body);
      if (obj.ToPerson.ID != 0)
        command.Parameters.AddWithValue("@ToPersonID", obj.ToPerson.ID);
      else
        command.Parameters.AddWithValue("@ToPersonID", DBNull.Value);
      if (obj.CcPerson.ID != 0)
        command.Parameters.AddWithValue("@CcPersonID", obj.CcPerson.ID);
      else
        command.Parameters.AddWithValue("@CcPersonID", DBNull.Value);
      if (obj.BccPerson.ID != 0)
        command.Parameters.AddWithValue("@BccPersonID", obj.BccPerson.ID);
      else
        command.Parameters.AddWithValue("@BccPersonID", DBNull.Value);
      command.Parameters.AddWithValue("@Path", obj.Attachment);
      command.Parameters.AddWithValue("@CcList", obj.GetJsonFromListCopy());
      command.Parameters.AddWithValue("@ToList", obj.GetJsonFromToList());
      command.Parameters.AddWithValue("@ID", obj.ID);
      try
      {
        command.ExecuteNonQuery();
      }
      catch (Exception ex)
      {
        ClassLog.WriteEx(ex.Message);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Deletes one notice by ID and reports any exception only as false, without logging.
    /// </summary>
    public override bool NoticeDel(int ID)
    {
      MySqlCommand command = new MySqlCommand("DELETE FROM Notices WHERE ID = @ID", Connection);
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
    /// Empties the Notices table with no filter.
    /// </summary>
    public override bool NoticesDel()
    {
      MySqlCommand command = new MySqlCommand("DELETE FROM Notices", Connection);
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
    /// Loads accounts ordered by Name, either for one organisation or, when OrgID is 0, for all.
    /// The list is cleared first and false is returned if the connection is not open. Here no base
    /// condition is needed, since the filter is the only WHERE clause.
    /// </summary>
    public override bool AccountsLoad(int OrgID, ClassList<ClassAccount> Accounts)
    {
      Accounts.Clear();
      if (Connection.State != ConnectionState.Open)
        return false;
      string cmdText = "SELECT * FROM Accounts";
      if (OrgID != 0)
        cmdText += " WHERE OrgID = @OrgID";
      // ORDER BY is appended after the optional WHERE, so it comes last in both forms of the
      // query.
      MySqlCommand mySqlCommand = new MySqlCommand(cmdText + " ORDER BY Name", Connection);
      if (OrgID != 0)
        mySqlCommand.Parameters.AddWithValue("@OrgID", OrgID);
      Adapter.SelectCommand = mySqlCommand;
      DataSet dataSet = new DataSet();
      Adapter.Fill(dataSet);
      foreach (DataRow row in dataSet.Tables[0].Rows)
      {
        ClassAccount classAccount = new ClassAccount();
        classAccount.SN = Accounts.Count + 1;
        classAccount.ID = (int)row["ID"];
        if (!row.IsNull("OrgID"))
          classAccount.Org.ID = (int)row["OrgID"];
        if (!row.IsNull("Name"))
          classAccount.Name = (string)row["Name"];
        if (!row.IsNull("INN"))
          classAccount.INN = (string)row["INN"];
        if (!row.IsNull("KPP"))
          classAccount.KPP = (string)row["KPP"];
        if (!row.IsNull("BIC"))
          classAccount.BIC = (string)row["BIC"];
        if (!row.IsNull("Bank"))
          classAccount.Bank = (string)row["Bank"];
        if (!row.IsNull("CorrAcc"))
          classAccount.CorrAcc = (string)row["CorrAcc"];
        if (!row.IsNull("Account"))
          classAccount.Account = (string)row["Account"];
        if (!row.IsNull("Note"))
          classAccount.Note = (string)row["Note"];
        Accounts.Add(classAccount);
      }
      return true;
    }

    /// <summary>
    /// Inserts an account and returns its new ID, or 0 on failure, without setting obj.ID. Every
    /// value is bound as it is, including Org.ID, so an ID of 0 is stored as 0 rather than NULL,
    /// unlike the reference IDs elsewhere here.
    /// </summary>
    public override int AccountAdd(ClassAccount obj)
    {
      MySqlCommand command = new MySqlCommand("INSERT INTO Accounts (OrgID, Name, INN, KPP, BIC, Bank, CorrAcc, Account, Note) VALUES (@OrgID, @Name, @INN, @KPP, @BIC, @Bank, @CorrAcc, @Account, @Note)", Connection);
      command.Parameters.AddWithValue("@OrgID", obj.Org.ID);
      command.Parameters.AddWithValue("@Name", obj.Name);
      command.Parameters.AddWithValue("@INN", obj.INN);
      command.Parameters.AddWithValue("@KPP", obj.KPP);
      command.Parameters.AddWithValue("@BIC", obj.BIC);
      command.Parameters.AddWithValue("@Bank", obj.Bank);
      command.Parameters.AddWithValue("@CorrAcc", obj.CorrAcc);
      command.Parameters.AddWithValue("@Account", obj.Account);
      command.Parameters.AddWithValue("@Note", obj.Note);
      try
      {
        command.ExecuteNonQuery();
      }
      catch
      {
        return 0;
      }
      command.CommandText = "SELECT @@IDENTITY";
      object scalar = command.ExecuteScalar();
      if (scalar == DBNull.Value)
        return 0;
      return Convert.ToInt32(scalar);
    }
  }
}

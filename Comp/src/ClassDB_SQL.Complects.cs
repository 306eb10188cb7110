/*
 * Reads and writes bill-of-material rows (table Complect), kit headers (table Kit) and kit
 * contents (table Kits) in SQL Server through SqlClient, and searches the product structure tree
 * recursively. The load methods share one pattern: build SQL with optional clauses, bind
 * parameters, run the query through the shared Adapter into a fresh DataSet, then map each row
 * into a model object, numbering SN from 1. The write methods catch database errors and return 0
 * or false instead of throwing. Several commands attach the shared Transaction, so they run inside
 * a transaction a caller has opened. KitDel relies on this: it begins the transaction before
 * calling ComplexsDel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data;
using MySql.Data.MySqlClient;
using Npgsql;
using System.Data.SqlClient;

namespace Comp
  {
  public partial class ClassDB_SQL : ClassDB
    {
    //----------------------------------------------------------------------------------------------------------------------
    public override bool ProductStructFind(int WhatID, int WhereID)
      {
      // Searches downward from WhereID. It fetches every ProductStruct row whose ParentID is
      // WhereID, compares each child's ProductID with WhatID, and then recurses into that child's
      // own children, so a match at any depth returns true. Each level of the tree costs one
      // query.
      SqlCommand command = new SqlCommand("SELECT * FROM [ProductStruct] WHERE [ParentID] = @ParentID", Connection);
      command.Parameters.AddWithValue("@ParentID", WhereID);
      Adapter.SelectCommand = command;
      DataSet ds = new DataSet();
      // All child rows are buffered into ds before the loop starts, so the recursive calls, which
      // reassign the shared Adapter.SelectCommand, do not disturb this iteration.
      Adapter.Fill(ds);
      foreach (DataRow dr in ds.Tables[0].Rows)
        {
        int id = (int)dr["ProductID"];
        if (id == WhatID) return true;
        else if (ProductStructFind(WhatID, id)) return true;
        }
      // Reached when WhereID has no children or when no branch beneath it holds WhatID.
      return false;
      }

    //----------------------------------------------------------------------------------------------------------------------
    public override int ProductStructFindEntryCount(int ProductID) // посчитать количество вхождений
      {
      int x = 0;
      // Counts the ProductStruct rows whose ProductID is the given product, that is, how many
      // times it appears as a child entry.
      SqlCommand command = new SqlCommand("SELECT COUNT (ID) FROM [ProductStruct] WHERE [ProductID] = @ProductID", Connection);
      command.Parameters.AddWithValue("@ProductID", ProductID);
      Object res = command.ExecuteScalar();
      // COUNT yields 0 rather than NULL when nothing matches, so x normally takes the scalar; the
      // DBNull guard keeps 0 otherwise.
      if (res != DBNull.Value) x = Convert.ToInt32(res);
      return x;
      }


    //----------------------------------------------------------------------------------------------------------------------
    // Комплект
    //----------------------------------------------------------------------------------------------------------------------

    //----------------------------------------------------------------------------------------------------------------------
    // получить все штучки в комплекте, включая тело компонента
    public override bool ComplectLoadByBOM(int BomID, bool FlagSum, BindingList<ClassBOM> Complect)
      {
      // The target list is cleared before the connection check, so a closed connection leaves it
      // empty and returns false.
      Complect.Clear();
      if (Connection.State != ConnectionState.Open) return false;

      string sql;
      // With FlagSum the rows are aggregated: rows sharing a component and a Block flag collapse
      // into one, whose quantity is SUM(Num) aliased as X. For example, Num 2 and Num 3 for the
      // same component, both with the same Block value, give one record with quantity 5. Without
      // FlagSum every BOM row is returned with all its columns.
      if (FlagSum) sql = "SELECT bom.Component, bom.Block, SUM(bom.Num) AS X,";
      else sql = "SELECT bom.*,";

      // The component, body and unit fields get aliases so they don't collide with Complect
      // columns in bom.*. The test c.ID > 0 discards rows whose component has no match, so despite
      // the LEFT JOIN only rows with an existing component come back.
      sql +=
        " c.Name AS cname, c.Code AS c_code, c.PartNumber AS c_pn, c.Description AS c_des, c.BOMSection AS c_bs, c.StatusID AS c_s, " +
        "b.ID AS bid, b.Name AS b_name, b.Pins, b.SMT, " +
        "u.ID AS uid, u.Symbol AS u_sym " +
        "FROM Complect AS bom " +
        "LEFT JOIN Component AS c ON (bom.Component = c.ID) " +
        "LEFT JOIN Body AS b ON (c.Body = b.ID) " +
        "LEFT JOIN Unit AS u ON (c.UnitID = u.ID) " +
        "WHERE c.ID > 0";

      sql += " AND [BomID] = @BomID";

      if (FlagSum)
        {
        // Every selected column that is not aggregated must appear in GROUP BY for SQL Server to
        // accept the query. Adding a column to the select list for the summed mode therefore means
        // adding it here too.
        sql += " GROUP BY bom.Component, bom.Block, c.Name, c.Code, c.PartNumber, c.Description, c.BOMSection, c.StatusID, b.ID, b.Name, b.Pins, b.SMT, u.ID, u.Symbol ORDER BY c.Name";
        }
      else sql += " ORDER BY bom.RowSN, c.Name";

      SqlCommand command = new SqlCommand(sql, Connection);
      // Joins the shared transaction when one is open. SqlClient refuses to run a command on a
      // connection with a pending local transaction unless the command carries that transaction.
      command.Transaction = Transaction;

      command.Parameters.AddWithValue("@BomID", BomID); // для версии
      Adapter.SelectCommand = command;

      DataSet ds = new DataSet();
      Adapter.Fill(ds);
      // sn numbers the records 1, 2, 3 in result order. It is a display counter, separate from the
      // stored RowSN.
      int sn = 0;

      foreach (DataRow dr in ds.Tables[0].Rows)
        {
        sn++;
        ClassBOM Rec = new ClassBOM();

        // The Columns.Contains checks let one mapping serve both query shapes. In summed mode ID,
        // Product, Position, PositionEx, Num, Note, RowSN and BomID are absent, and those fields
        // keep their defaults.
        if (ds.Tables[0].Columns.Contains("ID")) Rec.ID = (int)dr["ID"];
        if (ds.Tables[0].Columns.Contains("Product")) Rec.Product = (int)dr["Product"];

        Rec.SN = sn;
        Rec.Comp.ID = (int)dr["Component"];
        Rec.Comp.Name = (string)dr["cname"];
        if (!dr.IsNull("c_code")) Rec.Comp.Code = (string)dr["c_code"];
        if (!dr.IsNull("c_pn")) Rec.Comp.PartNumber = (string)dr["c_pn"];
        if (!dr.IsNull("c_des")) Rec.Comp.Description = (string)dr["c_des"];
        if (!dr.IsNull("c_bs")) Rec.Comp.BOMSection = (ClassComponent.eBOMSection)dr["c_bs"];
        if (!dr.IsNull("c_s")) Rec.Comp.Status.ID = (int)dr["c_s"];
        if (!dr.IsNull("bid")) Rec.Comp.Body.ID = (int)dr["bid"];
        if (!dr.IsNull("b_name")) Rec.Comp.Body.Name = (string)dr["b_name"];
        if (!dr.IsNull("uid")) Rec.Comp.Unit.ID = (int)dr["uid"];
        if (!dr.IsNull("u_sym")) Rec.Comp.Unit.Symbol = (string)dr["u_sym"];
        if (!dr.IsNull("Pins")) Rec.Comp.Body.Pins = (int)dr["Pins"];
        if (!dr.IsNull("SMT")) Rec.Comp.Body.SMT = (int)dr["SMT"];
        // A position list is stored split across Position and PositionEx (see ComplectAdd), so
        // appending PositionEx restores the full text. For example, 255 plus 45 characters rebuild
        // a 300-character list.
        if (ds.Tables[0].Columns.Contains("Position") && !dr.IsNull("Position")) 
          Rec.Position = (string)dr["Position"];
        if (ds.Tables[0].Columns.Contains("PositionEx") && !dr.IsNull("PositionEx")) 
          Rec.Position += (string)dr["PositionEx"];

        if (ds.Tables[0].Columns.Contains("Num")) Rec.Num = Convert.ToDecimal(dr["Num"]);
        // In summed mode X exists and supplies the quantity; in detail mode the quantity comes
        // from Num.
        if (ds.Tables[0].Columns.Contains("X")) Rec.Num = Convert.ToDecimal(dr["X"]);

        if (ds.Tables[0].Columns.Contains("Note") && !dr.IsNull("Note")) 
          Rec.Note = (string)dr["Note"];
        if (ds.Tables[0].Columns.Contains("Block") && !dr.IsNull("Block")) 
          Rec.Blocked = (bool)dr["Block"];

        if (ds.Tables[0].Columns.Contains("RowSN") && !dr.IsNull("RowSN")) 
          Rec.RowSN = (int)dr["RowSN"];
        if (ds.Tables[0].Columns.Contains("BomID") && !dr.IsNull("BomID")) 
          Rec.BomID = (int)dr["BomID"];
        Complect.Add(Rec);
        }
      return true;
      }


    //----------------------------------------------------------------------------------------------------------------------
    // кому компонент нужен - узнать применяемость
    public override bool ComplectLoadByComponent(int ComponentID, bool OnlyActive, List<ClassApplicability> Recs)
      {
      // Unlike ComplectLoadByBOM, this method does not clear Recs, so results are appended to
      // whatever the caller passed in.
      if (Connection.State != ConnectionState.Open) return false;
      // Lists every BOM row that uses the component, together with the owning product's columns
      // (Product.*) and the BOM's Mod value. ID, Name, Description and Project below therefore
      // come from Product, not from Complect.
      string sql = "SELECT Complect.Position, Complect.Num, Complect.BomID, Product.*, Bom.Mod FROM Complect LEFT JOIN Product ON (Complect.Product = Product.ID) LEFT JOIN Bom ON (Complect.BomID = Bom.ID) WHERE [Component] = @ComponentID";
      // OnlyActive keeps only the rows whose BOM has State 2; the filter needs the Bom join above.
      if (OnlyActive) sql += " AND Bom.State = 2";
      sql += " ORDER BY Product.Name";

      SqlCommand command = new SqlCommand(sql, Connection);
      command.Parameters.AddWithValue("@ComponentID", ComponentID);
      Adapter.SelectCommand = command;

      DataSet ds = new DataSet();
      Adapter.Fill(ds);
      int sn = 0;

      foreach (DataRow dr in ds.Tables[0].Rows)
        {
        sn++;
        ClassApplicability Rec = new ClassApplicability();
        Rec.SN = sn;
        Rec.Product.ID = (int)dr["ID"];
        Rec.Product.Name = (string)dr["Name"];
        if (!dr.IsNull("Description")) Rec.Product.Description = (string)dr["Description"];
        if (!dr.IsNull("Project")) Rec.Product.Project = (string)dr["Project"];
        if (!dr.IsNull("Position")) Rec.Position = (string)dr["Position"];
        Rec.Qty = Convert.ToDecimal(dr["Num"]);
        if (!dr.IsNull("BomID")) Rec.BomID = (int)dr["BomID"];
        if (!dr.IsNull("Mod")) Rec.BomMod = (int)dr["Mod"];

        Recs.Add(Rec);
        }
      return true;
      }


    //----------------------------------------------------------------------------------------------------------------------
    // все компоненты всех изделий - комплект
    public override bool ComplectLoadAll(ClassList<ClassRecPrim> Recs)
      {
      // The list is emptied first, so a closed connection yields an empty list and false.
      Recs.Clear();
      if (Connection.State != ConnectionState.Open) return false;
      // Returns one row per component across all products and all BOMs. X counts the Complect rows
      // for that component whose Product is not NULL, and Y sums their quantities. A component
      // used in three rows with Num 1, 2 and 4 gives X = 3 and Y = 7.
      string sql =
        "SELECT " +
        "COUNT(Complect.Product) AS X, SUM(Complect.Num) AS Y, " +
        "Component.ID AS c_id, Component.Name AS c_name, " +
        "Body.ID AS b_id, Body.Name AS b_name, Unit.Symbol AS u_sym " +
        "FROM Complect " +
        "LEFT JOIN Component ON (Complect.Component = Component.ID) " +
        "LEFT JOIN Body ON (Component.Body = Body.ID) " +
        "LEFT JOIN Unit ON (Component.UnitID = Unit.ID) " +
        "GROUP BY Component.ID, Component.Name, Body.ID, Body.Name, Unit.Symbol " +
        "ORDER BY Component.Name";

      SqlCommand command = new SqlCommand(sql, Connection);
      Adapter.SelectCommand = command;

      DataSet ds = new DataSet();
      Adapter.Fill(ds);
      int sn = 0;

      foreach (DataRow dr in ds.Tables[0].Rows)
        {
        sn++;
        ClassRecPrim Rec = new ClassRecPrim();
        Rec.SN = sn;

        // The null checks are needed because the LEFT JOINs leave the component, body and unit
        // fields NULL when a Complect row points at a missing component.
        if (!dr.IsNull("c_id")) Rec.Comp.ID = (int)dr["c_id"];
        if (!dr.IsNull("c_name")) Rec.Comp.Name = (string)dr["c_name"];

        if (!dr.IsNull("b_id")) Rec.Comp.Body.ID = (int)dr["b_id"];
        if (!dr.IsNull("b_name")) Rec.Comp.Body.Name = (string)dr["b_name"];

        // Products is the number of usage rows, not of distinct products: a product listing the
        // component in two rows counts twice.
        Rec.Products = Convert.ToInt32(dr["X"]);
        // The decimal sum is kept as it is, so a total of 2.5 stays 2.5.
        Rec.Count = Convert.ToDecimal(dr["Y"]);
        if (!dr.IsNull("u_sym")) Rec.sUnit = (string)dr["u_sym"];
        Recs.Add(Rec);
        }
      return true;
      }

    //----------------------------------------------------------------------------------------------------------------------
    public override int ComplectAdd(ClassBOM obj)
      {
      // Position is written in two parts. Up to 255 characters go to Position and the rest to
      // PositionEx. A 300-character list stores 255 and 45 characters; a 100-character list stores
      // all 100 and an empty string.
      string Pos1 = "";
      string Pos2 = "";
      if (obj.Position.Length <= 255) Pos1 = obj.Position;
      else
        {
        Pos1 = obj.Position.Substring(0, 255);
        Pos2 = obj.Position.Substring(255);
        }
      SqlCommand command = new SqlCommand("INSERT INTO Complect ([Product], [Component], [Position], [PositionEx], [Num], [Note], [Block], [RowSN], [BomID]) VALUES (@Product, @Component, @Position, @PositionEx, @Num, @Note, @Block, @RowSN, @BomID)", Connection);
      command.Parameters.AddWithValue("@Product", obj.Product);
      command.Parameters.AddWithValue("@Component", obj.Comp.ID);
      command.Parameters.AddWithValue("@Position", Pos1);
      command.Parameters.AddWithValue("@PositionEx", Pos2);
      command.Parameters.AddWithValue("@Num", obj.Num);
      command.Parameters.AddWithValue("@Note", obj.Note);
      command.Parameters.AddWithValue("@Block", obj.Blocked);
      // A RowSN of 0 means no sequence number and is stored as NULL.
      if (obj.RowSN != 0) command.Parameters.AddWithValue("@RowSN", obj.RowSN);
      else command.Parameters.AddWithValue("@RowSN", DBNull.Value);
      command.Parameters.AddWithValue("@BomID", obj.BomID);
      // Any database error becomes a return value of 0, the same value returned when no identity
      // is read back.
      try { command.ExecuteNonQuery(); }
      catch { return 0; }

      // Reuses the same command, whose old parameters stay attached but unused. @@IDENTITY returns
      // the last identity generated in this session, here the ID of the new Complect row.
      command.CommandText = "SELECT @@IDENTITY";
      Object o = command.ExecuteScalar();
      if (o == DBNull.Value) return 0;
      return Convert.ToInt32(o);
      }

    //----------------------------------------------------------------------------------------------------------------------
    public override bool ComplectEdit(ClassBOM obj)
      {
      // Position is split the same way as in ComplectAdd, and both columns are rewritten. A list
      // that shrinks to 255 characters or fewer therefore sets PositionEx to an empty string.
      string Pos1 = "";
      string Pos2 = "";
      if (obj.Position.Length <= 255) Pos1 = obj.Position;
      else
        {
        Pos1 = obj.Position.Substring(0, 255);
        Pos2 = obj.Position.Substring(255);
        }
      // Product, RowSN and BomID are left unchanged by an edit, so the row stays in its BOM and
      // keeps its place. RowSN changes go through ComplectEditSN.
      SqlCommand command = new SqlCommand("UPDATE Complect SET [Component] = @Component, [Position] = @Position, [PositionEx] = @PositionEx, [Num] = @Num, [Note] = @Note, [Block] = @Block WHERE [ID] = @ID", Connection);
      command.Parameters.AddWithValue("@Component", obj.Comp.ID);
      command.Parameters.AddWithValue("@Position", Pos1);
      command.Parameters.AddWithValue("@PositionEx", Pos2);
      command.Parameters.AddWithValue("@Num", obj.Num);
      command.Parameters.AddWithValue("@Note", obj.Note);
      command.Parameters.AddWithValue("@Block", obj.Blocked);
      command.Parameters.AddWithValue("@ID", obj.ID);
      try { command.ExecuteNonQuery(); }
      catch { return false; }
      return true;
      }

    //----------------------------------------------------------------------------------------------------------------------
    public override bool ComplectEditSN(ClassBOM obj)
      {
      // Writes the stored RowSN exactly as given, without shifting any other row.
      SqlCommand command = new SqlCommand("UPDATE Complect SET [RowSN] = @RowSN WHERE [ID] = @ID", Connection);
      command.Parameters.AddWithValue("@RowSN", obj.RowSN);
      command.Parameters.AddWithValue("@ID", obj.ID);
      try { command.ExecuteNonQuery(); }
      catch { return false; }
      return true;
      }

    //----------------------------------------------------------------------------------------------------------------------
    public override bool ComplectEditSN(ClassBOM obj, int newRowSN)
      {
      SqlCommand command;
      // Moves a row to a position. First every row of the same BOM at or after newRowSN moves down
      // by one, then the moved row takes newRowSN. Moving the row at 4 to position 2, in rows
      // numbered 1 to 4, shifts rows 2, 3 and 4 to 3, 4 and 5, then sets the moved row to 2,
      // giving 1, 2, 3, 4 again.
      command = new SqlCommand("UPDATE Complect SET RowSN = RowSN + 1 WHERE BomID = @BomID AND RowSN >= @RowSN", Connection);
      command.Parameters.AddWithValue("@BomID", obj.BomID);
      command.Parameters.AddWithValue("@RowSN", newRowSN);
      try { command.ExecuteNonQuery(); }
      catch { return false; }

      // If the moved row's RowSN was at or after newRowSN, the first update shifted it too; this
      // update overwrites that value.
      command = new SqlCommand("UPDATE Complect SET RowSN = @RowSN WHERE ID = @ID", Connection);
      command.Parameters.AddWithValue("@RowSN", newRowSN);
      command.Parameters.AddWithValue("@ID", obj.ID);
      try { command.ExecuteNonQuery(); }
      catch { return false; }

      return true;
      }

    //----------------------------------------------------------------------------------------------------------------------
    public override bool ComplectsDel()
      {
      // Deletes every Complect row of every BOM. It takes the shared transaction so a caller can
      // roll it back together with related deletes.
      SqlCommand command = new SqlCommand("DELETE FROM Complect", Connection);
      command.Transaction = Transaction;
      try { command.ExecuteNonQuery(); }
      catch { return false; }
      return true;
      }

    //----------------------------------------------------------------------------------------------------------------------
    // удалить все компл. без прогр.
    public override bool ComplectsDelByProduct(int ProductID)
      {
      // Removes the rows of one product across all of its BOMs, inside the shared transaction when
      // one is open.
      SqlCommand command = new SqlCommand("DELETE FROM Complect WHERE [Product] = @ProductID", Connection);
      command.Transaction = Transaction;
      command.Parameters.AddWithValue("@ProductID", ProductID);
      try { command.ExecuteNonQuery(); }
      catch { return false; }
      return true;
      }
   // удалить все комплект по версии
    public override bool ComplectsDelByBOM(int BomID)
      {
      // Removes the rows of a single BOM version only, inside the shared transaction when one is
      // open; rows of the product's other BOMs remain.
      SqlCommand command = new SqlCommand("DELETE FROM Complect WHERE [BomID] = @BomID", Connection);
      command.Transaction = Transaction;
      command.Parameters.AddWithValue("@BomID", BomID);
      try { command.ExecuteNonQuery(); }
      catch { return false; }
      return true;
      }

   // удалить запись в комплект
    public override bool ComplectDel(int ID)
      {
      // Runs outside the shared transaction. While one is pending on the connection, SqlClient
      // rejects the command and the catch returns false.
      SqlCommand command = new SqlCommand("DELETE FROM Complect WHERE [ID] = @ID", Connection);
      command.Parameters.AddWithValue("@ID", ID);
      try { command.ExecuteNonQuery(); }
      catch { return false; }
      return true;
      }



    //----------------------------------------------------------------------------------------------------------------------
    // Кит
    //----------------------------------------------------------------------------------------------------------------------

    //----------------------------------------------------------------------------------------------------------------------
    // Загрузка списка комплексов
    public override bool KitsLoad(ClassFilterRec Filter = null, ClassList<ClassKit> Kits = null)
      {
      // When no list is given, results go into the shared _Kits, which KitAdd and KitDel also
      // update.
      if (Kits == null) Kits = _Kits; // Если список не указан - используется общий

      Kits.Clear();
      // The list is cleared before the connection check, so it is empty when false is returned.
      if (Connection.State != ConnectionState.Open) return false;

      string sql = "SELECT k.*, p.Name AS p_name, o.Number AS o_num, o.Data AS o_data FROM Kit k LEFT JOIN Providers p ON (k.ClientID = p.ID) LEFT JOIN CustomerOrder o ON (k.ClientOrderID = o.ID) WHERE k.ID > 0";
      // Each optional filter adds an SQL clause here and, under the same condition, its parameter
      // below. The two conditions must stay paired, or the query references a parameter that was
      // never bound. A null Filter loads all kits.
      if (Filter != null && Filter.IsPeriod) sql += " AND (k.Data >= @Begin AND k.Data < @End)";
      if (Filter != null && Filter.State != (int)ClassKit.enumProduction.none) sql += " AND k.State = @State";

      if (Filter != null && Filter.CustomerOrder.ID != 0)
        sql += " AND k.ClientOrderID = @ClientOrderID";

      if (Filter != null && Filter.OrderID != 0)
        sql += " AND k.ID = @OrderID";

      sql += " ORDER BY k.Name";

      SqlCommand command = new SqlCommand(sql, Connection);
      if (Filter != null && Filter.IsPeriod)
        {
        command.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
        // The period is half-open: the end bound is midnight after DTEnd, so kits dated at any
        // time on the last day are included. The time of day in DTBegin is dropped by .Date.
        command.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
        }
      if (Filter != null && Filter.State != (int)ClassKit.enumProduction.none)
        command.Parameters.AddWithValue("@State", Filter.State);

      if (Filter != null && Filter.CustomerOrder.ID != 0)
        command.Parameters.AddWithValue("@ClientOrderID", Filter.CustomerOrder.ID);

      if (Filter != null && Filter.OrderID != 0)
        command.Parameters.AddWithValue("@OrderID", Filter.OrderID);

      Adapter.SelectCommand = command;
      DataSet ds = new DataSet();
      Adapter.Fill(ds);

      foreach (DataRow dr in ds.Tables[0].Rows)
        {
        ClassKit Rec = new ClassKit();
        // Because the list was cleared, Count + 1 numbers the kits from 1 in name order.
        Rec.SN = Kits.Count + 1;
        Rec.ID = (int)dr["ID"];
        Rec.Name = (string)dr["Name"];
        if (!dr.IsNull("Data")) Rec.Data = (DateTime)dr["Data"];
        if (!dr.IsNull("ClientID")) Rec.Customer.ID = (int)dr["ClientID"];
        if (!dr.IsNull("p_name")) Rec.Customer.Name = (string)dr["p_name"];
        Rec.Description = (string)dr["Description"];
        if (!dr.IsNull("State")) Rec.State = (ClassKit.enumProduction)dr["State"];

        if (!dr.IsNull("ClientOrderID")) Rec.CustomerOrder.ID = (int)dr["ClientOrderID"];
        if (!dr.IsNull("o_num")) Rec.CustomerOrder.Number = (string)dr["o_num"];
        if (!dr.IsNull("o_data")) Rec.CustomerOrder.Data = (DateTime)dr["o_data"];

        if (!dr.IsNull("DataPlan")) Rec.DataPlan = (DateTime)dr["DataPlan"];
        if (!dr.IsNull("DataFact")) Rec.DataFact = (DateTime)dr["DataFact"];
        if (!dr.IsNull("Purpose")) Rec.Purpose = (ClassKit.enumPurpose)dr["Purpose"];
        if (!dr.IsNull("StoreID")) Rec.Store.ID = (int)dr["StoreID"];
        if (!dr.IsNull("PersonID")) Rec.Person.ID = (int)dr["PersonID"];
        if (!dr.IsNull("ExecPersonID")) Rec.ExecPerson.ID = (int)dr["ExecPersonID"];

        // Only the parent's ID is loaded; the parent kit's other fields stay at their defaults.
        if (!dr.IsNull("ParentOrderID")) Rec.ParentOrder = new ClassKit() { ID = (int)dr["ParentOrderID"] };

        Kits.Add(Rec);
        }
      return true;
      }

    //----------------------------------------------------------------------------------------------------------------------
    public override bool KitsDel()
      {
      // Both deletes share a new transaction, so either both tables are emptied or neither is. The
      // contents in Kits go first, then the kit headers in Kit, and a failure in either step rolls
      // back both.
      Transaction = Connection.BeginTransaction();
      SqlCommand command = new SqlCommand("DELETE FROM [Kits]", Connection);
      command.Transaction = Transaction;

      try { command.ExecuteNonQuery(); }
      catch { Transaction.Rollback(); return false; }
      command.CommandText = "DELETE FROM [Kit]";
      try { command.ExecuteNonQuery(); }
      catch { Transaction.Rollback(); return false; }
      Transaction.Commit();
      // Reloads the shared _Kits with no filter. With both tables now empty this leaves the list
      // empty, and it returns false if the connection is closed.
      if (!KitsLoad(null)) return false;

      return true;
      }

    //----------------------------------------------------------------------------------------------------------------------
    public override int KitAdd(ClassKit obj)
      {
      // A zero ID on a linked object means no link and is written as NULL. Name, Data,
      // Description, State and Purpose are always written as given.
      SqlCommand command = new SqlCommand("INSERT INTO Kit ([Name], [Data], [ClientID], [Description], [State], [ClientOrderID], DataPlan, DataFact, Purpose, StoreID, PersonID, ExecPersonID, ParentOrderID) VALUES (@Name, @Data, @ClientID, @Description, @State, @ClientOrderID, @DataPlan, @DataFact, @Purpose, @StoreID, @PersonID, @ExecPersonID, @ParentOrderID)", Connection);
      command.Parameters.AddWithValue("@Name", obj.Name);
      command.Parameters.AddWithValue("@Data", obj.Data);
      if (obj.Customer.ID != 0) command.Parameters.AddWithValue("@ClientID", obj.Customer.ID);
      else command.Parameters.AddWithValue("@ClientID", DBNull.Value);
      command.Parameters.AddWithValue("@Description", obj.Description);
      command.Parameters.AddWithValue("@State", (int)obj.State);

      if (obj.CustomerOrder.ID != 0) command.Parameters.AddWithValue("@ClientOrderID", obj.CustomerOrder.ID);
      else command.Parameters.AddWithValue("@ClientOrderID", DBNull.Value);

      // A null DataPlan or DataFact is stored as NULL.
      if (obj.DataPlan != null) command.Parameters.AddWithValue("@DataPlan", obj.DataPlan);
      else command.Parameters.AddWithValue("@DataPlan", DBNull.Value);
      if (obj.DataFact != null) command.Parameters.AddWithValue("@DataFact", obj.DataFact);
      else command.Parameters.AddWithValue("@DataFact", DBNull.Value);
      command.Parameters.AddWithValue("@Purpose", (int)obj.Purpose);

      if (obj.Store.ID != 0) command.Parameters.AddWithValue("@StoreID", obj.Store.ID);
      else command.Parameters.AddWithValue("@StoreID", DBNull.Value);
      if (obj.Person.ID != 0) command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
      else command.Parameters.AddWithValue("@PersonID", DBNull.Value);
      if (obj.ExecPerson.ID != 0) command.Parameters.AddWithValue("@ExecPersonID", obj.ExecPerson.ID);
      else command.Parameters.AddWithValue("@ExecPersonID", DBNull.Value);

      // ParentOrder may itself be null or may carry ID 0; both cases store NULL.
      if (obj.ParentOrder != null && obj.ParentOrder.ID != 0) 
        command.Parameters.AddWithValue("@ParentOrderID", obj.ParentOrder.ID);
      else command.Parameters.AddWithValue("@ParentOrderID", DBNull.Value);

      try { command.ExecuteNonQuery(); }
      catch { return 0; }

      // Reads back the identity of the new Kit row through the same command.
      command.CommandText = "SELECT @@IDENTITY";
      Object o = command.ExecuteScalar();

      if (o == DBNull.Value) return 0;
      else
        {
        int ID = Convert.ToInt32(o);
        // Only a nonzero identity gives the object its ID and adds it to the shared _Kits, so the
        // in-memory list matches the table without a reload.
        if (ID != 0) { obj.ID = ID; _Kits.Add(obj); }
        return ID;
        }
      }

    //----------------------------------------------------------------------------------------------------------------------
    public override bool KitEdit(ClassKit obj)
      {
      // Rewrites every column of the kit from obj, using the same zero-to-NULL rules as KitAdd.
      // The shared _Kits is not touched here.
      SqlCommand command = new SqlCommand("UPDATE [Kit] SET [Name] = @Name, [Data] = @Data, [ClientID] = @ClientID, [Description] = @Description, [State] = @State, [ClientOrderID] = @ClientOrderID, DataPlan = @DataPlan, DataFact = @DataFact, Purpose = @Purpose, StoreID = @StoreID, PersonID = @PersonID, ExecPersonID = @ExecPersonID, ParentOrderID = @ParentOrderID WHERE [ID] = @ID", Connection);
      command.Parameters.AddWithValue("@Name", obj.Name);
      command.Parameters.AddWithValue("@Data", obj.Data);
      if (obj.Customer.ID != 0) command.Parameters.AddWithValue("@ClientID", obj.Customer.ID);
      else command.Parameters.AddWithValue("@ClientID", DBNull.Value);
      command.Parameters.AddWithValue("@Description", obj.Description);
      command.Parameters.AddWithValue("@State", (int)obj.State);

      if (obj.CustomerOrder.ID != 0) command.Parameters.AddWithValue("@ClientOrderID", obj.CustomerOrder.ID);
      else command.Parameters.AddWithValue("@ClientOrderID", DBNull.Value);

      if (obj.DataPlan != null) command.Parameters.AddWithValue("@DataPlan", obj.DataPlan);
      else command.Parameters.AddWithValue("@DataPlan", DBNull.Value);
      if (obj.DataFact != null) command.Parameters.AddWithValue("@DataFact", obj.DataFact);
      else command.Parameters.AddWithValue("@DataFact", DBNull.Value);
      command.Parameters.AddWithValue("@Purpose", (int)obj.Purpose);

      if (obj.Store.ID != 0) command.Parameters.AddWithValue("@StoreID", obj.Store.ID);
      else command.Parameters.AddWithValue("@StoreID", DBNull.Value);
      if (obj.Person.ID != 0) command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
      else command.Parameters.AddWithValue("@PersonID", DBNull.Value);
      if (obj.ExecPerson.ID != 0) command.Parameters.AddWithValue("@ExecPersonID", obj.ExecPerson.ID);
      else command.Parameters.AddWithValue("@ExecPersonID", DBNull.Value);

      if (obj.ParentOrder != null && obj.ParentOrder.ID != 0)
        command.Parameters.AddWithValue("@ParentOrderID", obj.ParentOrder.ID);
      else command.Parameters.AddWithValue("@ParentOrderID", DBNull.Value);

      command.Parameters.AddWithValue("@ID", obj.ID);
      try { command.ExecuteNonQuery(); }
      catch { return false; }
      return true;
      }

    //----------------------------------------------------------------------------------------------------------------------
    public override bool KitDel(ClassKit obj)
      {
      // The transaction is opened before ComplexsDel because that method attaches the shared
      // Transaction to its command. The contents and the header are then deleted together, and any
      // failure rolls back both.
      Transaction = Connection.BeginTransaction();
      // Сначала удаляем наполнения этого комплекса
      if (!ComplexsDel(obj.ID))
        {
        Transaction.Rollback();
        return false;
        }
      // Затем удаляем сам комплекс
      SqlCommand command = new SqlCommand("DELETE FROM [Kit] WHERE [ID] = @ID", Connection);
      command.Parameters.AddWithValue("@ID", obj.ID);
      command.Transaction = Transaction;
      try { command.ExecuteNonQuery(); }
      catch { Transaction.Rollback(); return false; }
      Transaction.Commit();
      // The kit is removed from _Kits only after a successful commit.
      _Kits.Remove(obj);
      return true;
      }


    //----------------------------------------------------------------------------------------------------------------------
    // Комплекс (наполнение комплекта)
    //----------------------------------------------------------------------------------------------------------------------

    //----------------------------------------------------------------------------------------------------------------------
    public override bool ComplexLoad(int KitID, BindingList<ClassComplex> Complex)
      {
      // The target list is emptied first; false means the connection was closed.
      Complex.Clear();
      if (Connection.State != ConnectionState.Open) return false;

      string sql = "SELECT Kits.*, Product.Name, Product.Description, Product.NeedSN FROM Kits LEFT JOIN Product ON (Kits.Product = Product.ID) WHERE Kits.ID > 0";
      // A KitID of 0 means no kit filter, so the contents of all kits are returned.
      if (KitID != 0) sql += " AND [Kit] = @KitID";
      sql += " ORDER BY Product.Name";

      SqlCommand command = new SqlCommand(sql, Connection);
      if (KitID != 0) command.Parameters.AddWithValue("@KitID", KitID);
      Adapter.SelectCommand = command;

      DataSet ds = new DataSet();
      Adapter.Fill(ds);
      int sn = 0;

      foreach (DataRow dr in ds.Tables[0].Rows)
        {
        sn++;
        ClassComplex Rec = new ClassComplex();
        Rec.SN = sn;
        Rec.ID = (int)dr["ID"];
        Rec.KitID = (int)dr["Kit"];
        Rec.Product.ID = (int)dr["Product"];
        Rec.Product.Name = (string)dr["Name"];
        if (!dr.IsNull("Description")) Rec.Product.Description = (string)dr["Description"];
        if (!dr.IsNull("NeedSN")) Rec.Product.NeedSN = (int)dr["NeedSN"];
        // Num is cast to int, so kit quantities are whole numbers here, unlike the decimal
        // quantities of Complect rows.
        Rec.Num = (int)dr["Num"];
        // A NULL SpecID leaves ESI.ID at its default.
        if (!dr.IsNull("SpecID")) Rec.ESI.ID = (int)dr["SpecID"];
        Complex.Add(Rec);
        }
      return true;
      }

    //----------------------------------------------------------------------------------------------------------------------
    public override bool ComplexAdd(ClassComplex obj)
      {
      // Returns only success or failure; the new row's ID is not read back, so ComplexLoad must be
      // called to obtain it.
      SqlCommand command = new SqlCommand("INSERT INTO Kits ([Kit], [Product], [Num], [SpecID]) VALUES (@Kit, @Product, @Num, @SpecID)", Connection);
      command.Parameters.AddWithValue("@Kit", obj.KitID);
      command.Parameters.AddWithValue("@Product", obj.Product.ID);
      command.Parameters.AddWithValue("@Num", obj.Num);
      // An ESI.ID of 0 is stored as NULL in SpecID.
      if (obj.ESI.ID != 0) command.Parameters.AddWithValue("@SpecID", obj.ESI.ID); 
      else command.Parameters.AddWithValue("@SpecID", DBNull.Value);
      try { command.ExecuteNonQuery(); }
      catch { return false; }
      return true;
      }

    //----------------------------------------------------------------------------------------------------------------------
    public override bool ComplexEdit(ClassComplex obj)
      {
      // Only the quantity and SpecID change; the row's kit and product stay fixed.
      SqlCommand command = new SqlCommand("UPDATE [Kits] SET [Num] = @Num, [SpecID] = @SpecID WHERE [ID] = @ID", Connection);
      command.Parameters.AddWithValue("@Num", obj.Num);
      if (obj.ESI.ID != 0) command.Parameters.AddWithValue("@SpecID", obj.ESI.ID);
      else command.Parameters.AddWithValue("@SpecID", DBNull.Value);
      command.Parameters.AddWithValue("@ID", obj.ID);
      try { command.ExecuteNonQuery(); }
      catch { return false; }
      return true;
      }
    // изменить добавлением
    public override bool ComplexEditPlus(ClassComplex obj)
      {
      // Adds to the stored quantity instead of replacing it: a row holding 3 with obj.Num 2 ends
      // at 5, and a negative Num subtracts. The addition happens in SQL on the current stored
      // value.
      SqlCommand command = new SqlCommand("UPDATE [Kits] SET [Num] = Num + @Num WHERE [ID] = @ID", Connection);
      command.Parameters.AddWithValue("@Num", obj.Num);
      command.Parameters.AddWithValue("@ID", obj.ID);
      try { command.ExecuteNonQuery(); }
      catch { return false; }
      return true;
      }

    //----------------------------------------------------------------------------------------------------------------------
    public override bool ComplexsDel(int KitID)
      {
      // Deletes all contents of one kit. It carries the shared Transaction, which KitDel relies on
      // when it calls this method inside its own transaction.
      SqlCommand command = new SqlCommand("DELETE FROM [Kits] WHERE [Kit] = @KitID", Connection);
      command.Parameters.AddWithValue("@KitID", KitID);
      command.Transaction = Transaction;
      try { command.ExecuteNonQuery(); }
      catch { return false; }
      return true;
      }

    //----------------------------------------------------------------------------------------------------------------------
    public override bool ComplexDel(int ID)
      {
      // Deletes one content row by its ID, without attaching the shared transaction.
      SqlCommand command = new SqlCommand("DELETE FROM [Kits] WHERE [ID] = @ID", Connection);
      command.Parameters.AddWithValue("@ID", ID);
      try { command.ExecuteNonQuery(); }
      catch { return false; }
      return true;
      }
    }
  }

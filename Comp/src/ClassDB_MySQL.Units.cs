/*
 * Maps rows of the Store, Unit, UnitKoef, Curr, Status and NPar tables to and from objects over
 * the shared MySQL Connection, as one part of the partial ClassDB_MySQL. Reads point the shared
 * Adapter at a new SELECT, fill a fresh DataSet and copy each row into a new object; they catch no
 * exceptions, so query failures reach the caller. Writes run parameterized commands and turn an
 * exception into 0 or false. Unit, currency and status methods keep the _Units, _Currencies and
 * _Statuses caches in step, and deletes that touch several tables share the Transaction field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using MySql.Data;
using MySql.Data.MySqlClient;

namespace Comp
{
  public partial class ClassDB_MySQL :          ClassDB
  {
    #region ########  STORE  ########
    /// <summary>
    /// Appends ",ID" for every descendant of StoreID to Subset, depth first, with each level's
    /// children in Name order. StoreID itself is not added, so the caller seeds Subset. Example:
    /// store 1 with children 3 named "A" and 2 named "B", and store 5 under 3, turns "" into
    /// ",3,5,2". The Parent links must form a tree, since a cycle would recurse without end.
    /// </summary>
    public override void StoreSubset(int StoreID, ref string Subset)
    {
      MySqlCommand cmd      = new MySqlCommand("SELECT * FROM Store WHERE Parent = @ID ORDER BY Name",
                                                Connection);
      cmd.Parameters.AddWithValue("@ID", StoreID);
      Adapter.SelectCommand = cmd;
      DataSet ds            = new DataSet();
      // The whole result is copied into ds before the loop, so the recursive calls below can
      // reassign Adapter.SelectCommand without disturbing the rows being walked.
      Adapter.Fill(ds);
      foreach (DataRow row in ds.Tables[0].Rows)
      {
        int id   = (int) row["ID"];
        Subset   = Subset + "," + id.ToString();
        StoreSubset(id, ref Subset);
      }
    }

    /// <summary>
    /// Looks up a store by parent and exact name. If one is found, it overwrites obj's ID, Parent
    /// and Name from the first matching row, and fields such as Description stay as they were.
    /// Returns false when no row matches.
    /// </summary>
    public override bool  StoreFindByNamePID(ClassStore obj)
    {
      MySqlCommand cmd  = new MySqlCommand("SELECT * FROM Store WHERE Parent = @Parent AND Name = @Name",
                                                            Connection);
      cmd.Parameters.AddWithValue("@Parent", obj.Parent);
      cmd.Parameters.AddWithValue("@Name", obj.Name);
      Adapter.SelectCommand     = cmd;
      DataSet ds                = new DataSet();
      Adapter.Fill(ds);
      if (ds.Tables[0].Rows.Count  == 0)
        return  false;

      DataRow  row      = ds.Tables[0].Rows[0];
      obj.ID            = (int)     row["ID"];
      obj.Parent        = (int)     row["Parent"];
      obj.Name          = (string)  row["Name"];
      return  true;
    }

    /// <summary>
    /// Inserts a store and returns its new ID, or 0 if the insert throws or no identity comes back.
    /// obj.ID is not set here, so the caller gets the key only from the return value.
    /// </summary>
    public override int   StoreAdd(ClassStore obj)
    {
      MySqlCommand    cmd       = new MySqlCommand("INSERT INTO Store (Parent, Name, Description, Block, Volume, Full) " +
                                                   "VALUES (@Parent, @Name, @Description, @Block, @Volume, @Full)",
                                                    Connection);
      cmd.Parameters.AddWithValue("@Parent", obj.Parent);
      cmd.Parameters.AddWithValue("@Name", obj.Name);
      cmd.Parameters.AddWithValue("@Description", obj.Description);
      cmd.Parameters.AddWithValue("@Block", obj.Block);
      cmd.Parameters.AddWithValue("@Volume", obj.Volume);
      cmd.Parameters.AddWithValue("@Full", obj.Full);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return  0;
      }
      //получаем ID новой записи вставленной в таблицу
      cmd.CommandText           = "SELECT @@IDENTITY";
      // The same command and connection are reused so the identity refers to the insert just run.
      // The old parameters stay attached, but the new text does not use them. This call sits
      // outside the try, so a failure here propagates to the caller.
      object  res               = cmd.ExecuteScalar();
      if (res == DBNull.Value)
        return  0;
      return  Convert.ToInt32(res);
    }

    /// <summary>
    /// Overwrites every column of the store with ID obj.ID. It returns true even when no row has
    /// that ID, since the affected-row count is not checked.
    /// </summary>
    public override bool  StoreEdit(ClassStore obj)
    {
      MySqlCommand cmd          = new MySqlCommand("UPDATE Store SET Parent = @Parent, Name = @Name, Description = @Description, Block = @Block, Volume = @Volume, Full = @Full " +
                                                   "WHERE ID = @ID",
                                                    Connection);
      cmd.Parameters.AddWithValue("@Parent", obj.Parent);
      cmd.Parameters.AddWithValue("@Name", obj.Name);
      cmd.Parameters.AddWithValue("@Description", obj.Description);
      cmd.Parameters.AddWithValue("@Block", obj.Block);
      cmd.Parameters.AddWithValue("@Volume", obj.Volume);
      cmd.Parameters.AddWithValue("@Full", obj.Full);
      cmd.Parameters.AddWithValue("@ID", obj.ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return  false;
      }
      return  true;
    }

    /// <summary>
    /// Deletes a store in one transaction held in the shared Transaction field. First every
    /// reference to it in eleven other tables is set to NULL, then the Store row itself is deleted.
    /// A failing step rolls the whole set back and returns false, so either all references are
    /// cleared and the row is gone, or nothing changes. Child stores whose Parent is this ID are
    /// not touched.
    /// </summary>
    public override bool  StoreDel(int ID)
    {
      // Each command below is built on this transaction. A new command is made per table because
      // the column, and with it the parameter name, is StoreID in some tables and Store in others.
      Transaction               = Connection.BeginTransaction();
      MySqlCommand  cmd         = new MySqlCommand("UPDATE Providers SET StoreID = NULL WHERE StoreID = @StoreID",
                                                    Connection, Transaction);
      cmd.Parameters.AddWithValue("@StoreID", ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback();
        return  false;
      }


      // Component, Rec and Stock name the column Store rather than StoreID.
      cmd                       = new MySqlCommand("UPDATE Component SET Store = NULL WHERE Store = @Store",
                                                    Connection, Transaction);
      cmd.Parameters.AddWithValue("@Store",       ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback();
        return  false;
      }


      cmd                       = new MySqlCommand("UPDATE Kit SET StoreID = NULL WHERE StoreID = @StoreID",
                                                    Connection, Transaction);
      cmd.Parameters.AddWithValue("@StoreID",     ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback();
        return  false;
      }


      cmd                       = new MySqlCommand("UPDATE CustomerOrder SET StoreID = NULL WHERE StoreID = @StoreID",
                                                    Connection, Transaction);
      cmd.Parameters.AddWithValue("@StoreID",     ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback();
        return  false;
      }

      
      cmd                       = new MySqlCommand("UPDATE LogShipment SET StoreID = NULL WHERE StoreID = @StoreID",
                                                    Connection, Transaction);
      cmd.Parameters.AddWithValue("@StoreID",     ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback();
        return  false;
      }
      

      cmd                       = new MySqlCommand("UPDATE Rec SET Store = NULL WHERE Store = @Store",
                                                    Connection, Transaction);
      cmd.Parameters.AddWithValue("@Store", ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback();
        return  false;
      }
      

      cmd                       = new MySqlCommand("UPDATE Stock SET Store = NULL WHERE Store = @Store",
                                                    Connection, Transaction);
      cmd.Parameters.AddWithValue("@Store", ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback();
        return  false;
      }
      

      cmd                       = new MySqlCommand("UPDATE Goods SET StoreID = NULL WHERE StoreID = @StoreID",
                                                   Connection, Transaction);
      cmd.Parameters.AddWithValue("@StoreID", ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback();
        return  false;
      }


      cmd                       = new MySqlCommand("UPDATE Workplaces SET StoreID = NULL WHERE StoreID = @StoreID",
                                                   Connection, Transaction);
      cmd.Parameters.AddWithValue("@StoreID", ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback();
        return  false;
      }     


      cmd                       = new MySqlCommand("UPDATE Inventory SET StoreID = NULL WHERE StoreID = @StoreID",
                                                   Connection, Transaction);
      cmd.Parameters.AddWithValue("@StoreID", ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback();
        return  false;
      }     


      cmd                       = new MySqlCommand("UPDATE InventoryPos SET StoreID = NULL WHERE StoreID = @StoreID",
                                                    Connection, Transaction);
      cmd.Parameters.AddWithValue("@StoreID", ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback();
        return  false;
      }


      // The Store row goes last, once none of the listed tables still points at it.
      cmd                       = new MySqlCommand("DELETE FROM Store WHERE ID = @ID",
                                                    Connection, Transaction);
      cmd.Parameters.AddWithValue("@ID", ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback();
        return  false;
      }
      // Commit is reached only after all twelve statements succeeded.
      Transaction.Commit();
      return  true;
    }

    /// <summary>
    /// Runs the stored procedure SP_StoreFullName with no parameters and reports only whether it
    /// threw; any result it produces is not read.
    /// </summary>
    public bool  StoresCallStoreProcedure()
    {
      MySqlCommand cmd = new MySqlCommand("SP_StoreFullName", Connection);
      cmd.CommandType = CommandType.StoredProcedure;
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch 
      {
        return false;
      }
      return true;
    }
    #endregion


    #region #########  UNITS  #######

  
    /// <summary>
    /// Rebuilds the _Units cache from the Unit table in ID order. The cache is cleared before the
    /// connection check, so a closed connection leaves it empty and returns false.
    /// </summary>
    public override bool  UnitsLoad()
    {
      _Units.Clear();
      if (Connection.State != ConnectionState.Open)
        return  false;

      MySqlCommand  cmd = new MySqlCommand("SELECT * FROM Unit ORDER BY ID", Connection);
      Adapter.SelectCommand   = cmd;
      DataSet ds    = new DataSet();
      Adapter.Fill(ds);
      foreach (DataRow  row in ds.Tables[0].Rows)
      {
        ClassUnit u   = new ClassUnit();
        u.ID          = (int)     row["ID"];
        u.Name        = (string)  row["Name"];
        u.Symbol      = (string)  row["Symbol"];
        // Code may be NULL; then u.Code keeps whatever ClassUnit sets by default.
        if (!row.IsNull("Code"))
          u.Code      = (string)  row["Code"];
        _Units.Add(u); 
      }
      return  true;
    }


    /// <summary>
    /// Inserts a unit. On a nonzero new ID it stores that ID in obj and appends obj itself to
    /// _Units, so later changes to obj show in the cache. Returns 0 on insert failure or a missing
    /// identity.
    /// </summary>
    public override int   UnitAdd(ClassUnit obj) 
    {
      MySqlCommand  cmd = new MySqlCommand("INSERT INTO Unit (Name, Symbol, Code) " +
                                                "VALUES (@Name, @Symbol, @Code)", Connection);
      cmd.Parameters.AddWithValue("@Name", obj.Name);
      cmd.Parameters.AddWithValue("@Symbol", obj.Symbol);
      cmd.Parameters.AddWithValue("@Code", obj.Code);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return  0;
      }
      //получаем ID новой записи вставленной в таблицу
      cmd.CommandText           = "SELECT @@IDENTITY";
      // As in StoreAdd, the identity read reuses the command and is not inside the try.
      object  res               = cmd.ExecuteScalar();
      if (res == DBNull.Value)
        return  0;

      int ID            = Convert.ToInt32(res);
      if (ID != 0)
      {
        obj.ID          = ID;
        _Units.Add(obj);
      }
      return  ID;
    }
    

    /// <summary>
    /// Touches only the table and leaves _Units unchanged here; if obj is the cached instance, its
    /// new values already show there.
    /// </summary>
    public override bool  UnitEdit(ClassUnit obj)
    {
      MySqlCommand  cmd = new MySqlCommand("UPDATE Unit SET Name = @Name, Symbol = @Symbol, Code = @Code " +
                                                "WHERE ID = @ID", Connection);
      cmd.Parameters.AddWithValue("@Name", obj.Name);
      cmd.Parameters.AddWithValue("@Symbol", obj.Symbol);
      cmd.Parameters.AddWithValue("@Code", obj.Code);
      cmd.Parameters.AddWithValue("@ID", obj.ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return  false;
      }
      return  true;
    }


    /// <summary>
    /// Deletes by obj.ID and removes obj from _Units only after the delete succeeds, so a failed
    /// delete leaves the cache as it was.
    /// </summary>
    public override bool  UnitDel(ClassUnit obj)
    {
      MySqlCommand  cmd = new MySqlCommand("DELETE FROM Unit WHERE ID = @ID", Connection);
      cmd.Parameters.AddWithValue("@ID", obj.ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return  false;
      }
      _Units.Remove(obj);
      return  true; 
    }
    
 
    /// <summary>
    /// Deletes every row in Unit in one statement; _Units is not changed here.
    /// </summary>
    public override bool  UnitsDel()
    {
      MySqlCommand  cmd = new MySqlCommand("DELETE FROM Unit", Connection);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return  false;
      }
      return  true; 
    }


    #endregion
    

    #region #########  UnitKoef  #######

    
    /// <summary>
    /// Fills Koefs with every coefficient row, joined twice to Unit to pick up the base and
    /// alternative unit names, sorted by base name, then Koef, then alternative name. Koefs is
    /// cleared first, so a closed connection returns false with an empty list.
    /// </summary>
    public override bool  UnitKoefLoad(ClassList<ClassUnitK> Koefs)
    {
      Koefs.Clear();
      if (Connection.State != ConnectionState.Open)
        return false;

      MySqlCommand  cmd = new MySqlCommand("SELECT uk.*, U1.Name AS Name1, U2.Name AS Name2 " +
                                                "FROM UnitKoef AS uk " + 
                                                  "LEFT JOIN Unit AS U1" +
                                                    " ON uk.BaseUnitID = U1.ID " +
                                                  "LEFT JOIN Unit AS U2" +
                                                    " ON uk.AltUnitID = U2.ID" +
                                                " ORDER BY U1.Name, Koef, U2.Name", Connection);
      Adapter.SelectCommand   = cmd;
      DataSet ds    = new DataSet();
      Adapter.Fill(ds);
      foreach (DataRow  row in ds.Tables[0].Rows)
      {
        ClassUnitK  uk    = new ClassUnitK();
        uk.ID               = (int)     row["ID"];
        uk.BaseUnit.ID      = (int)     row["BaseUnitID"];
        // Name1 and Name2 come from LEFT JOINs. If a unit ID has no Unit row, they are DBNull and
        // this string cast throws, so every BaseUnitID and AltUnitID must match a unit.
        uk.BaseUnit.Name    = (string)  row["Name1"];
        uk.Koef             = (decimal) row["Koef"];
        uk.AltUnit.ID       = (int)     row["AltUnitID"];
        uk.AltUnit.Name     = (string)  row["Name2"];
        // A NULL CompID leaves uk.Comp.ID at its default; UnitKoefAdd writes NULL when Comp.ID is
        // 0.
        if (!row.IsNull("CompID"))
          uk.Comp.ID        = (int)     row["CompID"];
        Koefs.Add(uk); 
      }
      return  true;      
    }


    /// <summary>
    /// Looks up the coefficient for the base and alternative unit pair in obj, ignoring CompID. On
    /// a hit it writes the first row's ID and Koef into obj. Returns false if the connection is
    /// closed or no row matches.
    /// </summary>
    public override bool  UnitKoefLoad(ClassUnitK obj)
    {
      if (Connection.State != ConnectionState.Open)
        return  false;
      MySqlCommand  cmd = new MySqlCommand("SELECT ID, Koef " +
                                                "FROM UnitKoef WHERE BaseUnitID = @BaseUnitID AND AltUnitID = @AltUnitID",
                                                Connection);
      cmd.Parameters.AddWithValue("@BaseUnitID", obj.BaseUnit.ID);
      cmd.Parameters.AddWithValue("@AltUnitID", obj.AltUnit.ID);
      Adapter.SelectCommand   = cmd;
      DataSet ds    = new DataSet();
      Adapter.Fill(ds);
      if (ds.Tables[0].Rows.Count == 0)
        return  false;

      DataRow row     = ds.Tables[0].Rows[0];
      obj.ID = (int)      row["ID"];
      obj.Koef          = (decimal) row["Koef"];
      return  true;
    }
    
    
    /// <summary>
    /// Fills Koefs with the coefficients whose base is objUnit, each joined to its alternative unit
    /// and sorted by that unit's symbol. CompID 0 adds no component filter. A nonzero CompID keeps
    /// rows for that component plus the general ones whose CompID is NULL. Example: rows (alt 2,
    /// NULL), (alt 3, 7) and (alt 4, 9) give alt 2 and 3 for CompID 7, and all three for CompID 0.
    /// </summary>
    public override bool  UnitKoefFind(ClassUnit  objUnit, ClassList<ClassUnitK> Koefs, int CompID = 0)
    {
      Koefs.Clear();
      if (Connection.State != ConnectionState.Open)
        return  false;

      string        com         = "SELECT Unit.ID AS uid, Unit.Name AS u_name, Unit.Symbol AS u_sym, uk.ID AS ukid, uk.Koef AS uk_k " +
                                  "FROM UnitKoef AS uk " +
                                    "LEFT JOIN Unit ON (uk.AltUnitID = Unit.ID) " +
                                  "WHERE uk.BaseUnitID = @BaseUnitID";
      if (CompID != 0)
        com     +=                " AND (uk.CompID = @CompID OR uk.CompID IS NULL)";
      com       +=                " ORDER BY Unit.Symbol";
      MySqlCommand  cmd           = new MySqlCommand(com, Connection);
      cmd.Parameters.AddWithValue("@BaseUnitID", objUnit.ID);
      // The parameter is added only when the filter text above references it.
      if (CompID != 0)
        cmd.Parameters.AddWithValue("@CompID", CompID);

      Adapter.SelectCommand       = cmd;
      DataSet ds                  = new DataSet();
      Adapter.Fill(ds);
      foreach (DataRow row in ds.Tables[0].Rows)
      {
        ClassUnitK  k             = new ClassUnitK();
        k.ID                      = (int)         row ["ukid"];
        // Every result shares the same objUnit instance as its BaseUnit, so a change made through
        // one shows in all.
        k.BaseUnit                = objUnit;
        k.Koef                    = (decimal)     row ["uk_k"];
        // The alternative unit comes through a LEFT JOIN. An AltUnitID with no Unit row yields
        // DBNull here and the int cast throws.
        k.AltUnit.ID              = (int)         row["uid"];
        k.AltUnit.Name            = (string)      row["u_name"];
        k.AltUnit.Symbol          = (string)      row["u_sym"];
        // The coefficient is copied onto AltUnit.Koef too, so the alternative unit object carries
        // the same factor as the pair.
        k.AltUnit.Koef            = (decimal)     row["uk_k"];
        Koefs.Add(k);
      }
      return  true;
    }
    

    /// <summary>
    /// Inserts a coefficient and writes the new ID into obj when it is nonzero; no coefficient
    /// cache is updated. Comp.ID 0 is stored as NULL, which marks a coefficient that UnitKoefFind
    /// returns for any component.
    /// </summary>
    public override int   UnitKoefAdd(ClassUnitK obj)
    {
      MySqlCommand  cmd       = new MySqlCommand("INSERT INTO UnitKoef (BaseUnitID, Koef, AltUnitID, CompID) " +
                                                    "VALUES (@BaseUnitID, @Koef, @AltUnitID, @CompID)", Connection);
      cmd.Parameters.AddWithValue("@BaseUnitID", obj.BaseUnit.ID);
      cmd.Parameters.AddWithValue("@Koef", obj.Koef);
      cmd.Parameters.AddWithValue("@AltUnitID", obj.AltUnit.ID);
      if (obj.Comp.ID != 0)
        cmd.Parameters.AddWithValue("@CompID", obj.Comp.ID);
      else
        cmd.Parameters.AddWithValue("@CompID", DBNull.Value);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return  0;
      }
      //получаем ID новой записи вставленной в таблицу
      cmd.CommandText         = "SELECT @@IDENTITY";
      object  res             = cmd.ExecuteScalar();
      if (res == DBNull.Value)
        return  0;

      int ID            = Convert.ToInt32(res);
      if (ID != 0)
        obj.ID  = ID;
      return  ID;
    }


    /// <summary>
    /// Rewrites all four columns of row obj.ID, using the same Comp.ID 0 to NULL rule as
    /// UnitKoefAdd.
    /// </summary>
    public override bool  UnitKoefEdit(ClassUnitK obj)
    {
      MySqlCommand  cmd = new MySqlCommand("UPDATE UnitKoef SET BaseUnitID = @BaseUnitID, Koef = @Koef, AltUnitID = @AltUnitID, CompID = @CompID " +
                                                "WHERE ID = @ID", Connection);
      cmd.Parameters.AddWithValue("@BaseUnitID", obj.BaseUnit.ID);
      cmd.Parameters.AddWithValue("@Koef", obj.Koef);
      cmd.Parameters.AddWithValue("@AltUnitID", obj.AltUnit.ID);
      if (obj.Comp.ID != 0)
        cmd.Parameters.AddWithValue("@CompID", obj.Comp.ID);
      else
        cmd.Parameters.AddWithValue("@CompID", DBNull.Value);
      cmd.Parameters.AddWithValue("@ID", obj.ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return  false;
      }
      return  true;
    }    


    /// <summary>
    /// Deletes by obj.ID only; the caller's list is not changed here.
    /// </summary>
    public override bool  UnitKoefDel(ClassUnitK obj)
    {
      MySqlCommand  cmd = new MySqlCommand("DELETE FROM UnitKoef WHERE ID = @ID", Connection);
      cmd.Parameters.AddWithValue("@ID", obj.ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return  false;
      }
      return  true; 
    }


    /// <summary>
    /// Removes every coefficient row, the general ones and the component-specific ones alike.
    /// </summary>
    public override bool  UnitKoefDelAll()
    {
      MySqlCommand  cmd = new MySqlCommand("DELETE FROM UnitKoef", Connection);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return  false;
      }
      return  true; 
    }


    #endregion

    #region #########  CURRENCIES  #######

  
    /// <summary>
    /// Rebuilds _Currencies from Curr in ID order. It clears the cache first, so a closed
    /// connection leaves it empty and returns false.
    /// </summary>
    public override bool  CurrenciesLoad()
    {
      _Currencies.Clear();
      if (Connection.State != ConnectionState.Open)
        return  false;

      MySqlCommand  cmd = new MySqlCommand("SELECT * FROM Curr ORDER BY ID", Connection);
      Adapter.SelectCommand   = cmd;
      DataSet ds    = new DataSet();
      Adapter.Fill(ds);
      foreach (DataRow  row in ds.Tables[0].Rows)
      {
        ClassCurrency u   = new ClassCurrency();
        u.ID          = (int)     row["ID"];
        u.Name        = (string)  row["Name"];
        u.Symbol      = (string)  row["Symbol"];
        // Unlike Unit.Code, Code is cast here without a NULL check, so each Curr row needs a Code
        // value.
        u.Code        = (string)  row["Code"];
        _Currencies.Add(u); 
      }
      return  true;
    }


    /// <summary>
    /// Follows the same flow as UnitAdd: on a nonzero ID, obj gets the key and is appended to
    /// _Currencies.
    /// </summary>
    public override int   CurrencyAdd(ClassCurrency obj) 
    {
      MySqlCommand  cmd = new MySqlCommand("INSERT INTO Curr (Name, Symbol, Code) " +
                                                "VALUES (@Name, @Symbol, @Code)", Connection);
      cmd.Parameters.AddWithValue("@Name", obj.Name);
      cmd.Parameters.AddWithValue("@Symbol", obj.Symbol);
      cmd.Parameters.AddWithValue("@Code", obj.Code);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return  0;
      }
      //получаем ID новой записи вставленной в таблицу
      cmd.CommandText           = "SELECT @@IDENTITY";
      object  res               = cmd.ExecuteScalar();
      if (res == DBNull.Value)
        return  0;

      int ID            = Convert.ToInt32(res);
      if (ID != 0)
      {
        obj.ID          = ID;
        _Currencies.Add(obj);
      }
      return  ID;
    }
    

    public override bool  CurrencyEdit(ClassCurrency obj)
    {
      MySqlCommand  cmd = new MySqlCommand("UPDATE Curr SET Name = @Name, Symbol = @Symbol, Code = @Code " +
                                                "WHERE ID = @ID", Connection);
      cmd.Parameters.AddWithValue("@Name", obj.Name);
      cmd.Parameters.AddWithValue("@Symbol", obj.Symbol);
      cmd.Parameters.AddWithValue("@Code", obj.Code);
      cmd.Parameters.AddWithValue("@ID", obj.ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return  false;
      }
      return  true;
    }


    /// <summary>
    /// obj leaves _Currencies only once the row is deleted.
    /// </summary>
    public override bool  CurrencyDel(ClassCurrency obj)
    {
      MySqlCommand  cmd = new MySqlCommand("DELETE FROM Curr WHERE ID = @ID", Connection);
      cmd.Parameters.AddWithValue("@ID", obj.ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return  false;
      }
      _Currencies.Remove(obj);
      return  true; 
    }
    
 
    /// <summary>
    /// Deletes every currency except BaseCurrency, which is the one row kept. BaseCurrency must be
    /// set, since its ID is read without a guard. _Currencies is not changed here.
    /// </summary>
    public override bool  CurrenciesDel()
    {
      MySqlCommand  cmd = new MySqlCommand("DELETE FROM Curr WHERE ID <> @ID", Connection);
      cmd.Parameters.AddWithValue("@ID", BaseCurrency.ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return  false;
      }
      return  true; 
    }


    #endregion
    

    #region ############  STATUSES  #########
    
    /// <summary>
    /// Rebuilds _Statuses in ID order. Color and Kind may be NULL, and then keep the defaults of
    /// ClassStatus.
    /// </summary>
    public override bool  StatusesLoad()
    {
      _Statuses.Clear();
      if (Connection.State != ConnectionState.Open)
        return  false;

      MySqlCommand  cmd = new MySqlCommand("SELECT * FROM Status ORDER BY ID", Connection);
      Adapter.SelectCommand   = cmd;
      DataSet ds    = new DataSet();
      Adapter.Fill(ds);
      foreach (DataRow  row in ds.Tables[0].Rows)
      {
        ClassStatus st    = new ClassStatus();
        st.ID             = (int)  row["ID"];
        st.Name           = (string)  row["Name"];
        if (!row.IsNull("Color"))
          st.Color        = (int)  row["Color"];
        if (!row.IsNull("Kind"))
          st.Kind         = (int)  row["Kind"];
        _Statuses.Add(st); 
      }
      return  true;
    }


    /// <summary>
    /// Writes Name, Color and Kind. A null Color is stored as NULL. The status joins the cache
    /// only with a nonzero ID.
    /// </summary>
    public override int   StatusAdd(ClassStatus obj) 
    {
      MySqlCommand  cmd = new MySqlCommand("INSERT INTO Status (Name, Color, Kind) VALUES (@Name, @Color, @Kind)", Connection);
      cmd.Parameters.AddWithValue("@Name", obj.Name);
      if (obj.Color != null)
        cmd.Parameters.AddWithValue("@Color", obj.Color.Value);
      else
        cmd.Parameters.AddWithValue("@Color", DBNull.Value);
      // Kind is sent as it is, without the NULL mapping that Color gets.
      cmd.Parameters.AddWithValue("@Kind", obj.Kind);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return  0;
      }
      //получаем ID новой записи вставленной в таблицу
      cmd.CommandText           = "SELECT @@IDENTITY";
      object  res               = cmd.ExecuteScalar();
      if (res == DBNull.Value)
        return  0;

      int ID            = Convert.ToInt32(res);
      if (ID != 0)
      {
        obj.ID          = ID;
        _Statuses.Add(obj);
      }
      return  ID;
    }
    

    /// <summary>
    /// Like StatusAdd, this also writes Kind. A null Color becomes NULL.
    /// </summary>
    public override bool  StatusEdit(ClassStatus obj)
    {
      MySqlCommand  cmd = new MySqlCommand("UPDATE Status SET Name = @Name, Color = @Color, Kind = @Kind WHERE ID = @ID", Connection);
      cmd.Parameters.AddWithValue("@Name", obj.Name);
      if (obj.Color != null)
        cmd.Parameters.AddWithValue("@Color", obj.Color.Value);
      else
        cmd.Parameters.AddWithValue("@Color", DBNull.Value);
      cmd.Parameters.AddWithValue("@Kind", obj.Kind);
      cmd.Parameters.AddWithValue("@ID", obj.ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return  false;
      }
      return  true;
    }


    /// <summary>
    /// Clears StatusID on every Component pointing at the status, then deletes the status row, both
    /// in the shared Transaction. Either failure rolls back and returns false. obj is removed from
    /// _Statuses only after the commit.
    /// </summary>
    public override bool  StatusDel(ClassStatus obj)
    {
      Transaction     = Connection.BeginTransaction();
      MySqlCommand cmd = new MySqlCommand("UPDATE Component SET StatusID = NULL WHERE StatusID = @ID",
                                          Connection, Transaction);
      cmd.Parameters.AddWithValue("@ID", obj.ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback();
        return  false;
      }
      cmd             = new MySqlCommand("DELETE FROM Status WHERE ID = @ID",
                                          Connection, Transaction);
      cmd.Parameters.AddWithValue("@ID", obj.ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback();
        return  false;
      }
      Transaction.Commit();
      _Statuses.Remove(obj);
      return  true; 
    }
    
 
    /// <summary>
    /// Deletes every Status row in one statement; Component rows and _Statuses are not touched
    /// here.
    /// </summary>
    public override bool  StatusDelAll()
    {
      MySqlCommand  cmd = new MySqlCommand("DELETE FROM Status", Connection);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return  false;
      }
      return  true; 
    }


    #endregion
    

    #region #########  NParams  #######

  
    /// <summary>
    /// Fills NParams with every NPar row sorted by name, pulling the unit name through a LEFT JOIN
    /// so parameters without a unit still load. Clears the list first, so a closed connection
    /// returns false with it empty.
    /// </summary>
    public override bool  NParamsLoad(ClassList<ClassNParam> NParams)
    {
      NParams.Clear();
      if (Connection.State != ConnectionState.Open)
        return  false;

      MySqlCommand  cmd = new MySqlCommand("SELECT NPar.*, Unit.Name AS u_name " + 
                                           "FROM NPar LEFT JOIN Unit ON NPar.UnitID = Unit.ID " +
                                           "ORDER BY NPar.Name", Connection);
      Adapter.SelectCommand     = cmd;
      DataSet ds    = new DataSet();
      Adapter.Fill(ds);
      foreach (DataRow  row in ds.Tables[0].Rows)
      {
        ClassNParam np    = new ClassNParam();
        np.ID             = (int)     row["ID"];
        np.Name           = (string)  row["Name"];
        np.Symbol         = (string)  row["Symbol"];
        // UnitID and u_name are checked separately, so a UnitID with no matching Unit row gives an
        // ID but no name.
        if (!row.IsNull("UnitID"))
          np.Unit.ID      = (int)     row["UnitID"]; 
        if (!row.IsNull("u_name"))
          np.Unit.Name    = (string)  row["u_name"]; 
        NParams.Add(np); 
      }
      return  true;
    }


    /// <summary>
    /// Inserts a parameter, storing Unit.ID 0 as NULL, and writes a nonzero new ID into obj. No
    /// cache of parameters is kept in this code.
    /// </summary>
    public override int   NParamAdd(ClassNParam obj) 
    {
      MySqlCommand  cmd = new MySqlCommand("INSERT INTO NPar (Name, Symbol, UnitID) " +
                                                "VALUES (@Name, @Symbol, @UnitID)", Connection);
      cmd.Parameters.AddWithValue("@Name", obj.Name);
      cmd.Parameters.AddWithValue("@Symbol", obj.Symbol);
      if (obj.Unit.ID != 0)
        cmd.Parameters.AddWithValue("@UnitID", obj.Unit.ID);
      else
        cmd.Parameters.AddWithValue("@UnitID", DBNull.Value);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return  0;
      }
      //получаем ID новой записи вставленной в таблицу
      cmd.CommandText           = "SELECT @@IDENTITY";
      object  res               = cmd.ExecuteScalar();
      if (res == DBNull.Value)
        return  0;

      int ID            = Convert.ToInt32(res);
      if (ID != 0)
        obj.ID          = ID;
      return  ID;
    }
    

    /// <summary>
    /// Uses the same Unit.ID 0 to NULL rule as NParamAdd, so setting Unit.ID to 0 before the edit
    /// removes the unit link.
    /// </summary>
    public override bool  NParamEdit(ClassNParam obj)
    {
      MySqlCommand  cmd = new MySqlCommand("UPDATE NPar SET Name = @Name, Symbol = @Symbol, UnitID = @UnitID " +
                                                "WHERE ID = @ID", Connection);
      cmd.Parameters.AddWithValue("@Name", obj.Name);
      cmd.Parameters.AddWithValue("@Symbol", obj.Symbol);
      if (obj.Unit.ID != 0)
        cmd.Parameters.AddWithValue("@UnitID", obj.Unit.ID);
      else
        cmd.Parameters.AddWithValue("@UnitID", DBNull.Value);
      cmd.Parameters.AddWithValue("@ID", obj.ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return  false;
      }
      return  true;
    }


    /// <summary>
    /// Deletes the NPar row by ID; the caller's list is not changed.
    /// </summary>
    public override bool  NParamDel(ClassNParam obj)
    {
      MySqlCommand  cmd = new MySqlCommand("DELETE FROM NPar WHERE ID = @ID", Connection);
      cmd.Parameters.AddWithValue("@ID", obj.ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return  false;
      }
      return  true; 
    }
    #endregion
  }
}

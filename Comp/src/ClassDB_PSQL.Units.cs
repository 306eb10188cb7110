/*
 * Maps stores, units of measure, unit conversion factors, currencies, statuses and numeric
 * parameters onto PostgreSQL tables through Npgsql, as ClassDB_PSQL overrides of ClassDB. Every
 * method runs its SQL on the shared Connection. The Load methods also reassign the shared
 * Adapter's SelectCommand and fill a fresh DataSet. Units, currencies and statuses are mirrored in
 * _Units, _Currencies and _Statuses, which the Load, Add and single-object Del methods keep in
 * step; factors and parameters go into lists the caller supplies. Add methods read the new key
 * with LASTVAL on the same connection, and the two deletes that touch other tables run inside the
 * shared Transaction, so a failed step rolls back all of them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Npgsql;


namespace Comp
{
  public partial class ClassDB_PSQL : ClassDB
  {
    #region Stores

    // Корректировка склада
    public override bool StoreEdit(ClassStore obj)
    {
      // Writes every column of the store row from obj in one statement. The quoted "Full" is
      // matched case-sensitively, while PostgreSQL folds the unquoted names to lower case. Any
      // exception becomes false.
      NpgsqlCommand cmd = new NpgsqlCommand(
        "UPDATE Store " +
        "SET Parent = @Parent, Name = @Name, Description = @Description, Block = @Block, Volume = @Volume, \"Full\" = @Full " +
        "WHERE ID = @ID",
        Connection);
      cmd.Parameters.AddWithValue("@Parent", obj.Parent);
      cmd.Parameters.AddWithValue("@Name", obj.Name);
      cmd.Parameters.AddWithValue("@Description", obj.Description);
      cmd.Parameters.AddWithValue("@Block", obj.Block);
      cmd.Parameters.AddWithValue("@Volume", obj.Volume);
      cmd.Parameters.AddWithValue("@Full", obj.Full);
      // @ID selects the row. An ID that matches no store updates nothing, and the method still
      // returns true.
      cmd.Parameters.AddWithValue("@ID", obj.ID);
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

    // Удаление склада
    public override bool StoreDel(int ID)
    {
      // One transaction covers eleven UPDATEs and the final DELETE. Either every reference to the
      // store is cleared and the row removed, or the first failure rolls everything back and
      // returns false.
      Transaction = Connection.BeginTransaction();
      // Each step sets the referencing column to NULL rather than deleting the referencing rows,
      // so those rows remain without a store.
      NpgsqlCommand cmd = new NpgsqlCommand(
        "UPDATE Providers SET StoreID = NULL WHERE StoreID = @StoreID",
        Connection, Transaction);
      cmd.Parameters.AddWithValue("@StoreID", ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback(); return false;
      }
      // Component, Rec and Stock name their column Store, and the other tables use StoreID. Each
      // command binds the parameter name its SQL uses.
      cmd = new NpgsqlCommand(
        "UPDATE Component SET Store = NULL WHERE Store = @Store",
        Connection, Transaction);
      cmd.Parameters.AddWithValue("@Store", ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback(); return false;
      }
      cmd = new NpgsqlCommand(
        "UPDATE Kit SET StoreID = NULL WHERE StoreID = @StoreID",
        Connection, Transaction);
      cmd.Parameters.AddWithValue("@StoreID", ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback(); return false;
      }
      cmd = new NpgsqlCommand(
        "UPDATE CustomerOrder SET StoreID = NULL WHERE StoreID = @StoreID",
        Connection, Transaction);
      cmd.Parameters.AddWithValue("@StoreID", ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback(); return false;
      }
      cmd = new NpgsqlCommand(
        "UPDATE LogShipment SET StoreID = NULL WHERE StoreID = @StoreID",
        Connection, Transaction);
      cmd.Parameters.AddWithValue("@StoreID", ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback(); return false;
      }
      cmd = new NpgsqlCommand(
        "UPDATE Rec SET Store = NULL WHERE Store = @Store",
        Connection, Transaction);
      cmd.Parameters.AddWithValue("@Store", ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback(); return false;
      }
      cmd = new NpgsqlCommand(
        "UPDATE Stock SET Store = NULL WHERE Store = @Store",
        Connection, Transaction);
      cmd.Parameters.AddWithValue("@Store", ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback(); return false;
      }
      cmd = new NpgsqlCommand(
        "UPDATE Goods SET StoreID = NULL WHERE StoreID = @StoreID",
        Connection, Transaction);
      cmd.Parameters.AddWithValue("@StoreID", ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback(); return false;
      }
      cmd = new NpgsqlCommand(
        "UPDATE Workplaces SET StoreID = NULL WHERE StoreID = @StoreID",
        Connection, Transaction);
      cmd.Parameters.AddWithValue("@StoreID", ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback(); return false;
      }
      cmd = new NpgsqlCommand(
        "UPDATE Inventory SET StoreID = NULL WHERE StoreID = @StoreID",
        Connection, Transaction);
      cmd.Parameters.AddWithValue("@StoreID", ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback(); return false;
      }
      cmd = new NpgsqlCommand(
        "UPDATE InventoryPos SET StoreID = NULL WHERE StoreID = @StoreID",
        Connection, Transaction);
      cmd.Parameters.AddWithValue("@StoreID", ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback(); return false;
      }
      // The store row is deleted only after all references are cleared; doing it earlier would
      // leave rows pointing at an ID that no longer exists.
      cmd = new NpgsqlCommand(
        "DELETE FROM Store WHERE ID = @ID",
        Connection, Transaction);
      cmd.Parameters.AddWithValue("@ID", ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback(); return false;
      }
      // Commit is reached only when all twelve statements succeeded.
      Transaction.Commit();
      return true;
    }

    // Вызов хранимой процедуры
    public bool StoresCallStoreProcedure()
    {
      // Runs SP_StoreFullName with no parameters. CommandType.StoredProcedure makes the text be
      // taken as a routine name, not as SQL. Only success or failure is reported.
      NpgsqlCommand cmd = new NpgsqlCommand("SP_StoreFullName", Connection);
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

    #region Units

    // Загружает все единицы измерения из таблицы Unit в коллекцию Units
    public override bool UnitsLoad()
    {
      // The collection is emptied before the connection check, so a false return leaves _Units
      // empty rather than stale.
      _Units.Clear();

      if (Connection.State != ConnectionState.Open)
      {
        return false;
      }

      NpgsqlCommand cmdSelect = new NpgsqlCommand("SELECT * FROM Unit ORDER BY ID", Connection);
      Adapter.SelectCommand = cmdSelect;

      DataSet ds = new DataSet();
      // Fill puts the result into ds.Tables[0]. Adapter keeps this SelectCommand until another
      // Load method replaces it.
      Adapter.Fill(ds);

      foreach (DataRow row in ds.Tables[0].Rows)
      {
        ClassUnit obj = new ClassUnit();
        // Name and Symbol are cast straight to string, so they must be non-NULL. Only Code is
        // checked, and a NULL Code leaves the object's default.
        obj.ID = (int)row["ID"];
        obj.Name = (string)row["Name"];
        obj.Symbol = (string)row["Symbol"];
        if (!row.IsNull("Code"))
        {
          obj.Code = (string)row["Code"];
        }

        _Units.Add(obj);
      }

      return true;
    }


    // Добавляет единицу измерения в базу и коллекцию. Возвращает присвоенный ключ
    // либо ноль.
    public override int UnitAdd(ClassUnit obj)
    {
      NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO Unit (Name, Symbol, Code) VALUES (@Name, @Symbol, @Code)", Connection);
      cmd.Parameters.AddWithValue("@Name", obj.Name);
      cmd.Parameters.AddWithValue("@Symbol", obj.Symbol);
      cmd.Parameters.AddWithValue("@Code", obj.Code);

      try
      {
        // A failed insert returns 0 at once; obj keeps its ID and is not added to _Units.
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return 0;
      }

      // The same command is reused with new text on the same connection. LASTVAL gives the last
      // value a sequence handed out in this session, which is the new key when the insert drew its
      // ID from one. The old parameters are not referenced by this text.
      cmd.CommandText = "SELECT LASTVAL()";
      object val = cmd.ExecuteScalar();
      if (val == DBNull.Value)
      {
        return 0;
      }

      // LASTVAL is bigint, so a key above Int32.MaxValue makes Convert.ToInt32 throw. A non-zero
      // key, e.g. 17, sets obj.ID to 17, adds obj to _Units and returns 17.
      int id = Convert.ToInt32(val);
      if (id != 0)
      {
        obj.ID = id;
        _Units.Add(obj);
      }
      return id;
    }


    // Корректирует свойства единицы измерения. Возвращает false если возникла ошибка
    public override bool UnitEdit(ClassUnit obj)
    {
      // Only the table row is changed and _Units is left as it is. An ID that matches no row still
      // returns true.
      NpgsqlCommand cmd = new NpgsqlCommand(
        "UPDATE Unit SET Name = @Name, Symbol = @Symbol, Code = @Code WHERE ID = @ID", Connection);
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
        return false;
      }

      return true;
    }


    // Удаляет единицу измерения из базы и коллекции. Возвращает false если возникла ошибка
    public override bool UnitDel(ClassUnit obj)
    {
      NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM Unit WHERE ID = @ID", Connection);
      cmd.Parameters.AddWithValue("@ID", obj.ID);

      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }

      // The object leaves _Units only after the DELETE succeeded, so a failure keeps table and
      // collection matched.
      _Units.Remove(obj);
      return true;
    }

    /// <summary>
    /// Empties the Unit table in one statement. Unlike UnitDel, it leaves _Units as it is.
    /// </summary>
    public override bool UnitsDel()
    {
      NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM Unit", Connection);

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

    #region UnitsKoef

    /// <summary>
    /// Fills the caller's list with every conversion factor, joining Unit twice for the base and
    /// alternative unit names. The list is cleared first, so it is empty on a false return.
    /// </summary>
    public override bool UnitKoefLoad(ClassList<ClassUnitK> Koefs)
    {
      Koefs.Clear();

      if (Connection.State != ConnectionState.Open)
      {
        return false;
      }

      // Rows are ordered by base unit name, then factor, then alternative unit name. A factor
      // whose unit row is missing gets NULL names, which the string casts below do not accept.
      NpgsqlCommand cmdSelect = new NpgsqlCommand(
        "SELECT uk.*, U1.Name AS Name1, U2.Name AS Name2 " +
        "FROM UnitKoef AS uk " +
        "LEFT JOIN Unit AS U1 ON uk.BaseUnitID = U1.ID " +
        "LEFT JOIN Unit AS U2 ON uk.AltUnitID = U2.ID " +
        "ORDER BY U1.Name, Koef, U2.Name",
        Connection);
      Adapter.SelectCommand = cmdSelect;

      DataSet ds = new DataSet();
      Adapter.Fill(ds);

      foreach (DataRow row in ds.Tables[0].Rows)
      {
        ClassUnitK obj = new ClassUnitK();
        obj.ID = (int)row["ID"];
        // BaseUnit, AltUnit and Comp are written through, so a new ClassUnitK must already hold
        // those objects. Only ID and Name are filled for each unit.
        obj.BaseUnit.ID = (int)row["BaseUnitID"];
        obj.BaseUnit.Name = (string)row["Name1"];
        obj.Koef = (decimal)row["Koef"];
        obj.AltUnit.ID = (int)row["AltUnitID"];
        obj.AltUnit.Name = (string)row["Name2"];
        // A NULL CompID marks a factor not tied to a component and leaves Comp at its default ID.
        if (!row.IsNull("CompID"))
        {
          obj.Comp.ID = (int)row["CompID"];
        }

        Koefs.Add(obj);
      }

      return true;
    }


    // Перезагружает данные о коэффициенте выбранного объекта. Возвращает false если объект не найден
    public override bool UnitKoefLoad(ClassUnitK obj)
    {
      // Looks the factor up by its base and alternative unit pair, not by ID, and overwrites only
      // obj.ID and obj.Koef from the match.
      if (Connection.State != ConnectionState.Open)
      {
        return false;
      }

      // CompID is not part of the filter and there is no ORDER BY, so when several rows share the
      // pair, the server decides which comes first.
      NpgsqlCommand cmdSelect = new NpgsqlCommand(
        "SELECT ID, Koef FROM UnitKoef WHERE BaseUnitID = @BaseUnitID AND AltUnitID = @AltUnitID",
        Connection);
      cmdSelect.Parameters.AddWithValue("@BaseUnitID", obj.BaseUnit.ID);
      cmdSelect.Parameters.AddWithValue("@AltUnitID", obj.AltUnit.ID);
      Adapter.SelectCommand = cmdSelect;

      DataSet ds = new DataSet();
      Adapter.Fill(ds);

      // No match returns false with obj unchanged.
      if (ds.Tables[0].Rows.Count == 0)
      {
        return false;
      }

      DataRow row = ds.Tables[0].Rows[0];
      obj.ID = (int)row["ID"];
      obj.Koef = (decimal)row["Koef"];

      return true;
    }


    // Находит единицы измерения, кратные выбранной единице измерения и заносит
    // информацию в выбранный список Koefs
    public override bool UnitKoefFind(ClassUnit objUnit, ClassList<ClassUnitK> Koefs, int CompID = 0)
    {
      // Returns the factors whose base unit is objUnit. In each result, AltUnit carries the
      // alternative unit's ID, name and symbol plus the factor itself.
      Koefs.Clear();

      if (Connection.State != ConnectionState.Open)
      {
        return false;
      }

      String sql =
        "SELECT Unit.ID AS uid, Unit.Name AS u_name, Unit.Symbol AS u_sym, uk.ID AS ukid, uk.Koef AS uk_k " +
        "FROM UnitKoef AS uk " +
        "LEFT JOIN Unit ON (uk.AltUnitID = Unit.ID) " +
        "WHERE uk.BaseUnitID = @BaseUnitID";
      // CompID 0 means no component filter, so every factor for the base unit is returned,
      // component-specific ones included. A non-zero CompID keeps that component's factors plus
      // those with NULL CompID; e.g. CompID 5 keeps rows with CompID 5 or NULL and drops rows with
      // CompID 7.
      if (CompID != 0)
      {
        sql += " AND (uk.CompID = @CompID OR uk.CompID IS NULL)";
      }
      sql += " ORDER BY Unit.Symbol";

      NpgsqlCommand cmdSelect = new NpgsqlCommand(sql, Connection);
      cmdSelect.Parameters.AddWithValue("@BaseUnitID", objUnit.ID);
      // The parameter is bound only when the SQL text above mentions it; both checks must stay in
      // step.
      if (CompID != 0)
      {
        cmdSelect.Parameters.AddWithValue("@CompID", CompID);
      }

      Adapter.SelectCommand = cmdSelect;

      DataSet ds = new DataSet();
      Adapter.Fill(ds);

      foreach (DataRow row in ds.Tables[0].Rows)
      {
        ClassUnitK obj = new ClassUnitK();
        obj.ID = (int)row["ukid"];
        // BaseUnit is objUnit itself, so every result shares that one object and a change to it
        // shows in all of them.
        obj.BaseUnit = objUnit;
        obj.Koef = (decimal)row["uk_k"];
        obj.AltUnit.ID = (int)row["uid"];
        obj.AltUnit.Name = (string)row["u_name"];
        obj.AltUnit.Symbol = (string)row["u_sym"];
        // The factor is copied into AltUnit.Koef as well as obj.Koef, so the alternative unit
        // carries its own multiplier.
        obj.AltUnit.Koef = (decimal)row["uk_k"];

        Koefs.Add(obj);
      }

      return true;
    }


    // Добавляет коэффициент кратности единицы измерения в базу.
    // Возвращает присвоенный ключ либо ноль.
    public override int UnitKoefAdd(ClassUnitK obj)
    {
      // Unlike UnitAdd, the new factor is not placed in any collection; on success only obj.ID is
      // set.
      NpgsqlCommand cmd = new NpgsqlCommand(
        "INSERT INTO UnitKoef (BaseUnitID, Koef, AltUnitID, CompID) " +
        "VALUES (@BaseUnitID, @Koef, @AltUnitID, @CompID)",
        Connection);
      cmd.Parameters.AddWithValue("@BaseUnitID", obj.BaseUnit.ID);
      cmd.Parameters.AddWithValue("@Koef", obj.Koef);
      cmd.Parameters.AddWithValue("@AltUnitID", obj.AltUnit.ID);
      // Comp.ID 0 is stored as NULL CompID, which UnitKoefFind includes for any component.
      if (obj.Comp.ID != 0)
      {
        cmd.Parameters.AddWithValue("@CompID", obj.Comp.ID);
      }
      else
      {
        cmd.Parameters.AddWithValue("@CompID", DBNull.Value);
      }

      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return 0;
      }

      // Same LASTVAL key read as in UnitAdd, with the same 0 result on failure.
      cmd.CommandText = "SELECT LASTVAL()";
      object val = cmd.ExecuteScalar();
      if (val == DBNull.Value)
      {
        return 0;
      }

      int id = Convert.ToInt32(val);
      if (id != 0)
      {
        obj.ID = id;
      }

      return id;
    }


    // Корректирует указанный объект. Возвращает false если возникла ошибка
    public override bool UnitKoefEdit(ClassUnitK obj)
    {
      NpgsqlCommand cmd = new NpgsqlCommand(
        "UPDATE UnitKoef " +
        "SET BaseUnitID = @BaseUnitID, Koef = @Koef, AltUnitID = @AltUnitID, CompID = @CompID " +
        "WHERE ID = @ID",
        Connection);
      cmd.Parameters.AddWithValue("@BaseUnitID", obj.BaseUnit.ID);
      cmd.Parameters.AddWithValue("@Koef", obj.Koef);
      cmd.Parameters.AddWithValue("@AltUnitID", obj.AltUnit.ID);
      // Same 0-to-NULL mapping for CompID as UnitKoefAdd, so setting Comp.ID to 0 detaches the
      // factor from its component.
      if (obj.Comp.ID != 0)
      {
        cmd.Parameters.AddWithValue("@CompID", obj.Comp.ID);
      }
      else
      {
        cmd.Parameters.AddWithValue("@CompID", DBNull.Value);
      }
      cmd.Parameters.AddWithValue("@ID", obj.ID);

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


    // Удаляет коэффициент кратности единицы измерения из базы.
    // Возвращает false если возникла ошибка
    public override bool UnitKoefDel(ClassUnitK obj)
    {
      // Deletion is by obj.ID alone, and no list is updated.
      NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM UnitKoef WHERE ID = @ID", Connection);
      cmd.Parameters.AddWithValue("@ID", obj.ID);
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

    // Очищает таблицу кратностей. Возвращает false если возникла ошибка
    public override bool UnitKoefDelAll()
    {
      NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM UnitKoef", Connection);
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

    #region Currencies

    // Загружает все валюты из таблицы Curr в коллекцию Currencies
    public override bool CurrenciesLoad()
    {
      // Same pattern as UnitsLoad: the collection is cleared first, left empty on false, and
      // filled in ID order.
      _Currencies.Clear();

      if (Connection.State != ConnectionState.Open)
      {
        return false;
      }

      NpgsqlCommand cmdSelect = new NpgsqlCommand("SELECT * FROM Curr ORDER BY ID", Connection);
      Adapter.SelectCommand = cmdSelect;

      DataSet ds = new DataSet();
      Adapter.Fill(ds);

      foreach (DataRow row in ds.Tables[0].Rows)
      {
        ClassCurrency obj = new ClassCurrency();
        obj.ID = (int)row["ID"];
        obj.Name = (string)row["Name"];
        obj.Symbol = (string)row["Symbol"];
        // Code, like Name and Symbol, is cast without a NULL check, unlike Unit.Code in UnitsLoad.
        obj.Code = (string)row["Code"];

        _Currencies.Add(obj);
      }

      return true;
    }


    // Добавляет валюту значений в базу и коллекцию. Возвращает присвоенный ключ либо ноль.
    public override int CurrencyAdd(ClassCurrency obj)
    {
      NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO Curr (Name, Symbol, Code) VALUES (@Name, @Symbol, @Code)", Connection);
      cmd.Parameters.AddWithValue("@Name", obj.Name);
      cmd.Parameters.AddWithValue("@Symbol", obj.Symbol);
      cmd.Parameters.AddWithValue("@Code", obj.Code);

      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return 0;
      }

      cmd.CommandText = "SELECT LASTVAL()";
      object val = cmd.ExecuteScalar();
      if (val == DBNull.Value)
      {
        return 0;
      }

      // Same key handling as UnitAdd; the currency joins _Currencies only with a non-zero key.
      int id = Convert.ToInt32(val);
      if (id != 0)
      {
        obj.ID = id;
        _Currencies.Add(obj);
      }
      return id;
    }


    // Корректирует свойства валюты. Возвращает false если возникла ошибка
    public override bool CurrencyEdit(ClassCurrency obj)
    {
      NpgsqlCommand cmd = new NpgsqlCommand(
        "UPDATE Curr SET Name = @Name, Symbol = @Symbol, Code = @Code WHERE ID = @ID", Connection);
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
        return false;
      }

      return true;
    }


    // Удаляет валюту из базы и коллекции. Возвращает false если возникла ошибка
    public override bool CurrencyDel(ClassCurrency obj)
    {
      NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM Curr WHERE ID = @ID", Connection);
      cmd.Parameters.AddWithValue("@ID", obj.ID);

      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }

      _Currencies.Remove(obj);
      return true;
    }


    // Удаляет все валюты, кроме 'базовой'
    public override bool CurrenciesDel()
    {
      // Deletes every row except the one whose ID equals BaseCurrency.ID. _Currencies is not
      // changed here.
      NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM Curr WHERE ID <> @ID", Connection);
      cmd.Parameters.AddWithValue("@ID", BaseCurrency.ID);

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

    #region Statuses

    // Загружает все статусы из таблицы Status в коллекцию Statuses
    public override bool StatusesLoad()
    {
      _Statuses.Clear();

      if (Connection.State != ConnectionState.Open)
      {
        return false;
      }

      NpgsqlCommand cmdSelect = new NpgsqlCommand("SELECT * FROM Status ORDER BY ID", Connection);
      Adapter.SelectCommand = cmdSelect;

      DataSet ds = new DataSet();
      Adapter.Fill(ds);

      foreach (DataRow row in ds.Tables[0].Rows)
      {
        ClassStatus obj = new ClassStatus();
        obj.ID = (int)row["ID"];
        obj.Name = (string)row["Name"];
        // Color and Kind may be NULL, and a NULL leaves the object's default. Present values are
        // read as int.
        if (!row.IsNull("Color"))
        {
          obj.Color = (int)row["Color"];
        }
        if (!row.IsNull("Kind"))
        {
          obj.Kind = (int)row["Kind"];
        }

        _Statuses.Add(obj);
      }

      return true;
    }


    // Добавляет статус значений в базу и коллекцию. Возвращает присвоенный ключ либо ноль.
    public override int StatusAdd(ClassStatus obj)
    {
      NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO Status (Name, Color, Kind) VALUES (@Name, @Color, @Kind)", Connection);
      cmd.Parameters.AddWithValue("@Name", obj.Name);
      cmd.Parameters.AddWithValue("@Kind", obj.Kind);
      // A null Color is written as NULL. Kind is passed as it is, as in StatusEdit.
      if (obj.Color != null)
      {
        cmd.Parameters.AddWithValue("@Color", obj.Color);
      }
      else
      {
        cmd.Parameters.AddWithValue("@Color", DBNull.Value);
      }

      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return 0;
      }

      cmd.CommandText = "SELECT LASTVAL()";
      object val = cmd.ExecuteScalar();
      if (val == DBNull.Value)
      {
        return 0;
      }

      // Same LASTVAL key read as UnitAdd; the status joins _Statuses only with a non-zero key.
      int id = Convert.ToInt32(val);
      if (id != 0)
      {
        obj.ID = id;
        _Statuses.Add(obj);
      }
      return id;
    }


    // Корректирует свойства статуса. Возвращает false если возникла ошибка
    public override bool StatusEdit(ClassStatus obj)
    {
      NpgsqlCommand cmd = new NpgsqlCommand(
        "UPDATE Status SET Name = @Name, Color = @Color, Kind = @Kind WHERE ID = @ID", Connection);
      cmd.Parameters.AddWithValue("@Name", obj.Name);
      if (obj.Color != null)
      {
        cmd.Parameters.AddWithValue("@Color", obj.Color);
      }
      else
      {
        cmd.Parameters.AddWithValue("@Color", DBNull.Value);
      }
      cmd.Parameters.AddWithValue("@Kind", obj.Kind);
      cmd.Parameters.AddWithValue("@ID", obj.ID);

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


    // Удаляет статус из базы и коллекции. Возвращает false если возникла ошибка
    public override bool StatusDel(ClassStatus obj)
    {
      // Component rows using this status get StatusID set to NULL before the status row is
      // deleted. Both steps run in one transaction, so a failure in either rolls both back.
      Transaction = Connection.BeginTransaction();
      NpgsqlCommand cmd = new NpgsqlCommand(
        "UPDATE Component SET StatusID = NULL WHERE StatusID = @ID",
        Connection, Transaction);
      cmd.Parameters.AddWithValue("@ID", obj.ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback();
        return false;
      }

      cmd = new NpgsqlCommand(
        "DELETE FROM Status WHERE ID = @ID",
        Connection, Transaction);
      cmd.Parameters.AddWithValue("@ID", obj.ID);
      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        Transaction.Rollback();
        return false;
      }

      // The status leaves _Statuses only after the commit, so after a rollback it stays in the
      // collection.
      Transaction.Commit();
      _Statuses.Remove(obj);
      return true;
    }


    // Удаляет все статусы из таблицы Status
    public override bool StatusDelAll()
    {
      // Unlike StatusDel, this neither clears Component.StatusID first nor touches _Statuses.
      NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM Status", Connection);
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

    #region Параметры

    // Загружает все числовые параметры из базы
    public override bool NParamsLoad(ClassList<ClassNParam> NParams)
    {
      // The caller's list is cleared first and filled with every NPar row in name order, each
      // carrying its unit's name when it has one.
      NParams.Clear();
      if (Connection.State != ConnectionState.Open)
      {
        return false;
      }

      NpgsqlCommand cmdSelect = new NpgsqlCommand(
        "SELECT NPar.*, Unit.Name AS u_name " +
        "FROM NPar LEFT JOIN Unit ON NPar.UnitID = Unit.ID " +
        "ORDER BY NPar.Name",
        Connection);
      Adapter.SelectCommand = cmdSelect;

      DataSet ds = new DataSet();
      Adapter.Fill(ds);

      foreach (DataRow row in ds.Tables[0].Rows)
      {
        ClassNParam obj = new ClassNParam();
        obj.ID = (int)row["ID"];
        obj.Name = (string)row["Name"];
        obj.Symbol = (string)row["Symbol"];
        // UnitID and the joined unit name are checked separately. A parameter without a unit keeps
        // obj.Unit at its defaults, and one whose unit row is missing gets the ID but no name.
        if (!row.IsNull("UnitID"))
        {
          obj.Unit.ID = (int)row["UnitID"];
        }
        if (!row.IsNull("u_name"))
        {
          obj.Unit.Name = (string)row["u_name"];
        }

        NParams.Add(obj);
      }

      return true;
    }


    // Добавляет числовой параметр в базу. Возвращает присвоенный ключ либо ноль.
    public override int NParamAdd(ClassNParam obj)
    {
      NpgsqlCommand cmd = new NpgsqlCommand(
        "INSERT INTO NPar (Name, Symbol, UnitID) VALUES (@Name, @Symbol, @UnitID)", Connection);
      cmd.Parameters.AddWithValue("@Name", obj.Name);
      cmd.Parameters.AddWithValue("@Symbol", obj.Symbol);

      // Unit.ID 0 means no unit and is stored as NULL UnitID, which NParamsLoad reads back as an
      // untouched Unit.
      if (obj.Unit.ID != 0)
      {
        cmd.Parameters.AddWithValue("@UnitID", obj.Unit.ID);
      }
      else
      {
        cmd.Parameters.AddWithValue("@UnitID", DBNull.Value);
      }

      try
      {
        cmd.ExecuteNonQuery();
      }
      catch
      {
        return 0;
      }

      // Same LASTVAL key read as UnitAdd; only obj.ID is set, since no collection is kept here.
      cmd.CommandText = "SELECT LASTVAL()";
      object val = cmd.ExecuteScalar();
      if (val == DBNull.Value)
      {
        return 0;
      }

      int id = Convert.ToInt32(val);
      if (id != 0)
      {
        obj.ID = id;
      }
      return id;
    }


    // Корректирует числовой параметр в базе. Возвращает false если возникла ошибка
    public override bool NParamEdit(ClassNParam obj)
    {
      NpgsqlCommand cmd = new NpgsqlCommand(
        "UPDATE NPar SET Name = @Name, Symbol = @Symbol, UnitID = @UnitID WHERE ID = @ID", Connection);
      cmd.Parameters.AddWithValue("@Name", obj.Name);
      cmd.Parameters.AddWithValue("@Symbol", obj.Symbol);

      // Same 0-to-NULL rule for UnitID as NParamAdd.
      if (obj.Unit.ID != 0)
      {
        cmd.Parameters.AddWithValue("@UnitID", obj.Unit.ID);
      }
      else
      {
        cmd.Parameters.AddWithValue("@UnitID", DBNull.Value);
      }

      cmd.Parameters.AddWithValue("@ID", obj.ID);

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


    // Удаляет числовой параметр из базы. Возвращает false если возникла ошибка
    public override bool NParamDel(ClassNParam obj)
    {
      // Removes only the NPar row; SPar slots that point at it are not cleared here.
      NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM NPar WHERE ID = @ID", Connection);
      cmd.Parameters.AddWithValue("@ID", obj.ID);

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


    // Удаляет все числовые параметры. Возвращает false если возникла ошибка
    public override bool NParamsDel()
    {
      NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM NPar", Connection);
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

    // Загружает все структуры числовых параметров из базы
    public override bool SParamsLoad(ClassList<ClassSParam> SParams)
    {
      // Loads each SPar row with six parameter slots, P0 to P5, each joined to NPar for its name
      // and symbol. The list is cleared first.
      SParams.Clear();
      if (Connection.State != ConnectionState.Open)
      {
        return false;
      }

      // Each slot needs its own NPar alias because the six references can point at different
      // parameters. The aliases yield columns such as Name3 and Symbol3.
      NpgsqlCommand cmdSelect = new NpgsqlCommand(
        "SELECT s.*, P0.Name AS Name0, P0.Symbol AS Symbol0, P1.Name AS Name1, P1.Symbol AS Symbol1, " +
        "P2.Name AS Name2, P2.Symbol AS Symbol2, P3.Name AS Name3, P3.Symbol AS Symbol3, " +
        "P4.Name AS Name4, P4.Symbol AS Symbol4, P5.Name AS Name5, P5.Symbol AS Symbol5 " +
        "FROM (((((SPar AS s LEFT JOIN NPar AS P0 ON s.P0ID = P0.ID) LEFT JOIN NPar AS P1 ON s.P1ID = P1.ID) LEFT JOIN NPar AS P2 ON s.P2ID = P2.ID) LEFT JOIN NPar AS P3 ON s.P3ID = P3.ID) LEFT JOIN NPar AS P4 ON s.P4ID = P4.ID) LEFT JOIN NPar AS P5 ON s.P5ID = P5.ID " +
        "ORDER BY s.Name",
        Connection);
      Adapter.SelectCommand = cmdSelect;

      DataSet ds = new DataSet();
      Adapter.Fill(ds);

      foreach (DataRow row in ds.Tables[0].Rows)
      {
        ClassSParam obj = new ClassSParam();
        obj.ID = (int)row["ID"];
        obj.Name = (string)row["Name"];
        // Every ID, name and symbol is checked for NULL on its own. An unused slot, e.g. P2ID
        // NULL, also has NULL Name2 and Symbol2 and leaves Par2 at its defaults, while a slot
        // whose NPar row is gone gets only its ID.
        if (!row.IsNull("P0ID"))
        {
          obj.Par0.ID = (int)row["P0ID"];
        }
        if (!row.IsNull("Name0"))
        {
          obj.Par0.Name = (string)row["Name0"];
        }
        if (!row.IsNull("Symbol0"))
        {
          obj.Par0.Symbol = (string)row["Symbol0"];
        }
        if (!row.IsNull("P1ID"))
        {
          obj.Par1.ID = (int)row["P1ID"];
        }
        if (!row.IsNull("Name1"))
        {
          obj.Par1.Name = (string)row["Name1"];
        }
        if (!row.IsNull("Symbol1"))
        {
          obj.Par1.Symbol = (string)row["Symbol1"];
        }
        if (!row.IsNull("P2ID"))
        {
          obj.Par2.ID = (int)row["P2ID"];
        }
        if (!row.IsNull("Name2"))
        {
          obj.Par2.Name = (string)row["Name2"];
        }
        if (!row.IsNull("Symbol2"))
        {
          obj.Par2.Symbol = (string)row["Symbol2"];
        }
        if (!row.IsNull("P3ID"))
        {
          obj.Par3.ID = (int)row["P3ID"];
        }
        if (!row.IsNull("Name3"))
        {
          obj.Par3.Name = (string)row["Name3"];
        }
        if (!row.IsNull("Symbol3"))
        {
          obj.Par3.Symbol = (string)row["Symbol3"];
        }
        if (!row.IsNull("P4ID"))
        {
          obj.Par4.ID = (int)row["P4ID"];
        }
        if (!row.IsNull("Name4"))
        {
          obj.Par4.Name = (string)row["Name4"];
        }
        if (!row.IsNull("Symbol4"))
        {
          obj.Par4.Symbol = (string)row["Symbol4"];
        }
        if (!row.IsNull("P5ID"))
        {
          obj.Par5.ID = (int)row["P5ID"];
        }
        if (!row.IsNull("Name5"))
        {
          obj.Par5.Name = (string)row["Name5"];
        }
        if (!row.IsNull("Symbol5"))
        {
          obj.Par5.Symbol = (string)row["Symbol5"];
        }

        SParams.Add(obj);
      }

      return true;
    }
    #endregion
  }
}

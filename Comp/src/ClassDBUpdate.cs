/*
 * Upgrades an OLE DB database schema step by step, from the version number the caller passes up to
 * 17. Update runs each UpdateN whose number is above that version, in ascending order. After each
 * step succeeds, VersionEdit records the new number in Info, so a stop leaves the stored version
 * at the last completed step. Each step sends its DDL statements one at a time and returns false
 * at the first one that throws; the exception itself is swallowed. No transaction is used, so
 * statements that ran before a failure stay applied, and a rerun starts that step again from its
 * first statement.
 */
using System;
using System.Data.OleDb;
using System.Data.Common;
namespace Comp
{
  public class ClassDBUpdate
  {
    /// <summary>
    /// Set only by the public constructor, whose direct cast throws InvalidCastException for any
    /// DbConnection that is not an OleDbConnection. Every command in this class runs on it without
    /// opening it, so it must already be open before Update is called.
    /// </summary>
    OleDbConnection Connection;
    /// <summary>
    /// Leaves Connection null, so each base step's command throws, is caught, and the base Update
    /// returns false at Update2 or its first due step.
    /// </summary>
    protected ClassDBUpdate() { }
    public ClassDBUpdate(DbConnection objConnection)
    {
      Connection=(OleDbConnection)objConnection;
    }
    /// <summary>
    /// Version is the number currently stored in the database. For example, 15 runs Update16,
    /// VersionEdit(16), Update17, VersionEdit(17), then returns true; 17 or more runs nothing and
    /// returns true; 0 or a negative number runs every step from Update2. Steps depend on earlier
    /// ones (Update15 references Users from Update9), so the ascending order must be kept.
    /// </summary>
    public virtual bool Update(int Version)
    {
      // The else binds to the inner if: run the step, and on success store its number; either
      // failing returns false at once, and no later step runs.
      if (Version<2)
        if (!Update2())return false;else if (!VersionEdit(2)) return false;
      if (Version<3)
        if (!Update3())return false;else if (!VersionEdit(3)) return false;
      if (Version<4)
        if (!Update4())return false;else if (!VersionEdit(4)) return false;
      if (Version<5)
        if (!Update5())return false;else if (!VersionEdit(5)) return false;
      if (Version<6)
        if (!Update6())return false;else if (!VersionEdit(6)) return false;
      if (Version<7)
        if (!Update7())return false;else if (!VersionEdit(7)) return false;
      if (Version<8)
        if (!Update8())return false;else if (!VersionEdit(8)) return false;
      if (Version<9)
        if (!Update9())return false;else if (!VersionEdit(9)) return false;
      if (Version<10)
        if (!Update10())return false;else if (!VersionEdit(10)) return false;
      if (Version<11)
        if (!Update11())return false;else if (!VersionEdit(11)) return false;
      if (Version<12)
        if (!Update12())return false;else if (!VersionEdit(12)) return false;
      if (Version<13)
        if (!Update13())return false;else if (!VersionEdit(13)) return false;
      if (Version<14)
        if (!Update14())return false;else if (!VersionEdit(14)) return false;
      if (Version<15)
        if (!Update15())return false;else if (!VersionEdit(15)) return false;
      if (Version<16)
        if (!Update16())return false;else if (!VersionEdit(16)) return false;
      if (Version<17)
        if (!Update17())return false;else if (!VersionEdit(17)) return false;
      return true;
    }
    /// <summary>
    /// Updates every row of Info, which is assumed to hold a single row. A failed write stops
    /// Update, so no later step runs past the version stored.
    /// </summary>
    private bool VersionEdit(int newVersion)
    {
      string cmd = "UPDATE [Info] SET [Version] = @Version";
      OleDbCommand c = new OleDbCommand(cmd, Connection);
      // OLE DB binds parameters by position, so this single value fills the single placeholder
      // whatever its name.
      c.Parameters.AddWithValue("@Version", newVersion);
      try
      {
        // With no WHERE clause this writes newVersion into every Info row.
        c.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }
    /// <summary>
    /// Brings the schema to version 2; if a statement fails partway, the columns already added by
    /// earlier statements remain in place.
    /// </summary>
    private bool Update2()
    {
      string cmd="ALTER TABLE [Doc] ADD [Note] text(30)";
      OleDbCommand cal = new OleDbCommand(cmd, Connection);
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      cmd = "ALTER TABLE [Rec] ADD [Store] int";
      cal.CommandText = cmd;
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      cmd = "ALTER TABLE [Rec] ADD CONSTRAINT [FK_Rec_Store] FOREIGN KEY (Store) REFERENCES [Store] (ID)";
      cal.CommandText=cmd;
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      // A single ALTER TABLE adds all three Component columns at once.
      cmd = "ALTER TABLE [Component] ADD [PriceMethod] int, [PriceValue] single, [Photo] oleobject";
      cal.CommandText = cmd;
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }
    private bool Update3()
    {
      // Kit must be created before Kits, whose foreign key references Kit(ID).
      string cmd = "CREATE TABLE [Kit] ([ID] AUTOINCREMENT PRIMARY KEY, [Name] text(20) NOT NULL UNIQUE, [Description] text(50))";
      OleDbCommand cal = new OleDbCommand(cmd, Connection);
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      // Also requires an existing Product table, which this step does not create.
      cmd = "CREATE TABLE [Kits] ([ID] AUTOINCREMENT PRIMARY KEY, [Kit] int, [Product] int, [Num] int, CONSTRAINT [FK_Kits_Kit] FOREIGN KEY (Kit) REFERENCES [Kit] (ID), CONSTRAINT [FK_Kits_Product] FOREIGN KEY (Product) REFERENCES [Product] (ID))";
      cal.CommandText = cmd;
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }
    private bool Update4()
    {
      // Sets Component.Name to text(40) and Description to text(60).
      string cmd = "ALTER TABLE [Component] ALTER COLUMN [Name] text(40)";
      OleDbCommand cal = new OleDbCommand(cmd, Connection);
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      cmd = "ALTER TABLE [Component] ALTER COLUMN [Description] text(60)";
      cal.CommandText = cmd;
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }
    private bool Update5()
    {
      string cmd="ALTER TABLE [Manufact] ALTER COLUMN [Name] text(25)";
      OleDbCommand cal = new OleDbCommand(cmd, Connection);
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      // Position is set to 30 characters here; Update11 later changes it to 40.
      cmd = "ALTER TABLE [Complect] ALTER COLUMN [Position] text(30)";
      cal.CommandText = cmd;
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }
    private bool Update6()
    {
      // PartNumber starts at 15 characters; Update15 later changes it to 22.
      string cmd = "ALTER TABLE [Component] ADD [PartNumber] text(15), [Code] text(15)";
      OleDbCommand cal = new OleDbCommand(cmd, Connection);
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }
    private bool Update7()
    {
      string cmd = "ALTER TABLE [Component] ADD [OrderCode] text(8)";
      OleDbCommand cal = new OleDbCommand(cmd, Connection);
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }
    private bool Update8()
    {
      string cmd = "ALTER TABLE [Product] ALTER COLUMN [Name] text(40)";
      OleDbCommand cal = new OleDbCommand(cmd, Connection);
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }
    private bool Update9()
    {
      // Users is created before the row is inserted and before Rec references it in Update15.
      string cmd = "CREATE TABLE [Users] ([ID] AUTOINCREMENT PRIMARY KEY, [Name] text(20) NOT NULL UNIQUE, [Password] text(10), Grants int)";
      OleDbCommand cal = new OleDbCommand(cmd, Connection);
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      // Seeds exactly one user row with literal values and Grants set to 255.
      cmd = "INSERT INTO [Users] ([Name], [Password], [Grants]) VALUES ('Admin', '123456', 255)";
      cal.CommandText = cmd;
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      // After this statement Info no longer has a Password column.
      cmd = "ALTER TABLE [Info] DROP COLUMN [Password]";
      cal.CommandText = cmd;
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }
    private bool Update10()
    {
      string cmd = "ALTER TABLE [Rec] ADD [DT] datetime, [Event] int";
      OleDbCommand cal = new OleDbCommand(cmd, Connection);
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }
    private bool Update11()
    {
      // This overrides the text(30) size set for Position in Update5.
      string cmd="ALTER TABLE [Complect] ALTER COLUMN [Position] text(40)";
      OleDbCommand cal = new OleDbCommand(cmd, Connection);
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      cmd = "ALTER TABLE [Complect] ALTER COLUMN [Note] text(20)";
      cal.CommandText = cmd;
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      cmd = "ALTER TABLE [Body] ADD [Pins] int, [SMT] int";
      cal.CommandText = cmd;
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      cmd = "ALTER TABLE [Product] ADD [PlateX] int, [PlateY] int";
      cal.CommandText = cmd;
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }
    private bool Update12()
    {
      string cmd = "ALTER TABLE [Component] ADD [MinQty] int";
      OleDbCommand cal = new OleDbCommand(cmd, Connection);
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }
    private bool Update13()
    {
      // Adds a logical (yes/no) column, Mode, to Info.
      string cmd = "ALTER TABLE [Info] ADD [Mode] logical";
      OleDbCommand cal = new OleDbCommand(cmd, Connection);
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      cmd = "ALTER TABLE [Body] ADD [Photo] oleobject";
      cal.CommandText = cmd;
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }
    private bool Update14()
    {
      string cmd = "ALTER TABLE [Product] ADD [Photo] oleobject";
      OleDbCommand cal = new OleDbCommand(cmd, Connection);
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }
    private bool Update15()
    {
      string cmd="ALTER TABLE [Component] ALTER COLUMN [PartNumber] text(22)";
      OleDbCommand cal = new OleDbCommand(cmd, Connection);
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      // UserID must exist before the foreign key below references it.
      cmd = "ALTER TABLE [Rec] ADD COLUMN [UserID] int";
      cal.CommandText = cmd;
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      // References Users(ID), created in Update9, so this step depends on that step having already
      // run.
      cmd = "ALTER TABLE [Rec] ADD CONSTRAINT [FK_Rec_Users] FOREIGN KEY (UserID) REFERENCES [Users] (ID)";
      cal.CommandText = cmd;
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }
    private bool Update16()
    {
      string cmd = "ALTER TABLE [Component] ADD COLUMN [Multiple] int";
      OleDbCommand cal = new OleDbCommand(cmd, Connection);
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }
    private bool Update17()
    {
      // Also references a Providers table; none of the steps in this class creates it, so it must
      // already exist.
      string cmd = "CREATE TABLE [ManPro] ([ID] AUTOINCREMENT PRIMARY KEY, [ManID] int, [ProID] int, CONSTRAINT [FK_ManPro_Man] FOREIGN KEY (ManID) REFERENCES [Manufact] (ID), CONSTRAINT [FK_ManPro_Pro] FOREIGN KEY (ProID) REFERENCES [Providers] (ID))";
      OleDbCommand cal = new OleDbCommand(cmd, Connection);
      try
      {
        cal.ExecuteNonQuery();
      }
      catch
      {
        return false;
      }
      return true;
    }
  }
}

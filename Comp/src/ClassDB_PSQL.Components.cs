/*
 * Reads and writes the PostgreSQL tables behind parameter sets (SPar), the group hierarchy
 * (Groups) and components (Component), turning rows into ClassSParam, ClassGroup and
 * ClassComponent objects and back. Each method builds its own NpgsqlCommand on the shared
 * Connection; reading methods point the shared Adapter's SelectCommand at that command and Fill a
 * fresh DataSet before walking its first table. Insert methods run the INSERT and then reuse the
 * same command object with SELECT LASTVAL() to learn the generated ID. Group methods recurse,
 * issuing one query per group to walk the Parent links from a given node downward, and the
 * component loaders build on that walk to collect a group's descendants. Most write failures are
 * caught and reported as 0 or false rather than thrown.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using System.Data;
using System.Drawing;
using System.ComponentModel;

namespace Comp
{
	public partial class ClassDB_PSQL : ClassDB
	{
		//SParameters
		public override int SParamAdd(ClassSParam obj)
		{
			NpgsqlCommand	Command;

			// Each of the six parameter references is stored as NULL when its ID is 0, so a 0 is
			// never written into P0ID..P5ID by this method.
			Command = new NpgsqlCommand("INSERT INTO SPar (Name, P0ID, P1ID, P2ID, P3ID, P4ID, P5ID) " + "VALUES (@Name, @P0ID, @P1ID, @P2ID, @P3ID, @P4ID, @P5ID)", Connection);
			Command.Parameters.AddWithValue("@Name", obj.Name);
			if (obj.Par0.ID != 0)
			{ Command.Parameters.AddWithValue("@P0ID", obj.Par0.ID); }
			else
			{ Command.Parameters.AddWithValue("@P0ID", DBNull.Value); }
			if (obj.Par1.ID != 0)
			{ 
				Command.Parameters.AddWithValue("@P1ID", obj.Par1.ID); 
			}
			else
			{ Command.Parameters.AddWithValue("@P1ID", DBNull.Value); }
			if (obj.Par2.ID != 0)
			{
				Command.Parameters.AddWithValue("@P2ID", obj.Par2.ID); 
			}
			else
			{ Command.Parameters.AddWithValue("@P2ID", DBNull.Value); }
			if (obj.Par3.ID != 0)
			{ 
				Command.Parameters.AddWithValue("@P3ID", obj.Par3.ID); 
			}
			else
			{ Command.Parameters.AddWithValue("@P3ID", DBNull.Value); }
			if (obj.Par4.ID != 0)
			{ Command.Parameters.AddWithValue("@P4ID", obj.Par4.ID); }
			else
			{ Command.Parameters.AddWithValue("@P4ID", DBNull.Value); }
			if (obj.Par5.ID != 0)
			{ Command.Parameters.AddWithValue("@P5ID", obj.Par5.ID); }
			else
			{ Command.Parameters.AddWithValue("@P5ID", DBNull.Value); }

			// On an insert error the method returns 0 without asking for LASTVAL, and obj.ID is
			// left unchanged.
			try
			{ Command.ExecuteNonQuery(); }
			catch
			{ return 0; }

      // LASTVAL gives the value most recently produced by a sequence in this session, so it must
      // run right after the INSERT on the same Connection; for example, if the new SPar row got ID
      // 17, scalar is 17. This call sits outside the try, so an error here reaches the caller.
      Command.CommandText = "SELECT LASTVAL()";
      object scalar = Command.ExecuteScalar();
      if (scalar == DBNull.Value) return 0;
      int ret = Convert.ToInt32(scalar);
      // obj.ID is overwritten only for a nonzero result, so the caller sees the new ID both in the
      // object and as the return value.
      if (ret != 0) obj.ID = ret;
      return ret;
    }

		public override bool SParamEdit(ClassSParam obj)
		{
			NpgsqlCommand	Command;

			// Uses the same 0-to-NULL mapping as SParamAdd and matches the row by obj.ID; the
			// affected-row count is ignored, so an ID that matches no row still returns true.
			Command = new NpgsqlCommand("UPDATE SPar SET Name = @Name, P0ID = @P0ID, P1ID = @P1ID, P2ID = @P2ID, P3ID = @P3ID, " + "P4ID = @P4ID, P5ID = @P5ID " + "WHERE ID = @ID", Connection);
			Command.Parameters.AddWithValue("@Name", obj.Name);
			if (obj.Par0.ID != 0)
			{ Command.Parameters.AddWithValue("@P0ID", obj.Par0.ID); }
			else
			{ Command.Parameters.AddWithValue("@P0ID", DBNull.Value); }
			if (obj.Par1.ID != 0)
			{ Command.Parameters.AddWithValue("@P1ID", obj.Par1.ID); }
			else
			{ Command.Parameters.AddWithValue("@P1ID", DBNull.Value); }
			if (obj.Par2.ID != 0)
			{ Command.Parameters.AddWithValue("@P2ID", obj.Par2.ID); }
			else
			{ Command.Parameters.AddWithValue("@P2ID", DBNull.Value); }
			if (obj.Par3.ID != 0)
			{ Command.Parameters.AddWithValue("@P3ID", obj.Par3.ID); }
			else
			{ Command.Parameters.AddWithValue("@P3ID", DBNull.Value); }
			if (obj.Par4.ID != 0)
			{ Command.Parameters.AddWithValue("@P4ID", obj.Par4.ID); }
			else
			{ Command.Parameters.AddWithValue("@P4ID", DBNull.Value); }
			if (obj.Par5.ID != 0)
			{ Command.Parameters.AddWithValue("@P5ID", obj.Par5.ID); }
			else
			{ Command.Parameters.AddWithValue("@P5ID", DBNull.Value); }
			Command.Parameters.AddWithValue("@ID", obj.ID);

			try
			{ Command.ExecuteNonQuery(); }
			catch
			{ return false; }

			return true;
		}

		public override bool SParamDel(ClassSParam obj)
		{
			NpgsqlCommand	Command;

			// Returns true whenever the statement runs, including when no row had that ID.
			Command = new NpgsqlCommand("DELETE FROM SPar WHERE ID = @ID", Connection);
			Command.Parameters.AddWithValue("@ID", obj.ID);
			try
			{ Command.ExecuteNonQuery(); }
			catch
			{ return false; }

			return true;
		}

    public override bool SParamsDel()
    {
      NpgsqlCommand Command;

      // Removes every SPar row in one statement with no condition.
      Command = new NpgsqlCommand("DELETE FROM SPar", Connection);
      try
      { Command.ExecuteNonQuery(); }
      catch
      { return false; }

      return true;
    }

		public override bool GroupsLoad()
		{
			// The tree and counter are cleared before the connection check, so a closed connection
			// leaves an empty tree and returns false.
			_Groups.Node.Nodes.Clear();
			_Groups.Count = 0;   //Nulling
			if (Connection.State != ConnectionState.Open)
				return false;
			//Definition top-group (Parent = 0)
			GroupLoad(_Groups.Node, 0);
			return true;
		}

    //загрузка групп, начиная ParentID
    private void GroupLoad(TreeNode ParentNode, int ParentID)
    {
      // Depth-first walk: children of ParentID are read sorted by Name, each becomes a node under
      // ParentNode, and the call recurses into it before the next sibling. Fill finishes before
      // the loop, so the recursive calls replacing Adapter.SelectCommand do not disturb rows
      // already in C.
      NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM Groups WHERE Parent = @Parent ORDER BY Name", Connection);
      cmd.Parameters.AddWithValue("@Parent", ParentID);
      Adapter.SelectCommand = cmd;
      DataSet C = new DataSet();
      Adapter.Fill(C);
      foreach (DataRow row in C.Tables[0].Rows)
      {
        ClassGroup tmpGroup = new ClassGroup();
        tmpGroup.ID = (int)row["ID"];
        tmpGroup.ParentID = (int)row["Parent"];
        tmpGroup.Name = (string)row["Name"];
        // Description is copied only when the column is not NULL, so the new ClassGroup keeps its
        // default otherwise.
        if (!row.IsNull("Description")) tmpGroup.Description = (string)row["Description"];
        //Конструирование узла
        TreeNode newNode = new TreeNode();
        // Node keys follow the pattern "z" plus the group ID, e.g. group 12 gets the key "z12".
        newNode.Name = "z" + tmpGroup.ID;
        newNode.Text = tmpGroup.Name;
        newNode.ToolTipText = tmpGroup.Description;
        newNode.Tag = tmpGroup;
        newNode.ImageKey = "z";
        newNode.SelectedImageKey = "z";
        ParentNode.Nodes.Add(newNode);
        // Counted once per node at every depth, so after GroupsLoad the count equals the number of
        // groups reachable from Parent 0.
        _Groups.Count++;  //View record count
        //рекурсия
        GroupLoad(newNode, tmpGroup.ID);
      }
    }

    //формируем подмножество id из переданного группового для построения IN(...) где-то в основном выделении
    private void GroupSubset(int GroupID, ref string Subset)
    {
      //Команда для загрузки
      NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM Groups WHERE Parent = @ID ORDER BY Name", Connection);
      // Appends each descendant ID with a leading comma, depth-first in Name order. Example: the
      // caller starts Subset as "5"; if group 5 has children 7 and 9 and group 7 has child 11,
      // Subset ends as "5,7,11,9".
      cmd.Parameters.AddWithValue("@ID", GroupID);
      Adapter.SelectCommand = cmd;
      DataSet ds = new DataSet();
      Adapter.Fill(ds);
      foreach (DataRow row in ds.Tables[0].Rows)
      {
        int id = (int)row["ID"];
        // Only integer IDs read from the table are appended, so the string holds just digits and
        // commas for the IN list in ComponentsLoad.
        Subset = Subset + "," + id;
        GroupSubset(id, ref Subset);
      }
    }

    //найти группу по имени
    public override bool GroupFindByName(ClassGroup obj)
    {
      //Команда для загрузки
      NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM Groups WHERE Name = @Name", Connection);
      // The query has no ORDER BY, so when several groups share the name, which row comes first is
      // not fixed by PostgreSQL; only that first row fills obj.
      cmd.Parameters.AddWithValue("@Name", obj.Name);
      Adapter.SelectCommand = cmd;
      DataSet ds = new DataSet();
      Adapter.Fill(ds);
      // On no match obj is left untouched and false is returned.
      if (ds.Tables[0].Rows.Count == 0) return false;
      DataRow row = ds.Tables[0].Rows[0];
      obj.ID = (int)row["ID"];
      obj.ParentID = (int)row["Parent"];
      obj.Name = (string)row["Name"];
      if (!row.IsNull("Description")) obj.Description = (string)row["Description"];
      return true;
    }

    //найти группу по имени и id родителя
    public override bool GroupFindByNamePID(ClassGroup obj)
    {
      // Narrows the lookup to one parent, so the same name under different parents is told apart.
      NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM Groups WHERE Parent = @Parent AND Name = @Name", Connection);
      cmd.Parameters.AddWithValue("@Parent", obj.ParentID);
      cmd.Parameters.AddWithValue("@Name", obj.Name);
      Adapter.SelectCommand = cmd;
      DataSet ds = new DataSet();
      Adapter.Fill(ds);
      if (ds.Tables[0].Rows.Count == 0) return false;
      DataRow row = ds.Tables[0].Rows[0];
      obj.ID = (int)row["ID"];
      obj.ParentID = (int)row["Parent"];
      obj.Name = (string)row["Name"];
      if (!row.IsNull("Description")) obj.Description = (string)row["Description"];
      return true;
    }

    //добавить группу, возвратить ID или 0
    public override int GroupAdd(ClassGroup obj)
    {
      // The new group's ID is returned but not written back into obj.ID.
      NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO Groups (Parent, Name, Description) VALUES (@Parent, @Name, @Description)", Connection);
      cmd.Parameters.AddWithValue("@Parent", obj.ParentID);
      cmd.Parameters.AddWithValue("@Name", obj.Name);
      cmd.Parameters.AddWithValue("@Description", obj.Description);
      try
      { cmd.ExecuteNonQuery(); }
      catch
      { return 0; }
      //count ID
      cmd.CommandText = "SELECT LASTVAL()";
      // Same LASTVAL step as in SParamAdd, outside the try, so an error here is thrown to the
      // caller.
      object ID = cmd.ExecuteScalar();
      if (ID == DBNull.Value) return 0;
      return Convert.ToInt32(ID);
    }

    public override bool GroupEdit(ClassGroup obj)
    {
      // Parent is written too, so this also moves a group to another parent.
      NpgsqlCommand cmd = new NpgsqlCommand("UPDATE Groups SET Parent = @Parent, Name = @Name, Description = @Description WHERE ID = @ID", Connection);
      cmd.Parameters.AddWithValue("@Parent", obj.ParentID);
      cmd.Parameters.AddWithValue("@Name", obj.Name);
      cmd.Parameters.AddWithValue("@Description", obj.Description);
      cmd.Parameters.AddWithValue("@ID", obj.ID);
      try
      { cmd.ExecuteNonQuery(); }
      catch
      { return false; }
      return true;
    }

    public override bool GroupsDel()
    {
      // After the delete the tree is rebuilt from the database, so the UI tree and count match the
      // emptied table; a closed connection then makes the result false.
      NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM Groups", Connection);
      try
      { cmd.ExecuteNonQuery(); }
      catch
      { return false; }

      //Обновить список
      if (!GroupsLoad())
        return false;

      return true;
    }

    //группа, дети которой не удаляются
    public override bool GroupDel(int ID)
    {
      // This statement removes only the row with that ID; rows whose Parent is that ID are not
      // touched here, and GroupLoad, which walks down from Parent 0, reaches a group only through
      // its parent.
      NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM Groups WHERE ID = @ID", Connection);
      cmd.Parameters.AddWithValue("@ID", ID);
      try
      { cmd.ExecuteNonQuery(); }
      catch
      { return false; }
      return true;
    }

    //вызвать процедуру перерасчета полного имен групп
    public bool GroupsCallStoreProcedure()
    {
      // With CommandType.StoredProcedure the text is taken as the routine name rather than as SQL;
      // any error is turned into false.
      NpgsqlCommand cmd = new NpgsqlCommand("SP_GroupFullName", Connection);
      cmd.CommandType = CommandType.StoredProcedure;
      try
      { cmd.ExecuteNonQuery(); }
      catch
      { return false; }
      return true;
    }

		///<summary>Getting number of records</summary>
		public override int ComponentsCount()
		{
			NpgsqlCommand	Command;
			object			Value;

			//ExecuteScalar
			Command = new NpgsqlCommand("SELECT COUNT(*) FROM Component", Connection);
			// COUNT(*) always yields a number (PostgreSQL returns it as bigint), and
			// Convert.ToInt32 narrows it to int.
			Value = Command.ExecuteScalar();
			if (Value == DBNull.Value)
				return 0;
			return Convert.ToInt32(Value);
		}

		//Генерация кода автокомп-та
		public override int ComponentsGetAutoCompID()
		{
			int id = 0;
			// The next code is derived from the Code of the row with the highest ID, not from the
			// largest code.
			NpgsqlCommand cmd = new NpgsqlCommand("SELECT Code FROM Component ORDER BY ID DESC LIMIT 1", Connection);
			// ExecuteScalar returns null when the table has no rows and DBNull when Code is NULL;
			// null passes the check, and TryParse on a null string fails and leaves id at 0.
			object obj = cmd.ExecuteScalar();
			if (obj != DBNull.Value)
				int.TryParse((string)obj, out id);
			// Examples: last Code "41" gives 42; a non-numeric Code such as "R-12", an empty table
			// or a NULL Code gives 1.
			id++;
			return id;
    }

    //загрузка всех компонентов родительской группы, включая простые группы (рекурсивно)
    public override bool ComponentsLoadByParent(int ParentID, BindingList<ClassComponent> Components)
    {
      // Loads components of every descendant of ParentID, but not the components whose group is
      // ParentID itself, because only groups with Parent = ParentID are queried.
      if (Connection.State != ConnectionState.Open) return false;
      //Команда для загрузки
      NpgsqlCommand Command = new NpgsqlCommand("SELECT * FROM Groups WHERE Parent = @Parent ORDER BY Name", Connection);
      Command.Parameters.AddWithValue("@Parent", ParentID);
      Adapter.SelectCommand = Command;
      DataSet C = new DataSet();
      Adapter.Fill(C);
      //Components processing
      foreach (DataRow row in C.Tables[0].Rows)
      {
        int id = (int)row["ID"];
        //загрузка компонентов данной группы
        ClassFilter Filter = new ClassFilter();
        Filter.IsGroup = true;
        Filter.GroupID = id;
        // Each group is loaded on its own with WithLimit true, so RecLimit caps every group
        // separately rather than the whole result; images are skipped.
        if (!ComponentsLoad(Filter, Components, false, true)) //картинки не грузим
          return false;
        //рекурсия для загрузки компонентов дочерних групп
        ComponentsLoadByParent(id, Components);
      }
      return true;
    }

		///<summary>Загрузка всех компонентов по фильтру</summary>
    ///<param name="Filter">Фильтр поиска</param>
    ///<param name="Components">Список, куда загружаем</param>
    ///<param name="WithImage">Сразу грузить и картинки</param>
		public override bool ComponentsLoad(ClassFilter Filter, BindingList<ClassComponent> Components, bool WithImage = false, bool WithLimit = true)
		{
			if (Connection.State != ConnectionState.Open) return false;
			//Команда для загрузки
			string CommandText = "SELECT c.*, Groups.Name AS g_name, Unit.Symbol AS u_sym, Manufact.Name AS m_name, Body.Name AS b_name, Store.Name AS sname, Status.Name AS stat_name, Status.Color, Symbol.Name AS sym_name, Users.Name AS u_name, (SELECT SUM(Num) FROM Stock WHERE Stock.Comp = c.ID) AS QtyStockSum FROM Component AS c LEFT JOIN Groups ON (c.\"Group\" = Groups.ID) LEFT JOIN Unit ON (c.UnitID = Unit.ID) LEFT JOIN Manufact ON (c.Manufact = Manufact.ID) LEFT JOIN Body ON (c.Body = Body.ID) LEFT JOIN Store ON (c.Store = Store.ID) LEFT JOIN Status ON (c.StatusID = Status.ID) LEFT JOIN Symbol ON (c.SymbolID = Symbol.ID) LEFT JOIN Users ON (c.UserID = Users.ID)";
			// Where starts as " WHERE " and switches to " AND " after the first condition is
			// added. Example: with IsName and IsFullText set, the text ends with " WHERE c.Name
			// ILIKE @CompName AND (c.Name ILIKE @FullText OR ...)".
			string Where = " WHERE ";
			if (Filter.IsName)
			{ CommandText = CommandText + Where + "c.Name ILIKE @CompName"; Where = " AND "; }
			if (Filter.IsGroup)
			{
				if (Filter.GroupSubset)   //Если просмотр по подмножеству групп
				{
					// With GroupSubset set and GroupID 0, no group condition is added, so
					// components of all groups match.
					if (Filter.GroupID != 0)
					{ 
						// The chosen group's own ID opens the list and GroupSubset appends its
						// descendants, giving e.g. c."Group" IN (5,7,11,9).
						string Subset = Filter.GroupID.ToString();   //Subset group id
						GroupSubset(Filter.GroupID, ref Subset);
						CommandText = CommandText + Where + "c.\"Group\" IN (" + Subset + ")"; Where = " AND ";
					}
				}
				else    //грузим без подмножеств по ID
				{ CommandText = CommandText + Where + "c.\"Group\" = " + Filter.GroupID.ToString(); Where = " AND "; }
			}
			if (Filter.IsFullText)
			{ CommandText = CommandText + Where + "(c.Name ILIKE @FullText OR c.Code ILIKE @FullText OR c.PartNumber ILIKE @FullText OR c.Marking ILIKE @FullText OR c.Description ILIKE @FullText)"; }
      // ORDER BY must come before LIMIT in PostgreSQL, which is why the limit is appended after
      // it.
      CommandText = CommandText + " ORDER BY c.Name";
      //Добавляем лимит записей
      if (FormMain.Conf.RecLimit != 0 & WithLimit)
        CommandText = CommandText + " LIMIT " + FormMain.Conf.RecLimit.ToString();
      NpgsqlCommand Command = new NpgsqlCommand(CommandText, Connection);
      // Parameters are added only when their placeholder was put into the text. The "%...%"
      // wrapping makes ILIKE a case-insensitive substring match, and any % or _ in the user's text
      // also act as wildcards.
      if (Filter.IsName)
        Command.Parameters.AddWithValue("@CompName", "%" + Filter.CompName + "%");
      if (Filter.IsFullText)
        Command.Parameters.AddWithValue("@FullText", "%" + Filter.FullText + "%");
			Adapter.SelectCommand = Command;
			DataSet C = new DataSet();
			Adapter.Fill(C);
			// Rows are appended to Components without clearing it first, so earlier contents stay
			// and repeated calls accumulate.
			foreach (DataRow row in C.Tables[0].Rows)
			{
				ClassComponent Comp = new ClassComponent();
        ComponentLoadRow(Comp, row, WithImage);  //Инициализация
				Components.Add(Comp);
			}
			return true;
		}


		public override bool ComponentLoad(ClassComponent obj)
		{
			if (Connection.State != ConnectionState.Open) return false;
			//Команда для загрузки
			NpgsqlCommand Command = new NpgsqlCommand("SELECT c.*, Groups.Name AS g_name, Unit.Symbol AS u_sym, Manufact.Name AS m_name, Body.Name AS b_name, Store.Name AS sname, Status.Name AS stat_name, Status.Color, Symbol.Name AS sym_name, Users.Name AS u_name FROM Component AS c LEFT JOIN Groups ON (c.\"Group\" = Groups.ID) LEFT JOIN Unit ON (c.UnitID = Unit.ID) LEFT JOIN Manufact ON (c.Manufact = Manufact.ID) LEFT JOIN Body ON (c.Body = Body.ID) LEFT JOIN Store ON (c.Store = Store.ID) LEFT JOIN Status ON (c.StatusID = Status.ID) LEFT JOIN Symbol ON (c.SymbolID = Symbol.ID) LEFT JOIN Users ON (c.UserID = Users.ID) WHERE c.ID = @ID", Connection);
			Command.Parameters.AddWithValue("@ID", obj.ID);
			Adapter.SelectCommand = Command;
			DataSet C = new DataSet();
			Adapter.Fill(C);
      // When no row has obj.ID, false is returned and obj keeps its current values.
      if (C.Tables[0].Rows.Count == 0) return false;
      DataRow row = C.Tables[0].Rows[0];
      // WithImage is left at its default false, so the photo is not loaded here.
      ComponentLoadRow(obj, row);
			return true;
		}

    //Инициализация полей компонента исходя из строки таблицы
    private void ComponentLoadRow(ClassComponent obj, DataRow iRow, bool WithImage = false)
    {
      // Every other column is copied only when not NULL, so a NULL leaves the object's current
      // value in place rather than resetting it; LEFT JOIN name columns are NULL when the
      // referenced row is missing.
      obj.ID = (int)iRow["ID"];
      if (!iRow.IsNull("Group")) obj.Group.ID = (int)iRow["Group"];
      if (!iRow.IsNull("g_name")) obj.Group.Name = (string)iRow["g_name"];
      if (!iRow.IsNull("Code")) obj.Code = (string)iRow["Code"];
      if (!iRow.IsNull("Name")) obj.Name = (string)iRow["Name"];
      if (!iRow.IsNull("UnitID")) obj.Unit.ID = (int)iRow["UnitID"];
      if (!iRow.IsNull("u_sym")) obj.Unit.Symbol = (string)iRow["u_sym"];
      if (!iRow.IsNull("Description")) obj.Description = (string)iRow["Description"];
      if (!iRow.IsNull("Body")) obj.Body.ID = (int)iRow["Body"];
      if (!iRow.IsNull("b_name")) obj.Body.Name = (string)iRow["b_name"];
      if (!iRow.IsNull("Manufact")) obj.ManufacturerID = (int)iRow["Manufact"];
      if (!iRow.IsNull("m_name")) obj.ManufactName = (string)iRow["m_name"];
      if (!iRow.IsNull("PartNumber")) obj.PartNumber = (string)iRow["PartNumber"];
      if (!iRow.IsNull("Multiple")) obj.Multiple = (int)iRow["Multiple"];
      if (!iRow.IsNull("Store")) obj.Store.ID = (int)iRow["Store"];
      if (!iRow.IsNull("sname")) obj.Store.Name = (string)iRow["sname"];
      if (!iRow.IsNull("PriceMethod")) obj.PriceMethod = (ClassComponent.ePriceMethod)iRow["PriceMethod"];
      // Convert.ToSingle accepts whichever numeric type the column comes back as.
      if (!iRow.IsNull("PriceValue")) obj.PriceValue = Convert.ToSingle(iRow["PriceValue"]);
      if (!iRow.IsNull("MinQty")) obj.MinQty = (int)iRow["MinQty"];
      // The photo bytes are read only on request, keeping list loads lighter.
      if (WithImage && !iRow.IsNull("Photo")) obj.Img.olePhoto = (byte[])iRow["Photo"];
      if (!iRow.IsNull("DataSheet")) obj.DataSheet = (string)iRow["DataSheet"];
      if (!iRow.IsNull("StatusID")) obj.Status.ID = (int)iRow["StatusID"];
      if (!iRow.IsNull("stat_name")) obj.Status.Name = (string)iRow["stat_name"];
      if (!iRow.IsNull("Color")) obj.Status.Color = (int)iRow["Color"];
      if (!iRow.IsNull("SymbolID")) obj.Symbol.ID = (int)iRow["SymbolID"];
      if (!iRow.IsNull("sym_name")) obj.Symbol.Name = (string)iRow["sym_name"];
      if (!iRow.IsNull("DT")) obj.DT = (DateTime)iRow["DT"];
      if (!iRow.IsNull("UserID")) obj.User.ID = (int)iRow["UserID"];
      if (!iRow.IsNull("u_name")) obj.User.Name = (string)iRow["u_name"];
      if (!iRow.IsNull("Val0")) obj.Val0 = (string)iRow["Val0"];
      if (!iRow.IsNull("Val1")) obj.Val1 = (string)iRow["Val1"];
      if (!iRow.IsNull("Val2")) obj.Val2 = (string)iRow["Val2"];
      if (!iRow.IsNull("Val3")) obj.Val3 = (string)iRow["Val3"];
      if (!iRow.IsNull("Val4")) obj.Val4 = (string)iRow["Val4"];
      if (!iRow.IsNull("Val5")) obj.Val5 = (string)iRow["Val5"];
      if (!iRow.IsNull("SParID")) obj.SParID = (int)iRow["SParID"];
      if (!iRow.IsNull("Marking")) obj.Marking = (string)iRow["Marking"];
      if (!iRow.IsNull("BOMSection")) obj.BOMSection = (ClassComponent.eBOMSection)iRow["BOMSection"];
      if (!iRow.IsNull("QRCode")) obj.QRCode = (string)iRow["QRCode"];
      // QtyStockSum exists only in the ComponentsLoad query and is NULL when the component has no
      // Stock rows, so both checks are needed before converting.
      if (iRow.Table.Columns.Contains("QtyStockSum") && !iRow.IsNull("QtyStockSum"))  //т.к. это выведется не всегда
        obj.QtyStockSum = Convert.ToDecimal(iRow["QtyStockSum"]);
      if (!iRow.IsNull("Margin")) obj.Margin = (int)iRow["Margin"];
      if (!iRow.IsNull("URL")) obj.URL = (string)iRow["URL"];
      // Convert.ToBoolean turns the stored value into bool whether it arrives as a boolean or as a
      // number.
      if (!iRow.IsNull("Hidden")) obj.Hidden = Convert.ToBoolean(iRow["Hidden"]);
    }

		public override int ComponentAdd(ClassComponent obj)
		{
			NpgsqlCommand Command = new NpgsqlCommand("INSERT INTO Component (\"Group\", Code, Name, Body, Manufact, PartNumber, Store, Description, PriceMethod, PriceValue, MinQty, Multiple, UnitID, DataSheet, StatusID, SymbolID, DT, UserID, Val0, Val1, Val2, Val3, Val4, Val5, SParID, Marking, BOMSection, QRCode, Margin, URL, Hidden) " + "VALUES (@Group, @Code, @Name, @Body, @Manufact, @PartNumber, @Store, @Description, @PriceMethod, @PriceValue, @MinQty, @Multiple, @UnitID, @DataSheet, @StatusID, @SymbolID, @DT, @UserID, @Val0, @Val1, @Val2, @Val3, @Val4, @Val5, @SParID, @Marking, @BOMSection, @QRCode, @Margin, @URL, @Hidden)", Connection);
			// Group.ID is written as-is even when 0, unlike the reference IDs below, which become
			// NULL when 0.
			Command.Parameters.AddWithValue("@Group", obj.Group.ID);
			Command.Parameters.AddWithValue("@Code", obj.Code);
			Command.Parameters.AddWithValue("@Name", obj.Name);

			if (obj.Body.ID != 0)
			{ Command.Parameters.AddWithValue("@Body", obj.Body.ID); }
			else
			{ Command.Parameters.AddWithValue("@Body", DBNull.Value); }
			if (obj.ManufacturerID != 0)
			{ Command.Parameters.AddWithValue("@Manufact", obj.ManufacturerID); }
			else
			{ Command.Parameters.AddWithValue("@Manufact", DBNull.Value); }
			Command.Parameters.AddWithValue("@PartNumber", obj.PartNumber);
			if (obj.Store.ID != 0)
			{ Command.Parameters.AddWithValue("@Store", obj.Store.ID); }
			else
			{ Command.Parameters.AddWithValue("@Store", DBNull.Value); }
			Command.Parameters.AddWithValue("@Description", obj.Description);
			Command.Parameters.AddWithValue("@PriceMethod", (int)obj.PriceMethod);
			Command.Parameters.AddWithValue("@PriceValue", obj.PriceValue);
			Command.Parameters.AddWithValue("@MinQty", obj.MinQty);
			Command.Parameters.AddWithValue("@Multiple", obj.Multiple);
			if (obj.Unit.ID != 0)
			{ Command.Parameters.AddWithValue("@UnitID", obj.Unit.ID); }
			else 
			{ Command.Parameters.AddWithValue("@UnitID", DBNull.Value); }
			Command.Parameters.AddWithValue("@DataSheet", obj.DataSheet);

			if (obj.Status.ID != 0)
			{ Command.Parameters.AddWithValue("@StatusID", obj.Status.ID); }
			else
			{ Command.Parameters.AddWithValue("@StatusID", DBNull.Value); }
			if (obj.Symbol.ID != 0)
			{ Command.Parameters.AddWithValue("@SymbolID", obj.Symbol.ID); }
			else
			{ Command.Parameters.AddWithValue("@SymbolID", DBNull.Value); }

			// The stored timestamp is always the time of insertion; obj.DT is not used here and is
			// not updated.
			Command.Parameters.AddWithValue("@DT", DateTime.Now);  //при добавлении установка в текущую дату
			if (obj.User.ID != 0)
			{ Command.Parameters.AddWithValue("@UserID", obj.User.ID); }
			else
			{ Command.Parameters.AddWithValue("@UserID", DBNull.Value); }
			Command.Parameters.AddWithValue("@Val0", obj.Val0);
			Command.Parameters.AddWithValue("@Val1", obj.Val1);
			Command.Parameters.AddWithValue("@Val2", obj.Val2);
			Command.Parameters.AddWithValue("@Val3", obj.Val3);
			Command.Parameters.AddWithValue("@Val4", obj.Val4);
			Command.Parameters.AddWithValue("@Val5", obj.Val5);

			// SParID 0 means no parameter set and is stored as NULL, matching the 0-to-NULL rule
			// of SParamAdd.
			if (obj.SParID != 0)
			{ Command.Parameters.AddWithValue("@SParID", obj.SParID); }
			else
			{ Command.Parameters.AddWithValue("@SParID", DBNull.Value); }
			Command.Parameters.AddWithValue("@Marking", obj.Marking);
			Command.Parameters.AddWithValue("@BOMSection", (int)obj.BOMSection);
			Command.Parameters.AddWithValue("@QRCode", obj.QRCode);
			Command.Parameters.AddWithValue("@Margin", obj.Margin);
			Command.Parameters.AddWithValue("@URL", obj.URL);
			Command.Parameters.AddWithValue("@Hidden", obj.Hidden);

			try
			{ Command.ExecuteNonQuery(); }
      catch (Exception e)
      {
        // Unlike the other writers, this one logs the exception message before returning 0.
        ClassLog.WriteEx(e.Message);
        return 0;
      }

			// Same LASTVAL step as the other inserts; the new ID is returned but not written back
			// into obj.ID.
			Command.CommandText = "SELECT LASTVAL()";   //count ID
			object ID = Command.ExecuteScalar();
			if (ID == DBNull.Value)
				return 0;
			return Convert.ToInt32(ID);
		}

	}
}

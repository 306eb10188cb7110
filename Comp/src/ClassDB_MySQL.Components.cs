/*
 * Reads and writes the component catalogue in MySQL: parameter sets (SPar) that point at up to six
 * NPar entries, a tree of groups linked by their Parent column, and components joined with the
 * names of their lookups. Each method builds its own MySqlCommand on the shared Connection. Each
 * read replaces the SelectCommand of the shared Adapter and fills a new DataSet, so two reads must
 * not run at the same time. Write statements catch their exception and report it as false or 0.
 * Group loading, subset building and per-parent component loading all walk the Parent column
 * recursively, and ComponentsLoad and ComponentLoad both hand each row to ComponentLoadRow.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

namespace Comp
{
	public partial class ClassDB_MySQL : ClassDB
	{
		/// <summary>
		/// Removes every NPar row. There is no connection-state check: a closed connection makes
		/// ExecuteNonQuery throw, and that is returned as false.
		/// </summary>
		public override Boolean NParamsDel()
		{
			MySqlCommand command = new MySqlCommand( "DELETE FROM NPar", Connection );
			try
			{
				 command.ExecuteNonQuery();
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
		public override Boolean SParamsLoad(ClassList<ClassSParam> SParams)
		{
			// The list is emptied before the state check, so a closed connection leaves the caller
			// with an empty list and a false result.
			SParams.Clear();
			if (Connection.State != ConnectionState.Open)
				return false;
			// Загрузим параметры согласно выборке
			MySqlCommand command = new MySqlCommand("SELECT s.*, P0.Name AS Name0, P0.Symbol AS Symbol0, P1.Name AS Name1, P1.Symbol AS Symbol1, P2.Name AS Name2, P2.Symbol AS Symbol2, P3.Name AS Name3, P3.Symbol AS Symbol3, P4.Name AS Name4, P4.Symbol AS Symbol4, P5.Name AS Name5, P5.Symbol AS Symbol5 FROM (((((SPar AS s LEFT JOIN NPar AS P0 ON s.P0ID = P0.ID) LEFT JOIN NPar AS P1 ON s.P1ID = P1.ID) LEFT JOIN NPar AS P2 ON s.P2ID = P2.ID) LEFT JOIN NPar AS P3 ON s.P3ID = P3.ID) LEFT JOIN NPar AS P4 ON s.P4ID = P4.ID) LEFT JOIN NPar AS P5 ON s.P5ID = P5.ID ORDER BY s.Name", Connection);
			// The Adapter is shared by every read in this class, so its SelectCommand is
			// overwritten here and then used at once by Fill.
			Adapter.SelectCommand = command;
			DataSet DS = new DataSet();
			Adapter.Fill(DS);
			// Each SPar row carries six LEFT-joined NPar slots, and any of them may be all NULL. A
			// slot with NULL columns keeps the defaults of its Par object. For example, P0ID = 5
			// and P1ID = NULL fills Par0 with ID 5 and the name and symbol of NPar 5, and leaves
			// Par1 untouched.
			foreach(DataRow row in DS.Tables[0].Rows)
			{
				ClassSParam sparam = new ClassSParam();
				// ID and Name are cast without a null check, so these columns must never be NULL.
				// A DBNull cannot be cast to String or Int32.
				sparam.ID = (Int32)row["ID"];
				sparam.Name = (String)row["Name"];
				if (row.IsNull("P0ID") == false) sparam.Par0.ID = (Int32)row["P0ID"];
				if (row.IsNull("Name0") == false) sparam.Par0.Name = (String)row["Name0"];
				if (row.IsNull("Symbol0") == false) sparam.Par0.Symbol = (String)row["Symbol0"];
				if (row.IsNull("P1ID") == false) sparam.Par1.ID = (Int32)row["P1ID"];
				if (row.IsNull("Name1") == false) sparam.Par1.Name = (String)row["Name1"];
				if (row.IsNull("Symbol1") == false) sparam.Par1.Symbol = (String)row["Symbol1"];
				if (row.IsNull("P2ID") == false) sparam.Par2.ID = (Int32)row["P2ID"];
				if (row.IsNull("Name2") == false) sparam.Par2.Name = (String)row["Name2"];
				if (row.IsNull("Symbol2") == false) sparam.Par2.Symbol = (String)row["Symbol2"];
				if (row.IsNull("P3ID") == false) sparam.Par3.ID = (Int32)row["P3ID"];
				if (row.IsNull("Name3") == false) sparam.Par3.Name = (String)row["Name3"];
				if (row.IsNull("Symbol3") == false) sparam.Par3.Symbol = (String)row["Symbol3"];
				if (row.IsNull("P4ID") == false) sparam.Par4.ID = (Int32)row["P4ID"];
				if (row.IsNull("Name4") == false) sparam.Par4.Name = (String)row["Name4"];
				if (row.IsNull("Symbol4") == false) sparam.Par4.Symbol = (String)row["Symbol4"];
				if (row.IsNull("P5ID") == false) sparam.Par5.ID = (Int32)row["P5ID"];
				if (row.IsNull("Name5") == false) sparam.Par5.Name = (String)row["Name5"];
				if (row.IsNull("Symbol5") == false) sparam.Par5.Symbol = (String)row["Symbol5"];
				SParams.Add(sparam);
			}
			return true;
		}
		/// <summary>
		/// Inserts a parameter set, then asks the same connection for the generated ID. It copies
		/// that ID into obj.ID and returns it, or returns 0 if the insert fails.
		/// </summary>
		public override Int32 SParamAdd(ClassSParam obj)
		{
			// Вставка строки
			MySqlCommand command = new MySqlCommand("INSERT INTO SPar (Name, P0ID, P1ID, P2ID, P3ID, P4ID, P5ID) VALUES (@Name, @P0ID, @P1ID, @P2ID, @P3ID, @P4ID, @P5ID)", this.Connection);
			command.Parameters.AddWithValue("@Name", obj.Name);
			// An ID of 0 means the slot is empty and is stored as NULL. SParamsLoad's LEFT JOINs
			// then leave that slot at its defaults on reload.
			if (obj.Par0.ID != 0) command.Parameters.AddWithValue("@P0ID", obj.Par0.ID); else command.Parameters.AddWithValue("@P0ID", DBNull.Value);
			if (obj.Par1.ID != 0) command.Parameters.AddWithValue("@P1ID", obj.Par1.ID); else command.Parameters.AddWithValue("@P1ID", DBNull.Value);
			if (obj.Par2.ID != 0) command.Parameters.AddWithValue("@P2ID", obj.Par2.ID); else command.Parameters.AddWithValue("@P2ID", DBNull.Value);
			if (obj.Par3.ID != 0) command.Parameters.AddWithValue("@P3ID", obj.Par3.ID); else command.Parameters.AddWithValue("@P3ID", DBNull.Value);
			if (obj.Par4.ID != 0) command.Parameters.AddWithValue("@P4ID", obj.Par4.ID); else command.Parameters.AddWithValue("@P4ID", DBNull.Value);
			if (obj.Par5.ID != 0) command.Parameters.AddWithValue("@P5ID", obj.Par5.ID); else command.Parameters.AddWithValue("@P5ID", DBNull.Value);
			try
			{
				command.ExecuteNonQuery();
			}
			catch (Exception)
			{
				return 0;
			}
			// Последнее значение id
			command.CommandText = "SELECT @@IDENTITY";
			Object identity = command.ExecuteScalar();
			// If no identity value is available, the method returns 0 without touching obj.
			if (identity == DBNull.Value)
				return 0;
			Int32 ID = Convert.ToInt32(identity);
			// obj.ID changes only for a nonzero identity, so a 0 result leaves the object's
			// earlier ID as it was.
			if (ID != 0)
				obj.ID = ID;
			return ID;
		}
		/// <summary>
		/// Applies the same 0-to-NULL slot rule as SParamAdd and matches the row by obj.ID. True
		/// only means the statement ran: the affected-row count is ignored, so an ID with no row
		/// still returns true.
		/// </summary>
		public override Boolean SParamEdit(ClassSParam obj)
		{
			MySqlCommand command = new MySqlCommand("UPDATE SPar SET Name = @Name, P0ID = @P0ID, P1ID = @P1ID, P2ID = @P2ID, P3ID = @P3ID, P4ID = @P4ID, P5ID = @P5ID WHERE ID = @ID", this.Connection);
			command.Parameters.AddWithValue("@Name", obj.Name);
			if (obj.Par0.ID != 0) command.Parameters.AddWithValue("@P0ID", obj.Par0.ID); else command.Parameters.AddWithValue("@P0ID", DBNull.Value);
			if (obj.Par1.ID != 0) command.Parameters.AddWithValue("@P1ID", obj.Par1.ID); else command.Parameters.AddWithValue("@P1ID", DBNull.Value);
			if (obj.Par2.ID != 0) command.Parameters.AddWithValue("@P2ID", obj.Par2.ID); else command.Parameters.AddWithValue("@P2ID", DBNull.Value);
			if (obj.Par3.ID != 0) command.Parameters.AddWithValue("@P3ID", obj.Par3.ID); else command.Parameters.AddWithValue("@P3ID", DBNull.Value);
			if (obj.Par4.ID != 0) command.Parameters.AddWithValue("@P4ID", obj.Par4.ID); else command.Parameters.AddWithValue("@P4ID", DBNull.Value);
			if (obj.Par5.ID != 0) command.Parameters.AddWithValue("@P5ID", obj.Par5.ID); else command.Parameters.AddWithValue("@P5ID", DBNull.Value);
			command.Parameters.AddWithValue("@ID", obj.ID);
			try
			{
				command.ExecuteNonQuery();
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Deletes one SPar row by obj.ID. It returns false only when the statement throws.
		/// </summary>
		public override Boolean SParamDel(ClassSParam obj)
		{
			MySqlCommand command = new MySqlCommand("DELETE FROM SPar WHERE ID = @ID", Connection);
			command.Parameters.AddWithValue("@ID", obj.ID);
			try
			{
				command.ExecuteNonQuery();
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Removes every SPar row, reporting any exception as false.
		/// </summary>
		public override Boolean SParamsDel()
		{
			MySqlCommand command = new MySqlCommand("DELETE FROM SPar", Connection);
			try
			{
				 command.ExecuteNonQuery();
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Rebuilds the group tree from scratch. The nodes and the counter are reset before the
		/// state check, so a closed connection leaves an empty tree. The walk starts at parent 0,
		/// so top-level groups are the rows whose Parent is 0.
		/// </summary>
		public override Boolean GroupsLoad()
		{
			_Groups.Node.Nodes.Clear();
			_Groups.Count = 0;
			
			if (Connection.State != ConnectionState.Open)
				return false;
			
			// Top-level groups are loaded under the root node of _Groups.
			GroupLoad(_Groups.Node, 0);
			return true;
		}
		/// <summary>
		/// Walks the tree depth first with one query per group. Each child is attached under
		/// ParentNode, and the method recurses before moving on to the next sibling. A cycle in the
		/// Parent values would recurse without end.
		/// </summary>
		void GroupLoad(TreeNode ParentNode, Int32 ParentID)
		{			
			// Выбираем все группы данного уровня
			MySqlCommand command = new MySqlCommand("SELECT * FROM `Groups` WHERE Parent = @Parent ORDER BY Name", Connection);
			command.Parameters.AddWithValue("@Parent", ParentID);
			// Fill finishes before the loop recurses, so a nested call that replaces SelectCommand
			// does not change the rows already in DS.
			Adapter.SelectCommand = command;
			DataSet DS = new DataSet();
			Adapter.Fill(DS);
			foreach(DataRow row in DS.Tables[0].Rows)
			{
				ClassGroup Group = new ClassGroup();
				Group.ID = (Int32)row["ID"];
				Group.ParentID = (Int32)row["Parent"];
				Group.Name = (String)row["Name"];
				if (row.IsNull("Description") == false) Group.Description = (String)row["Description"];
				
				// Создаем новый узел для этой группы
				TreeNode node = new TreeNode();
				// The node key is "z" followed by the ID, so group 12 gets the key "z12". "z" is
				// also the image key for both states.
				node.Name = "z" + Group.ID.ToString();
				node.Text = Group.Name;
				node.ToolTipText = Group.Description;
				node.Tag = Group;
				node.ImageKey = "z";
				node.SelectedImageKey = "z";
				ParentNode.Nodes.Add(node);
				// Counts groups at every depth, not only the direct children of the root.
				_Groups.Count++;
				
				// Вызовемся для дочерних элементов
				this.GroupLoad(node, Group.ID);
			}
		}
		/// <summary>
		/// Appends the IDs of every descendant of GroupID to Subset, depth first and in name order.
		/// For example, Subset "3", where group 3 has children 7 and 9 (7 sorting first) and 7 has
		/// child 11, becomes "3,7,11,9".
		/// </summary>
		void GroupSubset(Int32 GroupID, ref String Subset)
		{
			// Выбираем все группы данного уровня
			MySqlCommand command = new MySqlCommand("SELECT * FROM `Groups` WHERE Parent = @ID ORDER BY Name", Connection);
			command.Parameters.AddWithValue("@ID", GroupID);
			Adapter.SelectCommand = command;
			DataSet dataSet = new DataSet();
			Adapter.Fill(dataSet);
			foreach(DataRow row in dataSet.Tables[0].Rows)
			{
				Int32 id = (Int32)row["ID"];
				Subset = Subset + "," + id.ToString();
				this.GroupSubset(id, ref Subset);
			}
		}
		/// <summary>
		/// Searches by name at every level and uses only the first matching row. When nothing
		/// matches it returns false and leaves obj unchanged.
		/// </summary>
		public override Boolean GroupFindByName(ClassGroup obj)
		{
			// Выборка имеющейся группы
			MySqlCommand command = new MySqlCommand("SELECT * FROM `Groups` WHERE Name = @Name", Connection);
			command.Parameters.AddWithValue("@Name", obj.Name);
			Adapter.SelectCommand = command;
			DataSet DS = new DataSet();
			Adapter.Fill(DS);
			if (DS.Tables[0].Rows.Count == 0)
				return false;
			DataRow R = DS.Tables[0].Rows[0];
			obj.ID = (Int32)R["ID"];
			obj.ParentID = (Int32)R["Parent"];
			obj.Name = (String)R["Name"];
			if (R.IsNull("Description") == false) obj.Description = (String)R["Description"];
			return true;
		}
		/// <summary>
		/// Like GroupFindByName, but the name must match under obj.ParentID, so the same name under
		/// different parents is told apart.
		/// </summary>
		public override Boolean GroupFindByNamePID(ClassGroup obj)
		{
			// Выборка имеющейся группы
			MySqlCommand command = new MySqlCommand("SELECT * FROM `Groups` WHERE Parent = @Parent AND Name = @Name", Connection);
			command.Parameters.AddWithValue("@Parent", obj.ParentID);
			command.Parameters.AddWithValue("@Name", obj.Name);
			Adapter.SelectCommand = command;
			DataSet DS = new DataSet();
			Adapter.Fill(DS);
			if (DS.Tables[0].Rows.Count == 0)
				return false;
			DataRow R = DS.Tables[0].Rows[0];			
			obj.ID = (Int32)R["ID"];
			obj.ParentID = (Int32)R["Parent"];
			obj.Name = (String)R["Name"];
			if (R.IsNull("Description") == false) obj.Description = (String)R["Description"];
			return true;
		}
		/// <summary>
		/// Inserts a group and returns its new ID, or 0 on failure. Unlike SParamAdd, it does not
		/// write that ID back into obj.ID.
		/// </summary>
		public override Int32 GroupAdd(ClassGroup obj)
		{
			// Вставка новой группы, получение нового id
			MySqlCommand command = new MySqlCommand("INSERT INTO `Groups` (Parent, Name, Description) VALUES (@Parent, @Name, @Description)", this.Connection);
			command.Parameters.AddWithValue("@Parent", obj.ParentID);
			command.Parameters.AddWithValue("@Name", obj.Name);
			command.Parameters.AddWithValue("@Description", obj.Description);
			try
			{
				command.ExecuteNonQuery();
			}
			catch (Exception)
			{
				return 0;
			}
			// Reuses the command on the same connection to read the generated key. This call is
			// outside the try block.
			command.CommandText = "SELECT @@IDENTITY";
			Object identity = command.ExecuteScalar();
			if (identity == DBNull.Value)
				return 0;
			return Convert.ToInt32(identity);
		}
		/// <summary>
		/// Overwrites the parent, name and description of the row with obj.ID. A changed ParentID
		/// moves the group elsewhere in the tree on the next GroupsLoad.
		/// </summary>
		public override Boolean GroupEdit(ClassGroup obj)
		{
			MySqlCommand command = new MySqlCommand("UPDATE `Groups` SET Parent = @Parent, Name = @Name, Description = @Description WHERE ID = @ID", this.Connection);
			command.Parameters.AddWithValue("@Parent", obj.ParentID);
			command.Parameters.AddWithValue("@Name", obj.Name);
			command.Parameters.AddWithValue("@Description", obj.Description);
			command.Parameters.AddWithValue("@ID", obj.ID);
			try
			{
				command.ExecuteNonQuery();
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Removes every group, then rebuilds _Groups so the in-memory tree and count match the
		/// now-empty table.
		/// </summary>
		public override Boolean GroupsDel()
		{
			MySqlCommand command = new MySqlCommand("DELETE FROM `Groups`", Connection);
			try
			{
				 command.ExecuteNonQuery();
			}
			catch (Exception)
			{
				return false;
			}
			
			// После удаления групп загрузим их пустыми
			if (this.GroupsLoad() == false)
				return false;
			
			return true;
		}
		/// <summary>
		/// Deletes only the row with this ID. Rows whose Parent is this ID are not touched by this
		/// statement.
		/// </summary>
		public override Boolean GroupDel(Int32 ID)
		{
			MySqlCommand command = new MySqlCommand("DELETE FROM `Groups` WHERE ID = @ID", Connection);
			command.Parameters.AddWithValue("@ID", ID);
			try
			{
				command.ExecuteNonQuery();
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Runs the stored procedure SP_GroupFullName with no parameters. True only means it ran
		/// without an exception.
		/// </summary>
		public Boolean GroupsCallStoreProcedure()
		{
			MySqlCommand command = new MySqlCommand("SP_GroupFullName", Connection);
			command.CommandType = CommandType.StoredProcedure;
			try
			{
				 command.ExecuteNonQuery();
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Returns the number of Component rows and logs before and after. A DBNull result is read
		/// as 0.
		/// </summary>
		public override Int32 ComponentsCount()
		{
			ClassLog.WriteEx("ComponentsCount Loading");
			Object count = new MySqlCommand("SELECT COUNT(*) FROM Component", Connection).ExecuteScalar();
			if (count == DBNull.Value) return 0;
			Int32 i = Convert.ToInt32(count);
			ClassLog.WriteEx("ComponentsCount - " + i.ToString() + " Loaded");
			return i;
		}
		/// <summary>
		/// Proposes the next component code: it takes the Code of the row with the highest ID,
		/// parses it as an integer and adds one. For example, "125" gives 126. No rows, a NULL code
		/// or a non-numeric code such as "A12" all give 1.
		/// </summary>
		public override Int32 ComponentsGetAutoCompID()
		{
			Int32 code = 0;
			Object c = new MySqlCommand("SELECT Code FROM Component ORDER BY ID DESC LIMIT 1", Connection).ExecuteScalar();
			if (c != DBNull.Value) Int32.TryParse((String)c, out code);
			code++;
			return code;
		}
		/// <summary>
		/// Adds to Components the rows of every group below ParentID, but not the rows filed
		/// directly under ParentID itself. For each child group it loads that group's components
		/// with the record limit on and no images, then recurses into that child.
		/// </summary>
		public override Boolean ComponentsLoadByParent(Int32 ParentID, BindingList<ClassComponent> Components)
		{
			ClassLog.WriteEx("ComponentsLoadByParent (ID = " + ParentID.ToString() + ") Loading");
			if (Connection.State != ConnectionState.Open)
				return false;
			// This result is already filled before the loop, so the nested ComponentsLoad and
			// recursive calls can replace the Adapter's SelectCommand without affecting it.
			MySqlCommand command = new MySqlCommand("SELECT * FROM `Groups` WHERE Parent = @Parent ORDER BY Name", Connection);
			command.Parameters.AddWithValue("@Parent", ParentID);
			Adapter.SelectCommand = command;
			DataSet dataSet = new DataSet();
			Adapter.Fill(dataSet);
			foreach(DataRow row in dataSet.Tables[0].Rows)
			{
				Int32 id = (Int32)row["ID"];
				ClassFilter filter = new ClassFilter();
				filter.IsGroup = true;
				filter.GroupID = id;
				if (!this.ComponentsLoad(filter, Components, false, true))
					return false;
				this.ComponentsLoadByParent(id, Components);
			}
			ClassLog.WriteEx("ComponentsLoadByParent (ID = " + ParentID.ToString() + ", Rows = " + dataSet.Tables[0].Rows.Count.ToString() + ") Loaded");
			return true;
		}
		/// <summary>
		/// Builds one SELECT from the filter flags and appends each matching component to
		/// Components. QtyStockSum comes from a subquery summing Stock.Num for each component, and
		/// is NULL when there are no stock rows.
		/// </summary>
		public override Boolean ComponentsLoad(ClassFilter Filter, BindingList<ClassComponent> Components, Boolean WithImage = false, Boolean WithLimit = true)
		{
			ClassLog.WriteEx("ComponentsLoad (ID = " + Filter.GroupID.ToString() + ", Img = " + WithImage.ToString() + ") Loading");
			if (Connection.State != ConnectionState.Open)
				return false;
			// Сформируем запрос
			String query = "SELECT c.*, `Groups`.Name AS g_name, Unit.Symbol AS u_sym, Manufact.Name AS m_name, Body.Name AS b_name, Store.Name AS sname, Status.Name AS stat_name, Status.Color, Symbol.Name AS sym_name, Users.Name AS u_name, (SELECT SUM(Num) FROM Stock WHERE Stock.Comp = c.ID) AS QtyStockSum FROM Component AS c LEFT JOIN `Groups` ON (c.Group = `Groups`.ID) LEFT JOIN Unit ON (c.UnitID = Unit.ID) LEFT JOIN Manufact ON (c.Manufact = Manufact.ID) LEFT JOIN Body ON (c.Body = Body.ID) LEFT JOIN Store ON (c.Store = Store.ID) LEFT JOIN Status ON (c.StatusID = Status.ID) LEFT JOIN Symbol ON (c.SymbolID = Symbol.ID) LEFT JOIN Users ON (c.UserID = Users.ID)";
			// IsName, IsGroup and IsFullText may be set together: the first condition starts the
			// WHERE clause and each further one is joined with AND.
			String Where = " WHERE ";
			if (Filter.IsName)
			{ query = query + Where + "c.Name LIKE @CompName"; Where = " AND "; }
			if (Filter.IsGroup)
			{
				// With GroupSubset set, the condition covers the group and all its descendants.
				// For example, group 3 gives "`Group` IN (3,7,11,9)". GroupID 0 adds no group
				// condition at all.
				if (Filter.GroupSubset)
				{
					if (Filter.GroupID != 0)
					{
						String sGroupID = Filter.GroupID.ToString();
						GroupSubset(Filter.GroupID, ref sGroupID);
						query = query + Where + "`Group` IN (" + sGroupID + ")"; Where = " AND ";
					}
				}
				else
				{
					// The group ID is inlined as integer text rather than passed as a parameter.
					// Without GroupSubset, only that exact group matches.
					query = query + Where + "`Group` = " + Filter.GroupID.ToString(); Where = " AND ";
				}
			}
			if (Filter.IsFullText)
			{
				query = query + Where + "(c.Name LIKE @FullText OR c.Code LIKE @FullText OR c.PartNumber LIKE @FullText OR c.Marking LIKE @FullText OR c.Description LIKE @FullText)";
			}
			query = query + " ORDER BY c.Name";
			// RecLimit 0 means no limit, and WithLimit false turns the limit off. The
			// non-short-circuit & gives the same result as && for these two booleans.
			if (FormMain.Conf.RecLimit != 0 & WithLimit)
			{
				query = query + " LIMIT " + FormMain.Conf.RecLimit.ToString();
			}
			MySqlCommand command = new MySqlCommand(query, Connection);
			// Parameters are added only when their clause is in the query. The % on both sides
			// turns LIKE into a substring match, so "555" becomes "%555%".
			if (Filter.IsName)
				command.Parameters.AddWithValue("@CompName", "%" + Filter.CompName + "%");
			if (Filter.IsFullText)
				command.Parameters.AddWithValue("@FullText", "%" + Filter.FullText + "%");
			Adapter.SelectCommand = command;
			DataSet dataSet = new DataSet();
			Adapter.Fill(dataSet);
			// Rows are appended without clearing the list first. ComponentsLoadByParent relies on
			// this to gather rows from several groups.
			foreach(DataRow row in dataSet.Tables[0].Rows)
			{
				ClassComponent component = new ClassComponent();
				this.ComponentLoadRow(component, row, WithImage);
				Components.Add(component);
			}
			ClassLog.WriteEx("ComponentsLoad (ID = " + Filter.GroupID.ToString() + ", Rows = " + dataSet.Tables[0].Rows.Count.ToString() + ") Loaded");
			return true;
		}
		/// <summary>
		/// Reloads one component by obj.ID, without its photo. This query has no QtyStockSum
		/// column, which ComponentLoadRow checks for before reading it. It returns false when the
		/// ID has no row.
		/// </summary>
		public override Boolean ComponentLoad(ClassComponent obj)
		{
			ClassLog.WriteEx("ComponentLoad Loading");
			if (Connection.State != ConnectionState.Open)
				return false;
			MySqlCommand command = new MySqlCommand("SELECT c.*, `Groups`.Name AS g_name, Unit.Symbol AS u_sym, Manufact.Name AS m_name, Body.Name AS b_name, Store.Name AS sname, Status.Name AS stat_name, Status.Color, Symbol.Name AS sym_name, Users.Name AS u_name FROM Component AS c LEFT JOIN `Groups` ON (c.Group = `Groups`.ID) LEFT JOIN Unit ON (c.UnitID = Unit.ID) LEFT JOIN Manufact ON (c.Manufact = Manufact.ID) LEFT JOIN Body ON (c.Body = Body.ID) LEFT JOIN Store ON (c.Store = Store.ID) LEFT JOIN Status ON (c.StatusID = Status.ID) LEFT JOIN Symbol ON (c.SymbolID = Symbol.ID) LEFT JOIN Users ON (c.UserID = Users.ID) WHERE c.ID = @ID",Connection);
			command.Parameters.AddWithValue("@ID", obj.ID);
			Adapter.SelectCommand = command;
			DataSet dataSet = new DataSet();
			Adapter.Fill(dataSet);
			if (dataSet.Tables[0].Rows.Count == 0)
				return false;
			DataRow row = dataSet.Tables[0].Rows[0];
			this.ComponentLoadRow(obj, row, false);
			ClassLog.WriteEx("ComponentLoad Loaded");
			return true;
		}
		/// <summary>
		/// Copies one joined row onto obj. NULL columns keep obj's current values. Any exception,
		/// such as a bad cast or a missing column, is logged and stops the copy at that field,
		/// leaving obj partly filled. The caller still uses the object.
		/// </summary>
		void ComponentLoadRow(ClassComponent obj, DataRow iRow, Boolean WithImage = false)
		{
			try
			{
				// Код
				obj.ID = (Int32)iRow["ID"];
				// Group is cast without a null check, so a component row needs a non-NULL Group.
				// g_name can still be NULL if no group has that ID.
				obj.Group.ID = (Int32)iRow["Group"];
				if (iRow.IsNull("g_name") == false) obj.Group.Name = (String)iRow["g_name"];
				if (iRow.IsNull("Code") == false) obj.Code = (String)iRow["Code"];
				// Название
				if (iRow.IsNull("Name") == false) obj.Name = (String)iRow["Name"];
				// Ед измерения
				if (iRow.IsNull("UnitID") == false) obj.Unit.ID = (Int32)iRow["UnitID"];
				if (iRow.IsNull("u_sym") == false) obj.Unit.Symbol = (String)iRow["u_sym"];
				// Описание
				if (iRow.IsNull("Description") == false) obj.Description = (String)iRow["Description"];
				// Корпус
				if (iRow.IsNull("Body") == false) obj.Body.ID = (Int32)iRow["Body"];
				if (iRow.IsNull("b_name") == false) obj.Body.Name = (String)iRow["b_name"];
				// Производитель
				if (iRow.IsNull("Manufact") == false) obj.ManufacturerID = (Int32)iRow["Manufact"];
				if (iRow.IsNull("m_name") == false) obj.ManufactName = (String)iRow["m_name"];
				// ПартНомер
				if (iRow.IsNull("PartNumber") == false) obj.PartNumber = (String)iRow["PartNumber"];
				// Кратность
				if (iRow.IsNull("Multiple") == false) obj.Multiple = (Int32)iRow["Multiple"];
				// Склад
				if (iRow.IsNull("Store") == false) obj.Store.ID = (Int32)iRow["Store"];
				if (iRow.IsNull("sname") == false) obj.Store.Name = (String)iRow["sname"];
				// Цена
				if (iRow.IsNull("PriceMethod") == false) obj.PriceMethod = (ClassComponent.ePriceMethod)iRow["PriceMethod"];
				// Convert.ToSingle accepts any numeric column type, while most other fields need
				// an exact Int32 or String.
				if (iRow.IsNull("PriceValue") == false) obj.PriceValue = Convert.ToSingle(iRow["PriceValue"]);
				// Мин кол-во
				if (iRow.IsNull("MinQty") == false) obj.MinQty = (Int32)iRow["MinQty"];
				// Фотография
				if (WithImage)
					if (iRow.IsNull("Photo") == false) obj.Img.olePhoto = (Byte[])iRow["Photo"];
				// Документация
				if (iRow.IsNull("DataSheet") == false) obj.DataSheet = (String)iRow["DataSheet"];
				// Статус
				if (iRow.IsNull("StatusID") == false) obj.Status.ID = (Int32)iRow["StatusID"];
				if (iRow.IsNull("stat_name") == false) obj.Status.Name = (String)iRow["stat_name"];
				// Color must be stored as a 32-bit integer, or the cast throws and the remaining
				// fields are skipped.
				if (iRow.IsNull("Color") == false) obj.Status.Color = (Int32)iRow["Color"];
				// Символ
				if (iRow.IsNull("SymbolID") == false) obj.Symbol.ID = (Int32)iRow["SymbolID"];
				if (iRow.IsNull("sym_name") == false) obj.Symbol.Name = (String)iRow["sym_name"];
				// Дата
				if (iRow.IsNull("DT") == false) obj.DT = (DateTime)iRow["DT"];
				// Пользователь
				if (iRow.IsNull("UserID") == false) obj.User.ID = (Int32)iRow["UserID"];
				if (iRow.IsNull("u_name") == false) obj.User.Name = (String)iRow["u_name"];
				// 6 значений
				if (iRow.IsNull("Val0") == false) obj.Val0 = (String)iRow["Val0"];
				if (iRow.IsNull("Val1") == false) obj.Val1 = (String)iRow["Val1"];
				if (iRow.IsNull("Val2") == false) obj.Val2 = (String)iRow["Val2"];
				if (iRow.IsNull("Val3") == false) obj.Val3 = (String)iRow["Val3"];
				if (iRow.IsNull("Val4") == false) obj.Val4 = (String)iRow["Val4"];
				if (iRow.IsNull("Val5") == false) obj.Val5 = (String)iRow["Val5"];
				// Параметр
				if (iRow.IsNull("SParID") == false) obj.SParID = (Int32)iRow["SParID"];
				// Markings
				if (iRow.IsNull("Marking") == false) obj.Marking = (String)iRow["Marking"];
				// BOM Section
				if (iRow.IsNull("BOMSection") == false) obj.BOMSection = (ClassComponent.eBOMSection)iRow["BOMSection"];
				// QR-Code
				if (iRow.IsNull("QRCode") == false) obj.QRCode = (String)iRow["QRCode"];
				// SUM
				if (iRow.Table.Columns.Contains("QtyStockSum"))
					if (iRow.IsNull("QtyStockSum") == false) obj.QtyStockSum = Convert.ToDecimal(iRow["QtyStockSum"]);
				// Margin
				if (iRow.IsNull("Margin") == false) obj.Margin = (Int32)iRow["Margin"];
				// URL
				if (iRow.IsNull("URL") == false) obj.URL = (String)iRow["URL"];
				// Hidden
				if (iRow.IsNull("Hidden") == false) obj.Hidden = Convert.ToBoolean(iRow["Hidden"]);
			}
			catch (Exception e)
			{
				// Only the message is logged; the partly filled object goes back to the caller.
				ClassLog.WriteEx(e.Message);
			}
		}
	}	
}

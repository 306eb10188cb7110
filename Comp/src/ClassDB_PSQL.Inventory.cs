/*
 * Moves six kinds of records (specifications and their positions, inventories and their positions,
 * notices, and bank accounts) between PostgreSQL tables and the program's object lists over the
 * shared Connection. Each load method clears the target list, returns false if the connection is
 * not open, fills a new DataSet through the shared Adapter, and copies each row into a new object.
 * Add methods insert a row, then read the new key back with LASTVAL on the same command. Edit and
 * delete methods return false instead of throwing when their statement fails. An ID of 0 means "no
 * reference" and is written as NULL.
 */
using ClosedXML.Excel;
using MySql.Data;
using MySql.Data.MySqlClient;
using Npgsql;
using System;
using System.Data;

namespace Comp
{
	public partial class ClassDB_PSQL : ClassDB
	{
		#region ${СПЕЦИФИКАЦИИ}

		/// <summary>
		/// ProductID 0 loads every specification, and any other value loads only that product's
		/// versions; both are sorted by Mod. On a closed connection the list has already been
		/// cleared when false is returned.
		/// </summary>
		public override bool EsiInfosLoad(int ProductID, ClassList<ClassEsiInfo> EsiInfos) // список спецификаций и/или всех версий определённого передмета
		{
			EsiInfos.Clear();
			if (Connection.State != ConnectionState.Open) return false;
			// The "ID > 0" condition gives the query a WHERE clause, so the optional filter can
			// always be appended with AND; rows with an ID of 0 or below are never loaded.
			string querySel = "SELECT * FROM Spec WHERE ID > 0";
			if (ProductID != 0) querySel += " AND ProductID = @ProductID"; // версии одного передмета
			querySel += " ORDER BY Mod";
			NpgsqlCommand cmd = new NpgsqlCommand(querySel, Connection);
			if (ProductID != 0) cmd.Parameters.AddWithValue("@ProductID", ProductID);
			// Adapter is shared by every load method and each call replaces its SelectCommand
			// before Fill, so two loads running at once on this object would race on it.
			Adapter.SelectCommand = cmd;
			DataSet DS = new DataSet();
			Adapter.Fill(DS);
			foreach (DataRow row in DS.Tables[0].Rows)
			{
				ClassEsiInfo EsiInfo = new ClassEsiInfo();
				// SN is a 1-based running number in result order, not the database key: the third
				// row read gets SN 3 whatever its ID.
				EsiInfo.SN = EsiInfos.Count + 1;
				// These casts unbox rather than convert, so ID, ProductID, Mod and UserID must
				// arrive as Int32, Data as DateTime and Note as string; any other column type
				// throws InvalidCastException. State is stored as an int and unboxed into the
				// enum.
				EsiInfo.ID = (int)row["ID"];
				EsiInfo.Product.ID = (int)row["ProductID"];
				if (row.IsNull("Mod") == false) EsiInfo.Modification = (int)row["Mod"];
				if (row.IsNull("Data") == false) EsiInfo.Data = (DateTime)row["Data"];
				if (row.IsNull("UserID") == false) EsiInfo.User.ID = (int)row["UserID"];
				if (row.IsNull("State") == false) EsiInfo.State = (ClassEsiInfo.eState)row["State"];
				if (row.IsNull("Note") == false) EsiInfo.Note = (string)row["Note"];
				EsiInfos.Add(EsiInfo);
			}
			return true;
		}
		/// <summary>
		/// On success the new key is written into obj.ID and returned. If the insert throws, 0 is
		/// returned and obj.ID is left unchanged.
		/// </summary>
		public override int EsiInfoAdd(ClassEsiInfo obj) // добавление новой спецификации
		{
			NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO Spec (ProductID, Mod, Data, UserID, State, Note) VALUES (@ProductID, @Mod, @Data, @UserID, @State, @Note)", this.Connection);
			cmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
			cmd.Parameters.AddWithValue("@Mod", obj.Modification);
			// A null Data and a User.ID of 0 are both stored as NULL. The loader skips NULL
			// columns, so those fields come back with whatever a new ClassEsiInfo holds.
			if (obj.Data.HasValue) cmd.Parameters.AddWithValue("@Data", obj.Data); else cmd.Parameters.AddWithValue("@Data", DBNull.Value);
			if (obj.User.ID != 0) cmd.Parameters.AddWithValue("@UserID", obj.User.ID); else cmd.Parameters.AddWithValue("@UserID", DBNull.Value);
			cmd.Parameters.AddWithValue("@State", (int)obj.State);
			cmd.Parameters.AddWithValue("@Note", obj.Note);
			// Only the insert is guarded; an exception from the LASTVAL query below reaches the
			// caller.
			try { cmd.ExecuteNonQuery(); } catch { return 0; }
			// LASTVAL returns the sequence value most recently drawn in this database session. It
			// yields the new ID only if ID is filled from a sequence and nothing else on this
			// connection drew one in between. The same command is reused with only its text
			// replaced.
			cmd.CommandText = "SELECT LASTVAL()";
			object sqlResult = cmd.ExecuteScalar();
			if (sqlResult == DBNull.Value) return 0;
			int result = Convert.ToInt32(sqlResult);
			// A result of 0 is still returned but is not copied into obj.
			if (result != 0) obj.ID = result;
			return result;
		}
		/// <summary>
		/// Only Mod, Data, UserID and Note are written; ProductID and State are not, and state
		/// changes go through EsiInfoActive and EsiInfoDraft. True is returned even when no row has
		/// this ID, because the affected-row count is not checked.
		/// </summary>
		public override bool EsiInfoEdit(ClassEsiInfo obj)
		{
			NpgsqlCommand cmd = new NpgsqlCommand("UPDATE Spec SET Mod = @Mod, Data = @Data, UserID = @UserID, Note = @Note WHERE ID = @ID", this.Connection);
			cmd.Parameters.AddWithValue("@Mod", obj.Modification);
			if (obj.Data.HasValue) cmd.Parameters.AddWithValue("@Data", obj.Data); else cmd.Parameters.AddWithValue("@Data", DBNull.Value);
			if (obj.User.ID != 0) cmd.Parameters.AddWithValue("@UserID", obj.User.ID); else cmd.Parameters.AddWithValue("@UserID", DBNull.Value);
			cmd.Parameters.AddWithValue("@Note", obj.Note);
			cmd.Parameters.AddWithValue("@ID", obj.ID);
			try { cmd.ExecuteNonQuery(); } catch { return false; }
			return true;
		}
		/// <summary>
		/// Two updates run in order: every Active specification of the same product is set to
		/// Archived, then this one is set to Active with obj.Data. Reversed, the first update would
		/// archive the row just activated. Example: if version 1 is Active and version 2 is Draft,
		/// activating 2 leaves 1 Archived and 2 Active.
		/// </summary>
		public override bool EsiInfoActive(ClassEsiInfo obj) // действующая - все другие архивные
		{
			// все остальные архивные
			NpgsqlCommand cmd = new NpgsqlCommand("UPDATE Spec SET State = @StateNew WHERE ProductID = @ProductID AND State = @StateOld", Connection);
			cmd.Parameters.AddWithValue("@StateNew", (int)ClassEsiInfo.eState.Archived);
			cmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
			cmd.Parameters.AddWithValue("@StateOld", (int)ClassEsiInfo.eState.Active);
			// If this step fails nothing has changed. If the second update fails, the archiving
			// done here stays applied, because the two statements are not wrapped in a transaction
			// in this method.
			try { cmd.ExecuteNonQuery(); } catch { return false; }
			// текущая - действующая
			cmd = new NpgsqlCommand("UPDATE Spec SET State = @State, Data = @Data WHERE ID = @ID", Connection);
			cmd.Parameters.AddWithValue("@State", (int)ClassEsiInfo.eState.Active);
			if (obj.Data.HasValue) cmd.Parameters.AddWithValue("@Data", obj.Data); else cmd.Parameters.AddWithValue("@Data", DBNull.Value);
			cmd.Parameters.AddWithValue("@ID", obj.ID);
			try { cmd.ExecuteNonQuery(); } catch { return false; }
			return true;
		}
		/// <summary>
		/// Only this row's State changes and other versions are untouched, so after this call the
		/// product can have no Active version.
		/// </summary>
		public override bool EsiInfoDraft(ClassEsiInfo obj) // вернуть статус проект
		{
			NpgsqlCommand cmd = new NpgsqlCommand("UPDATE Spec SET State = @State WHERE ID = @ID", Connection);
			cmd.Parameters.AddWithValue("@State", (int)ClassEsiInfo.eState.Draft);
			cmd.Parameters.AddWithValue("@ID", obj.ID);
			try { cmd.ExecuteNonQuery(); } catch { return false; }
			return true;
		}
		/// <summary>
		/// Positions are deleted before the specification row. If deleting positions fails, false
		/// is returned before the specification is touched.
		/// </summary>
		public override bool EsiInfoDel(int ID) // удаление спецификации и её позиций
		{
			NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM SpecPos WHERE SpecID = @ID", this.Connection);
			cmd.Parameters.AddWithValue("@ID", ID);
			try { cmd.ExecuteNonQuery(); } catch { return false; }
			cmd = new NpgsqlCommand("DELETE FROM Spec WHERE ID = @ID", this.Connection);
			cmd.Parameters.AddWithValue("@ID", ID);
			try { cmd.ExecuteNonQuery(); } catch { return false; }
			return true;
		}
		/// <summary>
		/// This removes every Spec row but leaves the SpecPos rows, which SpecPosDelAll clears
		/// separately.
		/// </summary>
		public override bool EsiInfosDel() // удаление всех спецификаций
		{
			NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM Spec", Connection);
			try { cmd.ExecuteNonQuery(); } catch { return false; }
			return true;
		}
		/// <summary>
		/// Returns the highest Mod among the product's specifications, or -1 when it has none,
		/// because MAX over no rows yields NULL, which arrives as DBNull. Example: Mods 0, 1 and 3
		/// give 3. There is no connection check and no try, so failures throw.
		/// </summary>
		public override int EsiInfoGetMaxVersion(int ProductID)
		{
			int result = -1;
			NpgsqlCommand cmdMax = new NpgsqlCommand("SELECT MAX (Mod) FROM Spec WHERE ProductID = @ProductID", Connection);
			cmdMax.Parameters.AddWithValue("@ProductID", ProductID);
			object sqlResult = cmdMax.ExecuteScalar();
			if (sqlResult != DBNull.Value) result = Convert.ToInt32(sqlResult);
			return result;
		}

		/// <summary>
		/// SpecID 0 loads the positions of all specifications. There is no ORDER BY, so row order
		/// is whatever the database returns, and SN is not set here.
		/// </summary>
		public override bool SpecPosLoad(int SpecID, ClassList<ClassSpecPos> Positions) // список позиций одной спецификации или всех позиций всех спецификаций
		{
			Positions.Clear();
			if (Connection.State != ConnectionState.Open) return false;
			string querySel = "SELECT * FROM SpecPos WHERE ID > 0";
			if (SpecID != 0) querySel += " AND SpecID = @SpecID";
			NpgsqlCommand cmd = new NpgsqlCommand(querySel, Connection);
			if (SpecID != 0) cmd.Parameters.AddWithValue("@SpecID", SpecID);
			Adapter.SelectCommand = cmd;
			DataSet DS = new DataSet();
			Adapter.Fill(DS);
			foreach (DataRow row in DS.Tables[0].Rows)
			{
				ClassSpecPos Position = new ClassSpecPos();
				Position.ID = (int)row["ID"];
				Position.SpecID = (int)row["SpecID"];
				if (row.IsNull("TechDocID") == false) Position.TechDoc.ID = (int)row["TechDocID"];
				if (row.IsNull("ProductID") == false) Position.Product.ID = (int)row["ProductID"];
				if (row.IsNull("CompID") == false) Position.Comp.ID = (int)row["CompID"];
				// Convert.ToDecimal accepts any numeric column type, but Qty has no null check, so
				// a NULL Qty throws InvalidCastException.
				Position.Qty = Convert.ToDecimal(row["Qty"]);
				Positions.Add(Position);
			}
			return true;
		}
		public override int SpecPosAdd(ClassSpecPos obj) // добавление позиции спецификации
		{
			// A position may reference a TechDoc, a Product and a Comp. Each ID of 0 is stored as
			// NULL, so unused references stay empty.
			NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO SpecPos (SpecID, TechDocID, ProductID, CompID, Qty) VALUES (@SpecID, @TechDocID, @ProductID, @CompID, @Qty)", this.Connection);
			cmd.Parameters.AddWithValue("@SpecID", obj.SpecID);
			if (obj.TechDoc.ID != 0) cmd.Parameters.AddWithValue("@TechDocID", obj.TechDoc.ID); else cmd.Parameters.AddWithValue("@TechDocID", DBNull.Value);
			if (obj.Product.ID != 0) cmd.Parameters.AddWithValue("@ProductID", obj.Product.ID); else cmd.Parameters.AddWithValue("@ProductID", DBNull.Value);
			if (obj.Comp.ID != 0) cmd.Parameters.AddWithValue("@CompID", obj.Comp.ID); else cmd.Parameters.AddWithValue("@CompID", DBNull.Value);
			cmd.Parameters.AddWithValue("@Qty", obj.Qty);
			try { cmd.ExecuteNonQuery(); } catch { return 0; }
			cmd.CommandText = "SELECT LASTVAL()";
			object sqlResult = cmd.ExecuteScalar();
			if (sqlResult == DBNull.Value) return 0;
			int result = Convert.ToInt32(sqlResult);
			if (result != 0) obj.ID = result;
			return result;
		}
		public override bool SpecPosEdit(ClassSpecPos obj) // изменение позиции спецификации
		{
			// Only Qty can change here; what a position references is fixed once it is inserted.
			NpgsqlCommand cmd = new NpgsqlCommand("UPDATE SpecPos SET Qty = @Qty WHERE ID = @ID", Connection);
			cmd.Parameters.AddWithValue("@Qty", obj.Qty);
			cmd.Parameters.AddWithValue("@ID", obj.ID);
			try { cmd.ExecuteNonQuery(); } catch { return false; }
			return true;
		}
		public override bool SpecPosDel(int ID) // удаление позиции спецификации
		{
			NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM SpecPos WHERE ID = @ID", Connection);
			cmd.Parameters.AddWithValue("@ID", ID);
			try { cmd.ExecuteNonQuery(); } catch { return false; }
			return true;
		}
		public override bool SpecPosDelBySpec(int SpecID) // удаление всех позиций одной спецификации
		{
			NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM SpecPos WHERE SpecID = @SpecID", Connection);
			cmd.Parameters.AddWithValue("@SpecID", SpecID);
			try { cmd.ExecuteNonQuery(); } catch { return false; }
			return true;
		}
		public override bool SpecPosDelAll() // удаление всех позиций всех спецификаций
		{
			NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM SpecPos", Connection);
			try { cmd.ExecuteNonQuery(); } catch { return false; }
			return true;
		}

		#endregion

		#region ${ИНВЕНТАРИЗАЦИИ}

		/// <summary>
		/// Loads every inventory with no filter, sorted by Data. State is unboxed from its stored
		/// int into enumState.
		/// </summary>
		public override bool InventoriesLoad(ClassList<ClassInventory> Inventories)
		{
			Inventories.Clear();
			if (Connection.State != ConnectionState.Open) return false;
			NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM Inventory ORDER BY Data", Connection);
			Adapter.SelectCommand = cmd;
			DataSet DS = new DataSet();
			Adapter.Fill(DS);
			foreach (DataRow row in DS.Tables[0].Rows)
			{
				ClassInventory loadItem = new ClassInventory();
				loadItem.SN = Inventories.Count + 1;
				loadItem.ID = (int)row["ID"];
				if (row.IsNull("Num") == false) loadItem.Num = (string)row["Num"];
				if (row.IsNull("Data") == false) loadItem.Data = (DateTime)row["Data"];
				if (row.IsNull("State") == false) loadItem.State = (ClassInventory.enumState)row["State"];
				if (row.IsNull("PersonID") == false) loadItem.Person.ID = (int)row["PersonID"];
				if (row.IsNull("StoreID") == false) loadItem.Store.ID = (int)row["StoreID"];
				if (row.IsNull("Note") == false) loadItem.Note = (string)row["Note"];
				Inventories.Add(loadItem);
			}
			return true;
		}
		public override int InventoryAdd(ClassInventory obj)
		{
			NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO Inventory (Num, Data, State, PersonID, StoreID, Note) VALUES (@Num, @Data, @State, @PersonID, @StoreID, @Note)", Connection);
			// The insert joins the shared Transaction, and LASTVAL runs on the same command and
			// therefore in the same transaction. Unlike the specification insert, the new ID is
			// returned but never stored in obj.ID, so the caller must assign it.
			cmd.Transaction = Transaction;
			cmd.Parameters.AddWithValue("@Num", obj.Num);
			// Data is passed as it stands, with no null-to-DBNull branch as in the specification
			// methods.
			cmd.Parameters.AddWithValue("@Data", obj.Data);
			cmd.Parameters.AddWithValue("@State", (int)obj.State);
			if (obj.Person.ID != 0) cmd.Parameters.AddWithValue("@PersonID", obj.Person.ID); else cmd.Parameters.AddWithValue("@PersonID", DBNull.Value);
			if (obj.Store.ID != 0) cmd.Parameters.AddWithValue("@StoreID", obj.Store.ID); else cmd.Parameters.AddWithValue("@StoreID", DBNull.Value);
			cmd.Parameters.AddWithValue("@Note", obj.Note);
			try { cmd.ExecuteNonQuery(); } catch { return 0; }
			cmd.CommandText = "SELECT LASTVAL()";
			object sqlResult = cmd.ExecuteScalar();
			if (sqlResult == DBNull.Value) return 0;
			return Convert.ToInt32(sqlResult);
		}
		public override bool InventoryEdit(ClassInventory obj)
		{
			// Unlike EsiInfoEdit, this rewrites every header column including State, with the same
			// 0-to-NULL rule for Person and Store.
			NpgsqlCommand cmd = new NpgsqlCommand("UPDATE Inventory SET Num = @Num, Data = @Data, State = @State, PersonID = @PersonID, StoreID = @StoreID, Note = @Note WHERE ID = @ID", Connection);
			cmd.Parameters.AddWithValue("@Num", obj.Num);
			cmd.Parameters.AddWithValue("@Data", obj.Data);
			cmd.Parameters.AddWithValue("@State", (int)obj.State);
			if (obj.Person.ID != 0) cmd.Parameters.AddWithValue("@PersonID", obj.Person.ID); else cmd.Parameters.AddWithValue("@PersonID", DBNull.Value);
			if (obj.Store.ID != 0) cmd.Parameters.AddWithValue("@StoreID", obj.Store.ID); else cmd.Parameters.AddWithValue("@StoreID", DBNull.Value);
			cmd.Parameters.AddWithValue("@Note", obj.Note);
			cmd.Parameters.AddWithValue("@ID", obj.ID);
			try { cmd.ExecuteNonQuery(); } catch { return false; }
			return true;
		}
		/// <summary>
		/// Only the header row is deleted; its positions are removed separately with
		/// InventoryPosDelByDoc.
		/// </summary>
		public override bool InventoryDel(int ID)
		{
			NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM Inventory WHERE ID = @ID", Connection);
			cmd.Parameters.AddWithValue("@ID", ID);
			try { cmd.ExecuteNonQuery(); } catch { return false; }
			return true;
		}
		public override bool InventoriesDel()
		{
			NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM Inventory", Connection);
			try { cmd.ExecuteNonQuery(); } catch { return false; }
			return true;
		}
		/// <summary>
		/// InventoryID 0 loads every position. The Qty column maps to QtyDoc, and both quantities
		/// are skipped when NULL, unlike Qty in SpecPosLoad.
		/// </summary>
		public override bool InventoryPosLoad(int InventoryID, ClassList<ClassInventoryPos> Positions)
		{
			Positions.Clear();
			if (Connection.State != ConnectionState.Open) return false;
			string querySel = "SELECT * FROM InventoryPos WHERE ID > 0";
			if (InventoryID != 0) querySel += " AND InventoryID = @InventoryID";
			NpgsqlCommand cmd = new NpgsqlCommand(querySel, Connection);
			if (InventoryID != 0) cmd.Parameters.AddWithValue("@InventoryID", InventoryID);
			Adapter.SelectCommand = cmd;
			DataSet DS = new DataSet();
			Adapter.Fill(DS);
			foreach (DataRow row in DS.Tables[0].Rows)
			{
				ClassInventoryPos loadItem = new ClassInventoryPos();
				loadItem.SN = Positions.Count + 1;
				loadItem.ID = (int)row["ID"];
				loadItem.Inventory.ID = (int)row["InventoryID"];
				if (row.IsNull("StoreID") == false) loadItem.Store.ID = (int)row["StoreID"];
				if (row.IsNull("CompID") == false) loadItem.Comp.ID = (int)row["CompID"];
				if (row.IsNull("ProductID") == false) loadItem.Product.ID = (int)row["ProductID"];
				if (row.IsNull("Qty") == false) loadItem.QtyDoc = Convert.ToDecimal(row["Qty"]);
				if (row.IsNull("QtyFact") == false) loadItem.QtyFact = Convert.ToDecimal(row["QtyFact"]);
				Positions.Add(loadItem);
			}
			return true;
		}
		public override int InventoryPosAdd(ClassInventoryPos obj)
		{
			// The Qty column holds QtyDoc, so the document quantity and QtyFact are stored side by
			// side in one row. Store, Comp and Product IDs of 0 become NULL.
			NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO InventoryPos (InventoryID, StoreID, CompID, ProductID, Qty, QtyFact) VALUES (@InventoryID, @StoreID, @CompID, @ProductID, @Qty, @QtyFact)", Connection);
			cmd.Parameters.AddWithValue("@InventoryID", obj.Inventory.ID);
			if (obj.Store.ID != 0) cmd.Parameters.AddWithValue("@StoreID", obj.Store.ID); else cmd.Parameters.AddWithValue("@StoreID", DBNull.Value);
			if (obj.Comp.ID != 0) cmd.Parameters.AddWithValue("@CompID", obj.Comp.ID); else cmd.Parameters.AddWithValue("@CompID", DBNull.Value);
			if (obj.Product.ID != 0) cmd.Parameters.AddWithValue("@ProductID", obj.Product.ID); else cmd.Parameters.AddWithValue("@ProductID", DBNull.Value);
			cmd.Parameters.AddWithValue("@Qty", obj.QtyDoc);
			cmd.Parameters.AddWithValue("@QtyFact", obj.QtyFact);
			try { cmd.ExecuteNonQuery(); } catch { return 0; }
			cmd.CommandText = "SELECT LASTVAL()";
			object sqlResult = cmd.ExecuteScalar();
			if (sqlResult == DBNull.Value) return 0;
			int result = Convert.ToInt32(sqlResult);
			if (result != 0) obj.ID = result;
			return result;
		}
		public override bool InventoryPosEdit(ClassInventoryPos obj)
		{
			// Only the two quantities are editable; the inventory, store, component and product
			// links stay as inserted.
			NpgsqlCommand cmd = new NpgsqlCommand("UPDATE InventoryPos SET Qty = @Qty, QtyFact = @QtyFact WHERE ID = @ID", Connection);
			cmd.Parameters.AddWithValue("@Qty", obj.QtyDoc);
			cmd.Parameters.AddWithValue("@QtyFact", obj.QtyFact);
			cmd.Parameters.AddWithValue("@ID", obj.ID);
			try { cmd.ExecuteNonQuery(); } catch { return false; }
			return true;
		}
		public override bool InventoryPosDel(int ID)
		{
			NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM InventoryPos WHERE ID = @ID", Connection);
			cmd.Parameters.AddWithValue("@ID", ID);
			try { cmd.ExecuteNonQuery(); } catch { return false; }
			return true;
		}
		public override bool InventoryPosDelByDoc(int InventoryID)
		{
			NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM InventoryPos WHERE InventoryID = @InventoryID", Connection);
			cmd.Parameters.AddWithValue("@InventoryID", InventoryID);
			try { cmd.ExecuteNonQuery(); } catch { return false; }
			return true;
		}
		public override bool InventoriesPosDel()
		{
			NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM InventoryPos", Connection);
			try { cmd.ExecuteNonQuery(); } catch { return false; }
			return true;
		}

		#endregion

		#region ${УВЕДОМЛЕНИЯ}

		public override bool NoticesLoad(ClassList<ClassNotice> Notices)
		{
			Notices.Clear();
			if (Connection.State != ConnectionState.Open) return false;
			// Sorting by Event orders the rows by the stored integer value of enumEvent, not by
			// name.
			NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM Notices ORDER BY Event", Connection);
			Adapter.SelectCommand = cmd;
			DataSet DS = new DataSet();
			Adapter.Fill(DS);
			foreach (DataRow row in DS.Tables[0].Rows)
			{
				ClassNotice loadItem = new ClassNotice();
				loadItem.SN = Notices.Count + 1;
				loadItem.ID = (int)row["ID"];
				// Event has no null check, so a NULL Event throws on unboxing.
				loadItem.Event = (ClassNotice.enumEvent)row["Event"];
				if (row.IsNull("Topic") == false) loadItem.Topic = (string)row["Topic"];
				if (row.IsNull("Body") == false) loadItem.Body = (string)row["Body"];
				if (row.IsNull("ToPersonID") == false) loadItem.ToPerson.ID = (int)row["ToPersonID"];
				if (row.IsNull("CcPersonID") == false) loadItem.CcPerson.ID = (int)row["CcPersonID"];
				if (row.IsNull("BccPersonID") == false) loadItem.BccPerson.ID = (int)row["BccPersonID"];
				if (row.IsNull("Path") == false) loadItem.Attachment = (string)row["Path"];
				// CcList and ToList hold JSON text, parsed by the object's own methods. When a
				// column is NULL, that list stays as a new ClassNotice has it.
				if (row.IsNull("CcList") == false) loadItem.GetListFromJsonCopy((string)row["CcList"]);
				if (row.IsNull("ToList") == false) loadItem.GetToListFromJson((string)row["ToList"]);
				Notices.Add(loadItem);
			}
			return true;
		}
		public override int NoticeAdd(ClassNotice obj)
		{
			// Path is double-quoted, so PostgreSQL matches that column name case-sensitively as
			// Path, while the unquoted names are folded to lower case.
			NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO Notices (Event, Topic, Body, ToPersonID, CcPersonID, BccPersonID, \"Path\", CcList, ToList) VALUES (@Event, @Topic, @Body, @ToPersonID, @CcPersonID, @BccPersonID, @Path, @CcList, @ToList)", Connection);
			cmd.Parameters.AddWithValue("@Event", (int)obj.Event);
			cmd.Parameters.AddWithValue("@Topic", obj.Topic);
			cmd.Parameters.AddWithValue("@Body", obj.Body);
			if (obj.ToPerson.ID != 0) cmd.Parameters.AddWithValue("@ToPersonID", obj.ToPerson.ID); else cmd.Parameters.AddWithValue("@ToPersonID", DBNull.Value);
			if (obj.CcPerson.ID != 0) cmd.Parameters.AddWithValue("@CcPersonID", obj.CcPerson.ID); else cmd.Parameters.AddWithValue("@CcPersonID", DBNull.Value);
			if (obj.BccPerson.ID != 0) cmd.Parameters.AddWithValue("@BccPersonID", obj.BccPerson.ID); else cmd.Parameters.AddWithValue("@BccPersonID", DBNull.Value);
			cmd.Parameters.AddWithValue("@Path", obj.Attachment);
			// Both lists are turned into JSON by the object itself, and the load path parses them
			// back. The text written here must stay in the format GetListFromJsonCopy and
			// GetToListFromJson read.
			cmd.Parameters.AddWithValue("@CcList", obj.GetJsonFromListCopy());
			cmd.Parameters.AddWithValue("@ToList", obj.GetJsonFromToList());
			try { cmd.ExecuteNonQuery(); } catch { return 0; }
			cmd.CommandText = "SELECT LASTVAL()";
			object sqlResult = cmd.ExecuteScalar();
			if (sqlResult == DBNull.Value) return 0;
			// As in InventoryAdd, the new ID is returned without being stored in obj.ID.
			return Convert.ToInt32(sqlResult);
		}
		public override bool NoticeEdit(ClassNotice obj)
		{
			// Every column is rewritten, including both JSON lists, so a list emptied on the
			// object is saved as its empty JSON form.
			NpgsqlCommand cmd = new NpgsqlCommand("UPDATE Notices SET Event = @Event, Topic = @Topic, Body = @Body, ToPersonID = @ToPersonID, CcPersonID = @CcPersonID, BccPersonID = @BccPersonID, \"Path\" = @Path, CcList = @CcList, ToList = @ToList WHERE ID = @ID", Connection);
			cmd.Parameters.AddWithValue("@Event", (int)obj.Event);
			cmd.Parameters.AddWithValue("@Topic", obj.Topic);
			cmd.Parameters.AddWithValue("@Body", obj.Body);
			if (obj.ToPerson.ID != 0) cmd.Parameters.AddWithValue("@ToPersonID", obj.ToPerson.ID); else cmd.Parameters.AddWithValue("@ToPersonID", DBNull.Value);
			if (obj.CcPerson.ID != 0) cmd.Parameters.AddWithValue("@CcPersonID", obj.CcPerson.ID); else cmd.Parameters.AddWithValue("@CcPersonID", DBNull.Value);
			if (obj.BccPerson.ID != 0) cmd.Parameters.AddWithValue("@BccPersonID", obj.BccPerson.ID); else cmd.Parameters.AddWithValue("@BccPersonID", DBNull.Value);
			cmd.Parameters.AddWithValue("@Path", obj.Attachment);
			cmd.Parameters.AddWithValue("@CcList", obj.GetJsonFromListCopy());
			cmd.Parameters.AddWithValue("@ToList", obj.GetJsonFromToList());
			cmd.Parameters.AddWithValue("@ID", obj.ID);
			try { cmd.ExecuteNonQuery(); } catch { return false; }
			return true;
		}
		public override bool NoticeDel(int ID)
		{
			NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM Notices WHERE ID = @ID", Connection);
			cmd.Parameters.AddWithValue("@ID", ID);
			try { cmd.ExecuteNonQuery(); } catch { return false; }
			return true;
		}
		public override bool NoticesDel()
		{
			NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM Notices", Connection);
			try { cmd.ExecuteNonQuery(); } catch { return false; }
			return true;
		}

		#endregion

		#region ${БАНКОВСКИЕ СЧЕТА}

		/// <summary>
		/// OrgID 0 loads all accounts, sorted by Name. With no "ID &gt; 0" base condition, the
		/// optional filter supplies the WHERE clause itself.
		/// </summary>
		public override bool AccountsLoad(int OrgID, ClassList<ClassAccount> Accounts)
		{
			Accounts.Clear();
			if (Connection.State != ConnectionState.Open) return false;
			string querySel = "SELECT * FROM Accounts";
			if (OrgID != 0) querySel += " WHERE OrgID = @OrgID";
			querySel += " ORDER BY Name";
			NpgsqlCommand cmd = new NpgsqlCommand(querySel, Connection);
			if (OrgID != 0) cmd.Parameters.AddWithValue("@OrgID", OrgID);
			Adapter.SelectCommand = cmd;
			DataSet DS = new DataSet();
			Adapter.Fill(DS);
			foreach (DataRow row in DS.Tables[0].Rows)
			{
				ClassAccount loadItem = new ClassAccount();
				loadItem.SN = Accounts.Count + 1;
				loadItem.ID = (int)row["ID"];
				// Every column except ID is checked for NULL, so only ID must be present and
				// stored as Int32.
				if (row.IsNull("OrgID") == false) loadItem.Org.ID = (int)row["OrgID"];
				if (row.IsNull("Name") == false) loadItem.Name = (string)row["Name"];
				if (row.IsNull("INN") == false) loadItem.INN = (string)row["INN"];
				if (row.IsNull("KPP") == false) loadItem.KPP = (string)row["KPP"];
				if (row.IsNull("BIC") == false) loadItem.BIC = (string)row["BIC"];
				if (row.IsNull("Bank") == false) loadItem.Bank = (string)row["Bank"];
				if (row.IsNull("CorrAcc") == false) loadItem.CorrAcc = (string)row["CorrAcc"];
				if (row.IsNull("Account") == false) loadItem.Account = (string)row["Account"];
				if (row.IsNull("Note") == false) loadItem.Note = (string)row["Note"];
				Accounts.Add(loadItem);
			}
			return true;
		}

		#endregion
	}
}

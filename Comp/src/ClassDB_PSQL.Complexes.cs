/*
 * Provides PostgreSQL data access through Npgsql for kits and their composition rows, alternative
 * components, supplier orders and order-position counts, all on the shared Connection. Each write
 * method builds a parameterized command, stores a zero ID for an optional link as NULL, runs the
 * command and turns any exception into false or 0. Each loader clears the caller's list, checks
 * that the connection is open, fills a DataSet through the shared Adapter and copies the rows into
 * new objects numbered 1..n. The shared Transaction field ties KitDel to ComplexsDel: KitDel opens
 * it and ComplexsDel enlists its delete in it, and OrderAdd also attaches its insert to whatever
 * Transaction currently holds.
 */
using Npgsql;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Comp
{
    public partial class ClassDB_PSQL: ClassDB
	{
		//////////////////////////////////////////////////////////////////////////
		//
		//                              Сборки
		//
		//////////////////////////////////////////////////////////////////////////

		// Изменить сборку
		public override bool KitEdit(ClassKit obj)
		{
			// Overwrites every column of the Kit row whose ID is obj.ID. A zero ID for the
			// customer, customer order, store, person, executor or parent order is written as
			// NULL, and an unset plan or fact date is written as NULL. Any exception gives false.
			// The affected-row count is not read, so an ID that matches no row still gives true.
			NpgsqlCommand Command = new NpgsqlCommand("UPDATE Kit SET Name = @Name, Data = @Data, ClientID = @ClientID, Description = @Description, State = @State, ClientOrderID = @ClientOrderID, DataPlan = @DataPlan, DataFact = @DataFact, Purpose = @Purpose, StoreID = @StoreID, PersonID = @PersonID, ExecPersonID = @ExecPersonID, ParentOrderID = @ParentOrderID WHERE ID = @ID", Connection);
			Command.Parameters.AddWithValue("@Name", obj.Name);
			Command.Parameters.AddWithValue("@Data", obj.Data);
			if (obj.Customer.ID != 0) Command.Parameters.AddWithValue("@ClientID", obj.Customer.ID); else Command.Parameters.AddWithValue("@ClientID", DBNull.Value);
			Command.Parameters.AddWithValue("@Description", obj.Description);
			// State and Purpose are stored as their integer values; Purpose is handled the same
			// way further down.
			Command.Parameters.AddWithValue("@State", (int)obj.State);
			if (obj.CustomerOrder.ID != 0) Command.Parameters.AddWithValue("@ClientOrderID", obj.CustomerOrder.ID); else Command.Parameters.AddWithValue("@ClientOrderID", DBNull.Value);
			if (obj.DataPlan != null) Command.Parameters.AddWithValue("@DataPlan", obj.DataPlan.Value);
			else Command.Parameters.AddWithValue("@DataPlan", DBNull.Value);
			if (obj.DataFact != null) Command.Parameters.AddWithValue("@DataFact", obj.DataFact.Value);
			else Command.Parameters.AddWithValue("@DataFact", DBNull.Value);
			Command.Parameters.AddWithValue("@Purpose", (int)obj.Purpose);
			if (obj.Store.ID != 0) Command.Parameters.AddWithValue("@StoreID", obj.Store.ID); else Command.Parameters.AddWithValue("@StoreID", DBNull.Value);
			if (obj.Person.ID != 0) Command.Parameters.AddWithValue("@PersonID", obj.Person.ID); else Command.Parameters.AddWithValue("@PersonID", DBNull.Value);
			if (obj.ExecPerson.ID != 0) Command.Parameters.AddWithValue("@ExecPersonID", obj.ExecPerson.ID); else Command.Parameters.AddWithValue("@ExecPersonID", DBNull.Value);
			// ParentOrder is the only link checked for null here. Customer, CustomerOrder, Store,
			// Person and ExecPerson are dereferenced directly, so they must be non-null objects;
			// an ID of 0 is what marks them as absent.
			if (obj.ParentOrder != null && obj.ParentOrder.ID != 0) Command.Parameters.AddWithValue("@ParentOrderID", obj.ParentOrder.ID); else Command.Parameters.AddWithValue("@ParentOrderID", DBNull.Value);
			Command.Parameters.AddWithValue("@ID", obj.ID);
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

		// Удалить сборку по ID
		public override bool KitDel(ClassKit obj)
		{
			// The transaction is kept in the shared field so that ComplexsDel can attach its
			// delete to it. Composition rows are removed first, then the kit row, and the two
			// commit or roll back together. Example: if kit 7 has three composition rows and the
			// kit delete fails, the rollback restores all three.
			Transaction = Connection.BeginTransaction();

			if (!ComplexsDel(obj.ID))
			{
				Transaction.Rollback();
				return false;
			}

			NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM Kit WHERE ID = @ID", Connection);
			Command.Parameters.AddWithValue("@ID", obj.ID);
			Command.Transaction = Transaction;
			try
			{
				Command.ExecuteNonQuery();
			}
			catch
			{
				Transaction.Rollback();
				return false;
			}
			Transaction.Commit();
			// The cached _Kits list changes only after the commit, so a failed delete leaves the
			// in-memory list as it was.
			_Kits.Remove(obj);
			return true;
		}

		// Загрузить таблицу состава сборки
		public override bool ComplexLoad(int KitID, BindingList<ClassComplex> Complex)
		{
			// Очистить список
			Complex.Clear();

			// Проверить соединение
			if (Connection.State != ConnectionState.Open)
				return false;

			// Сделать выборку
			String cmd = "SELECT Kits.*, Product.Name, Product.Description, Product.NeedSN FROM Kits LEFT JOIN Product ON (Kits.Product = Product.ID) WHERE Kits.ID > 0";
			// A KitID of 0 means no filter, and every composition row of every kit is returned.
			// The always-true "Kits.ID > 0" lets the optional filter be appended with AND.
			if (KitID != 0)
				cmd += " AND Kit = @KitID";
			cmd += " ORDER BY Product.Name";
			NpgsqlCommand Command = new NpgsqlCommand(cmd, Connection);
			if (KitID != 0)
				Command.Parameters.AddWithValue("@KitID", KitID);
			Adapter.SelectCommand = Command;
			DataSet ds = new DataSet();
			Adapter.Fill(ds);

			// Перебрать
			int SN = 0;
			foreach (DataRow Row in ds.Tables[0].Rows)
			{
				// SN is a 1-based display position that follows the ORDER BY Product.Name order;
				// it is not the database ID.
				SN++;

				// Прочитать значения
				ClassComplex obj = new ClassComplex();
				obj.SN = SN;
				obj.ID = (int)Row["ID"];
				obj.KitID = (int)Row["Kit"];
				obj.Product.ID = (int)Row["Product"];
				// The product name is read without a null check, so every composition row must
				// point to an existing product. A NULL from the LEFT JOIN would make this cast
				// throw.
				obj.Product.Name = (string)Row["Name"];
				if (!Row.IsNull("Description")) obj.Product.Description = (string)Row["Description"];
				if (!Row.IsNull("NeedSN")) obj.Product.NeedSN = (int)Row["NeedSN"];
				obj.Num = (int)Row["Num"];
				// When SpecID is NULL, ESI.ID keeps its default. ComplexAdd and ComplexEdit write
				// an ESI ID of 0 back as NULL, so a load followed by a save keeps the value
				// unchanged.
				if (!Row.IsNull("SpecID")) obj.ESI.ID = (int)Row["SpecID"];

				// Добавить в список
				Complex.Add(obj);
			}

			return true;
		}

		// Добавить запись в состав сборки
		public override bool ComplexAdd(ClassComplex obj)
		{
			// Inserts one composition row and does not return its new ID. ComplexFind can recover
			// the ID by kit and product.
			NpgsqlCommand Command = new NpgsqlCommand("INSERT INTO Kits (Kit, Product, Num, SpecID) VALUES (@Kit, @Product, @Num, @SpecID)", Connection);
			Command.Parameters.AddWithValue("@Kit", obj.KitID);
			Command.Parameters.AddWithValue("@Product", obj.Product.ID);
			Command.Parameters.AddWithValue("@Num", obj.Num);
			if (obj.ESI.ID != 0) Command.Parameters.AddWithValue("@SpecID", obj.ESI.ID); else Command.Parameters.AddWithValue("@SpecID", DBNull.Value);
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

		// Изменить запись в составе сборки по ID
		public override bool ComplexEdit(ClassComplex obj)
		{
			// Only the quantity and the specification link change; the kit and product of the row
			// stay fixed.
			NpgsqlCommand Command = new NpgsqlCommand("UPDATE Kits SET Num = @Num, SpecID = @SpecID WHERE ID = @ID", Connection);
			Command.Parameters.AddWithValue("@Num", obj.Num);
			if (obj.ESI.ID != 0) Command.Parameters.AddWithValue("@SpecID", obj.ESI.ID); else Command.Parameters.AddWithValue("@SpecID", DBNull.Value);
			Command.Parameters.AddWithValue("@ID", obj.ID);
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

		// Изменить количество записи в составе сборки по ID
		public override bool ComplexEditPlus(ClassComplex obj)
		{
			// Adds obj.Num to the stored quantity instead of replacing it. Example: stored 5 and
			// obj.Num 3 give 8, and a negative Num lowers the quantity. A row ID from ComplexFind
			// can be passed here to add to an existing line instead of inserting a second row for
			// the same product.
			NpgsqlCommand Command = new NpgsqlCommand("UPDATE Kits SET Num = Num + @Num WHERE ID = @ID", Connection);
			Command.Parameters.AddWithValue("@Num", obj.Num);
			Command.Parameters.AddWithValue("@ID", obj.ID);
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

		// Удалить состав сборки полностью
		public override bool ComplexsDel(int KitID)
		{
			NpgsqlCommand Command;
			Command = new NpgsqlCommand("DELETE FROM Kits WHERE Kit = @KitID", Connection);
			Command.Parameters.AddWithValue("@KitID", KitID);
			// Enlists in the shared Transaction. When KitDel calls this, the delete joins its
			// transaction, and a false result here makes KitDel roll back.
			Command.Transaction = Transaction;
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

		// Удалить запись в составе сборки по ID
		public override bool ComplexDel(int ID)
		{
			// Removes a single composition row by its own ID, whereas ComplexsDel removes every
			// row of one kit.
			NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM Kits WHERE ID = @ID", Connection);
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

		// Удалить все записи в составах сборок
		public override bool ComplexDelAll()
		{
			// Empties the composition table for all kits; the Kit rows themselves are not touched.
			NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM Kits", Connection);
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

		// Поиск записи в составе сборки
		public override int ComplexFind(int OrderID, int ProductID)
		{
			// Сделать выборку
			NpgsqlCommand Command = new NpgsqlCommand("SELECT ID FROM Kits WHERE Kit = @OrderID AND Product = @ProductID", Connection);
			// The OrderID argument is compared with the Kit column, so it takes a kit ID.
			Command.Parameters.AddWithValue("@OrderID", OrderID);
			Command.Parameters.AddWithValue("@ProductID", ProductID);
			Adapter.SelectCommand = Command;
			DataSet ds = new DataSet();
			Adapter.Fill(ds);

			// Проверить результат
			if (ds.Tables[0].Rows.Count == 0)
				return 0;

			// Вернуть ID
			return (int)ds.Tables[0].Rows[0]["ID"];
		}

		// Загрузить таблицу альтернативных компонентов
		public override bool AltCompsLoad(int BaseCompID, int ProductID, int PosID, ClassList<ClassAlt> Alts)
		{
			// Очистить список
			Alts.Clear();

			// Проверить соединение
			if (Connection.State != ConnectionState.Open)
				return false;

			// Сделать выборку
			String cmd = "SELECT a.*, C1.Name AS base_name, C2.Name AS alt_name, C2.Code AS alt_code, C2.PartNumber AS alt_pn, C2.Description AS alt_desc, " +
				"p.ID AS pid, p.Name AS pname, bom.Position AS b_pos FROM AltComps AS a " +
				"LEFT JOIN Component AS C1 ON a.BaseComp = C1.ID " +
				"LEFT JOIN Component AS C2 ON a.AltComp = C2.ID " +
				"LEFT JOIN Product AS p ON a.Product = p.ID " +
				"LEFT JOIN Complect AS bom ON a.PosID = bom.ID " +
				"WHERE a.ID > 0";
			// Each nonzero argument narrows the result. The product and position filters also keep
			// rows where that column is NULL, that is, alternatives that apply to any product or
			// position. Example: ProductID 12 returns rows for product 12 plus rows with no
			// product.
			if (BaseCompID != 0)
				cmd += " AND BaseComp = @BaseCompID";
			if (ProductID != 0)
				cmd += " AND (a.Product = @ProductID OR a.Product IS NULL)";
			if (PosID != 0)
				cmd += " AND (a.PosID = @PosID OR a.PosID IS NULL)";
			// Groups the alternatives by base component name, with lower Priority values first
			// within each group and ties broken by alternative name.
			cmd += " ORDER BY C1.Name, Priority, C2.Name";
			NpgsqlCommand Command = new NpgsqlCommand(cmd, Connection);
			if (BaseCompID != 0)
				Command.Parameters.AddWithValue("@BaseCompID", BaseCompID);
			if (ProductID != 0)
				Command.Parameters.AddWithValue("@ProductID", ProductID);
			if (PosID != 0)
				Command.Parameters.AddWithValue("@PosID", PosID);
			Adapter.SelectCommand = Command;
			DataSet ds = new DataSet();
			try
			{
				// Here a query error is logged and false is returned. Alts has already been
				// cleared, so the caller gets an empty list.
				Adapter.Fill(ds);
			}
			catch (Exception ex)
			{ 
				ClassLog.WriteEx(ex.Message);
				return false;
			}

			// Перебрать
			foreach (DataRow Row in ds.Tables[0].Rows)
			{
				// Прочитать значения
				ClassAlt obj = new ClassAlt();
				// Alts was cleared above, so Count + 1 numbers the rows 1..n in query order.
				obj.SN = Alts.Count + 1;
				obj.ID = (int)Row["ID"];
				if (!Row.IsNull("BaseComp")) obj.BaseComp.ID = (int)Row["BaseComp"];
				if (!Row.IsNull("base_name")) obj.BaseComp.Name = (string)Row["base_name"];
				if (!Row.IsNull("AltComp")) obj.AltComp.ID = (int)Row["AltComp"];
				if (!Row.IsNull("alt_name")) obj.AltComp.Name = (string)Row["alt_name"];
				if (!Row.IsNull("alt_code")) obj.AltComp.Code = (string)Row["alt_code"];
				if (!Row.IsNull("alt_pn")) obj.AltComp.PartNumber = (string)Row["alt_pn"];
				if (!Row.IsNull("alt_desc")) obj.AltComp.Description = (string)Row["alt_desc"];
				// The product and position names are only copied when the join actually found the
				// referenced row.
				if (!Row.IsNull("pid"))
				{
					obj.Product.ID = (int)Row["pid"];
					if (!Row.IsNull("pname")) obj.Product.Name = (string)Row["pname"];
				}
				if (!Row.IsNull("PosID"))
				{
					obj.PosBOM.ID = (int)Row["PosID"];
					if (!Row.IsNull("b_pos")) obj.PosBOM.Position = (string)Row["b_pos"];
				}
				// Convert.ToBoolean accepts either a boolean or a numeric column, and a non-zero
				// number counts as true.
				if (!Row.IsNull("AllQty")) obj.AllQty = Convert.ToBoolean(Row["AllQty"]);
				if (!Row.IsNull("Priority")) obj.Priority = (int)Row["Priority"];
				if (!Row.IsNull("Inverse")) obj.Inverse = Convert.ToBoolean(Row["Inverse"]);

				// Добавить в список
				Alts.Add(obj);
			}

			return true;
		}

		// Добавить альтернативный компонент
		public override bool AltCompAdd(ClassAlt obj)
		{
			NpgsqlCommand Command = new NpgsqlCommand("INSERT INTO AltComps (BaseComp, AltComp, Product, PosID, AllQty, Priority, Inverse) VALUES (@BaseComp, @AltComp, @Product, @PosID, @AllQty, @Priority, @Inverse)", Connection);
			Command.Parameters.AddWithValue("@BaseComp", obj.BaseComp.ID);
			Command.Parameters.AddWithValue("@AltComp", obj.AltComp.ID);
			// A zero product or position is stored as NULL, which makes the alternative general;
			// AltCompsLoad then matches it through its IS NULL branches for any product or
			// position.
			if (obj.Product.ID != 0) Command.Parameters.AddWithValue("@Product", obj.Product.ID);
			else Command.Parameters.AddWithValue("@Product", DBNull.Value);
			if (obj.PosBOM.ID != 0) Command.Parameters.AddWithValue("@PosID", obj.PosBOM.ID);
			else Command.Parameters.AddWithValue("@PosID", DBNull.Value);
			Command.Parameters.AddWithValue("@AllQty", obj.AllQty);
			Command.Parameters.AddWithValue("@Priority", obj.Priority);
			Command.Parameters.AddWithValue("@Inverse", obj.Inverse);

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

		// Изменить альтернативный компонент
		public override bool AltCompEdit(ClassAlt obj)
		{
			// Rewrites every column of the AltComps row with ID obj.ID, using the same NULL
			// mapping as AltCompAdd.
			NpgsqlCommand Command = new NpgsqlCommand("UPDATE AltComps SET BaseComp = @BaseComp, AltComp = @AltComp, Product = @Product, PosID = @PosID, AllQty = @AllQty, Priority = @Priority, Inverse = @Inverse WHERE ID = @ID", Connection);
			Command.Parameters.AddWithValue("@BaseComp", obj.BaseComp.ID);
			Command.Parameters.AddWithValue("@AltComp", obj.AltComp.ID);
			if (obj.Product.ID != 0) Command.Parameters.AddWithValue("@Product", obj.Product.ID);
			else Command.Parameters.AddWithValue("@Product", DBNull.Value);
			if (obj.PosBOM.ID != 0) Command.Parameters.AddWithValue("@PosID", obj.PosBOM.ID);
			else Command.Parameters.AddWithValue("@PosID", DBNull.Value);
			Command.Parameters.AddWithValue("@AllQty", obj.AllQty);
			Command.Parameters.AddWithValue("@Priority", obj.Priority);
			Command.Parameters.AddWithValue("@Inverse", obj.Inverse);
			Command.Parameters.AddWithValue("@ID", obj.ID);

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

		// Удалить альтернативный компонент
		public override bool AltCompDel(int ID)
		{
			NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM AltComps WHERE ID = @ID", Connection);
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

		// Удалить альтернативные компоненты по компоненту
		public override bool AltCompDelByComp(int CompID)
		{
			// Removes every pair in which the component is either the base or the alternative, so
			// afterwards no alternative row refers to it.
			NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM AltComps WHERE BaseComp = @CompID OR AltComp = @CompID", Connection);
			Command.Parameters.AddWithValue("@CompID", CompID);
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

		// Удалить все записи альтернативных компонентов
		public override bool AltCompsDel()
		{
			// Empties the alternative-components table completely.
			NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM AltComps", Connection);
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

		//////////////////////////////////////////////////////////////////////////
		//
		//                              Заказы
		//
		//////////////////////////////////////////////////////////////////////////

		// Таблица заказов (кол-во)
		public override int OrdersCount(int State = 0)
		{
			// Сделать выборку
			String cmd = "SELECT COUNT(ID) FROM Orders";
			// A State of 0 or below counts all orders.
			if (State > 0)
				cmd += " WHERE State = @State";
			NpgsqlCommand Command = new NpgsqlCommand(cmd, Connection);
			if (State > 0)
				Command.Parameters.AddWithValue("@State", State);

			// Вернуть результат
			Object result = Command.ExecuteScalar();
			if (result == DBNull.Value)
				return 0;
			// PostgreSQL returns COUNT as a 64-bit value, so the result is converted rather than
			// cast to int.
			return Convert.ToInt32(result);
		}

		// Загрузить все заказы
		public override bool OrdersLoad(ClassFilterRec Filter, ClassList<ClassOrder> Orders)
		{
			// Очистить список
			Orders.Clear();

			// Проверить соединение
			if (Connection.State != ConnectionState.Open)
				return false;

			// Сделать выборку
			String cmd = "SELECT o.ID, o.Data AS o_data, o.Num, o.Provider, o.State, o.Note, o.DataD, o.InvoiceNum, o.InvoicePath, o.CurrID, o.Tax, o.BatchID, o.ContractID, " +
				"p.Name AS p_name, c.Symbol AS c_sym, b.Num AS b_num, " +
				"(SELECT SUM(Qty * Price) FROM OrderPos WHERE OrderPos.OrderID = o.ID) AS Total, " +
				"(SELECT COUNT(ID) FROM Doc WHERE Doc.OrderID = o.ID) AS InvoicesQty, " +
				"(SELECT SUM(Amount) FROM PayOrder WHERE PayOrder.OrderID = o.ID) AS AmountPay, " +
				"(SELECT SUM(Qty) FROM OrderPos WHERE OrderPos.OrderID = o.ID) AS OrderedQty, " +
				"(SELECT SUM(Num) FROM Rec, Doc WHERE Doc.OrderID = o.ID AND Rec.Doc = Doc.ID) AS ReceivedQty " +
				"FROM Orders AS o " +
				"LEFT JOIN Providers AS p ON (o.Provider = p.ID) " +
				"LEFT JOIN OrderPos ON (o.ID = OrderPos.OrderID) " +
				"LEFT JOIN Curr AS c ON (o.CurrID = c.ID) " +
				"LEFT JOIN Batch AS b ON (o.BatchID = b.ID) " +
				"LEFT JOIN LinkOrder ON (o.ID = LinkOrder.SuppOrderID)";
			cmd += " WHERE o.ID > 0";
			// The customer-order filter works through the LEFT JOIN to LinkOrder and keeps
			// supplier orders linked to that customer order. Filters with an ID or state of 0 are
			// skipped.
			if (Filter.Provider.ID > 0)
				cmd += " AND o.Provider = @ProviderID";
			if (Filter.CustomerOrder.ID > 0)
				cmd += " AND LinkOrder.CustOrderID = @CustOrderID";
			if (Filter.State > 0)
				cmd += " AND o.State = @State";
			// Every selected column must be listed here because the joins can return several
			// rows per order. Each order comes back as one row, newest date first.
			cmd += " GROUP BY o.ID, o.Data, o.Num, o.Provider, o.State, o.Note, o.DataD, o.InvoiceNum, o.InvoicePath, o.CurrID, o.Tax, o.BatchID, o.ContractID, p.Name, c.Symbol, b.Num ORDER BY o.Data DESC";
			NpgsqlCommand Command = new NpgsqlCommand(cmd, Connection);
			if (Filter.Provider.ID > 0)
				Command.Parameters.AddWithValue("@ProviderID", Filter.Provider.ID);
			if (Filter.CustomerOrder.ID > 0)
				Command.Parameters.AddWithValue("@CustOrderID", Filter.CustomerOrder.ID);
			if (Filter.State > 0)
				Command.Parameters.AddWithValue("@State", Filter.State);
			Adapter.SelectCommand = Command;
			DataSet ds = new DataSet();
			// Each subquery is correlated on o.ID, so the totals are computed per order and are
			// not multiplied by the rows the joins add.
			Adapter.Fill(ds);

			// Перебрать
			foreach (DataRow Row in ds.Tables[0].Rows)
			{
				// Прочитать значения
				ClassOrder obj = new ClassOrder();
				obj.SN = Orders.Count + 1;
				obj.ID = (int)Row["ID"];
				obj.Data = (DateTime)Row["o_data"];
				obj.Num = (String)Row["Num"];
				obj.Provider.ID = (int)Row["Provider"];
				// Data, Num, Provider, p_name and State are cast without null checks. An order
				// therefore needs a date, a number, a state and an existing provider, or this loop
				// throws.
				obj.Provider.Name = (String)Row["p_name"];
				obj.State = (int)Row["State"];
				if (!Row.IsNull("Note")) obj.Note = (String)Row["Note"];
				if (!Row.IsNull("DataD")) obj.DataD = (DateTime)Row["DataD"];
				if (!Row.IsNull("InvoiceNum")) obj.InvoiceNum = (String)Row["InvoiceNum"];
				if (!Row.IsNull("InvoicePath")) obj.InvoiceFile = (string)Row["InvoicePath"];
				if (!Row.IsNull("CurrID")) obj.Curr.ID = (int)Row["CurrID"];
				if (!Row.IsNull("c_sym")) obj.Curr.Symbol = (String)Row["c_sym"];
				// Total is the sum of Qty × Price over the order's positions. Example: positions 2
				// × 10.00 and 3 × 5.00 give 35.00. An order with no positions gets NULL here and
				// keeps its default Total.
				if (!Row.IsNull("Total")) obj.Total = Convert.ToDecimal(Row["Total"]);
				if (!Row.IsNull("InvoicesQty")) obj.InvoicesQty = Convert.ToInt32(Row["InvoicesQty"]);
				if (!Row.IsNull("AmountPay")) obj.AmountPay = Convert.ToDecimal(Row["AmountPay"]);
				if (!Row.IsNull("OrderedQty")) obj.OrderedQty = Convert.ToDecimal(Row["OrderedQty"]);
				// ReceivedQty sums Num over the Rec rows of every Doc tied to the order, and
				// OrderedQty sums the ordered position quantities, so the two can be compared.
				if (!Row.IsNull("ReceivedQty")) obj.ReceivedQty = Convert.ToDecimal(Row["ReceivedQty"]);
				if (!Row.IsNull("Tax")) obj.Tax = Convert.ToInt32(Row["Tax"]);
				if (!Row.IsNull("BatchID")) obj.Batch.ID = (int)Row["BatchID"];
				if (!Row.IsNull("b_num")) obj.Batch.Num = (String)Row["b_num"];
				if (!Row.IsNull("ContractID")) obj.Contract.ID = (int)Row["ContractID"];

				// Добавить в список
				Orders.Add(obj);
			}

			return true;
		}

		// Добавить заказ
		public override int OrderAdd(ClassOrder obj)
		{
			NpgsqlCommand Command = new NpgsqlCommand("INSERT INTO Orders (Data, Num, Provider, State, Note, DataD, InvoiceNum, InvoicePath, CurrID, Tax, BatchID, ContractID) VALUES (@Data, @Num, @Provider, @State, @Note, @DataD, @InvoiceNum, @InvoicePath, @CurrID, @Tax, @BatchID, @ContractID)", Connection);
			// Attaching the shared Transaction lets a caller that has opened one include this
			// insert in it.
			Command.Transaction = Transaction;
			Command.Parameters.AddWithValue("@Data", obj.Data);
			Command.Parameters.AddWithValue("@Num", obj.Num);
			Command.Parameters.AddWithValue("@Provider", obj.Provider.ID);
			Command.Parameters.AddWithValue("@State", obj.State);
			Command.Parameters.AddWithValue("@Note", obj.Note);
			Command.Parameters.AddWithValue("@DataD", obj.DataD);
			Command.Parameters.AddWithValue("@InvoiceNum", obj.InvoiceNum);
			Command.Parameters.AddWithValue("@InvoicePath", obj.InvoiceFile);
			if (obj.Curr.ID != 0) Command.Parameters.AddWithValue("@CurrID", obj.Curr.ID); else Command.Parameters.AddWithValue("@CurrID", DBNull.Value);
			Command.Parameters.AddWithValue("@Tax", obj.Tax);
			if (obj.Batch.ID != 0) Command.Parameters.AddWithValue("@BatchID", obj.Batch.ID); else Command.Parameters.AddWithValue("@BatchID", DBNull.Value);
			if (obj.Contract.ID != 0) Command.Parameters.AddWithValue("@ContractID", obj.Contract.ID); else Command.Parameters.AddWithValue("@ContractID", DBNull.Value);

			try
			{
				Command.ExecuteNonQuery();
			}
			catch
			{
				// 0 is the "not created" result, both here and when the ID lookup below returns
				// nothing.
				return 0;
			}

			// Вернуть ID
			Command.CommandText = "SELECT LASTVAL()";
			Object result = Command.ExecuteScalar();
			if (result == DBNull.Value)
				return 0;
			return Convert.ToInt32(result);
		}

		// Изменить заказ
		public override bool OrderEdit(ClassOrder obj)
		{
			// Rewrites every column of the order with ID obj.ID, using the same zero-to-NULL
			// mapping for currency, batch and contract as OrderAdd.
			NpgsqlCommand Command = new NpgsqlCommand("UPDATE Orders SET Data = @Data, Num = @Num, Provider = @Provider, State = @State, Note = @Note, DataD = @DataD, InvoiceNum = @InvoiceNum, InvoicePath = @InvoicePath, CurrID = @CurrID, Tax = @Tax, BatchID = @BatchID, ContractID = @ContractID WHERE ID = @ID", Connection);
			Command.Parameters.AddWithValue("@Data", obj.Data);
			Command.Parameters.AddWithValue("@Num", obj.Num);
			Command.Parameters.AddWithValue("@Provider", obj.Provider.ID);
			Command.Parameters.AddWithValue("@State", obj.State);
			Command.Parameters.AddWithValue("@Note", obj.Note);
			Command.Parameters.AddWithValue("@DataD", obj.DataD);
			Command.Parameters.AddWithValue("@InvoiceNum", obj.InvoiceNum);
			Command.Parameters.AddWithValue("@InvoicePath", obj.InvoiceFile);
			if (obj.Curr.ID != 0) Command.Parameters.AddWithValue("@CurrID", obj.Curr.ID); else Command.Parameters.AddWithValue("@CurrID", DBNull.Value);
			Command.Parameters.AddWithValue("@Tax", obj.Tax);
			if (obj.Batch.ID != 0) Command.Parameters.AddWithValue("@BatchID", obj.Batch.ID); else Command.Parameters.AddWithValue("@BatchID", DBNull.Value);
			if (obj.Contract.ID != 0) Command.Parameters.AddWithValue("@ContractID", obj.Contract.ID); else Command.Parameters.AddWithValue("@ContractID", DBNull.Value);
			Command.Parameters.AddWithValue("@ID", obj.ID);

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

		// Изменить состояние заказа
		public override bool OrderEditState(int ID, int State)
		{
			// Changes only the state column and leaves the rest of the order unchanged.
			NpgsqlCommand Command = new NpgsqlCommand("UPDATE Orders SET State = @State WHERE ID = @ID", Connection);
			Command.Parameters.AddWithValue("@State", State);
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

		// Удалить заказ
		public override bool OrderDel(int ID)
		{
			// Deletes only the Orders row; this method issues no command against positions, links
			// or documents.
			NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM Orders WHERE ID = @ID", Connection);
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

		// Удалить все заказы
		public override bool OrdersDel()
		{
			// Удалить записи таблицы
			NpgsqlCommand Command = new NpgsqlCommand("DELETE FROM Orders", Connection);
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

		//////////////////////////////////////////////////////////////////////////
		//
		//                    Позиции заказа
		//
		//////////////////////////////////////////////////////////////////////////

		// Таблица позиций заказов (кол-во)
		public override int OrderPosCount(int State = 0)
		{
			// Сделать выборку
			String cmd = "SELECT COUNT(OrderPos.ID) FROM OrderPos LEFT JOIN Orders ON (OrderPos.OrderID = Orders.ID)";
			// Positions are joined to their order so that the State filter refers to the order's
			// state. A State of 0 or below counts every position.
			if (State > 0)
				cmd += " WHERE State = @State";
			NpgsqlCommand Command = new NpgsqlCommand(cmd, Connection);
			if (State > 0)
				Command.Parameters.AddWithValue("@State", State);

			// Вернуть результат
			Object result = Command.ExecuteScalar();
			if (result == DBNull.Value)
				return 0;
			return Convert.ToInt32(result);
		}
	}
}

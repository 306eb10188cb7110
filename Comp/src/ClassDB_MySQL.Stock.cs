/*
 * Reads and writes the Rec and Stock tables through the Connection, Adapter and Transaction
 * members shared across the partial ClassDB_MySQL class. Each method builds a SQL string and
 * appends an optional clause only when its argument is nonzero, present or flagged. It adds the
 * matching parameter under the same test, so each clause and its parameter must change together.
 * Scalar queries turn a NULL or missing result into zero. Loaders fill a DataSet through the
 * shared Adapter and append rows to a caller-supplied collection. RecsDel, RecAdd, StockCompCount,
 * StockNum, StockMaxPrice and StockFind join the current Transaction; the other commands run
 * outside it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using MySql.Data.MySqlClient;
using System.Data;

namespace Comp
{

	public partial class ClassDB_MySQL : ClassDB
	{


		/// <summary>
		/// Sums Rec.Num for one item across documents of the given Kind, which defaults to 2.
		/// ClientID, ProdOrderID and Product narrow the sum only when nonzero, and DTEnd only when
		/// it has a value.
		/// </summary>
		public override int RecsGetQtyIssuedOnOrdersDSE(int ItemID, DateTime? DTEnd, int ClientID, int ProdOrderID, int Kind = 2, int Product = 0)
		{
			ClassLog.WriteEx("RecsGetQtyIssuedOnOrdersDSE Loading (Order = " + ProdOrderID.ToString() + ", Item = " + ItemID.ToString() + ")");
			int ret = 0;
			// The joins are LEFT, but WHERE Doc.Kind drops records without a Doc. The Kit
			// conditions likewise drop records without a Kit whenever DTEnd or ClientID is given.
			string ss = "SELECT SUM(Rec.Num) FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Kit ON (Doc.ProdOrderID = Kit.ID) WHERE Rec.ItemID = @ItemID AND Doc.Kind = @Kind";
			if (DTEnd.HasValue)
				ss += " AND Kit.DataPlan <= @DTEnd";
			if (ClientID != 0)
				ss += " AND Kit.ClientID = @ClientID";
			if (ProdOrderID != 0)
				ss += " AND Doc.ProdOrderID = @ProdOrderID";
			if (Product != 0)
				ss += " AND Doc.Product = @Product";
			MySqlCommand cmd = new MySqlCommand(ss, Connection);
			cmd.Parameters.AddWithValue("@ItemID", ItemID);
			cmd.Parameters.AddWithValue("@Kind", Kind);
			if (DTEnd.HasValue)
				cmd.Parameters.AddWithValue("@DTEnd", DTEnd.Value.Date);
			if (ClientID != 0)
				cmd.Parameters.AddWithValue("@ClientID", ClientID);
			if (ProdOrderID != 0)
				cmd.Parameters.AddWithValue("@ProdOrderID", ProdOrderID);
			if (Product != 0)
				cmd.Parameters.AddWithValue("@Product", Product);
			object qty = cmd.ExecuteScalar();
			// SUM over no rows gives DBNull, which leaves the result at 0. Convert.ToInt32 rounds
			// a fractional sum to the nearest integer and sends halves to even, so 2.5 gives 2 and
			// 3.5 gives 4.
			if (qty != DBNull.Value)
				ret = Convert.ToInt32(qty);
			ClassLog.WriteEx("RecsGetQtyIssuedOnOrdersDSE Loaded - " + ret.ToString());
			return ret;
		}

		/// <summary>
		/// Sums received quantities whose document points to a supply order in BatchID. CompID and
		/// ItemID narrow the sum only when nonzero, and no matching rows gives 0.
		/// </summary>
		public override int RecsGetQtyReceivedOnBatch(int BatchID, int CompID, int ItemID = 0)
		{
			int ret = 0;
			string ss = "SELECT SUM(Rec.Num) FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Orders ON (Doc.OrderID = Orders.ID) WHERE Orders.BatchID = @BatchID";
			if (CompID != 0)
				ss += " AND Rec.Comp = @CompID";
			if (ItemID != 0)
				ss += " AND Rec.ItemID = @ItemID";
			MySqlCommand cmd = new MySqlCommand(ss, Connection);
			cmd.Parameters.AddWithValue("@BatchID", BatchID);
			if (CompID != 0)
				cmd.Parameters.AddWithValue("@CompID", CompID);
			if (ItemID != 0)
				cmd.Parameters.AddWithValue("@ItemID", ItemID);
			object qty = cmd.ExecuteScalar();
			if (qty != DBNull.Value)
				ret = Convert.ToInt32(qty);
			return ret;
		}

		/// <summary>
		/// Loads rows instead of using SUM because the LinkOrder join repeats a record once per
		/// linked customer order. Ordering by Rec.ID makes the repeats adjacent, and the loop adds
		/// each ID only once. For example, record 7 with Num 5 linked to two customer orders
		/// arrives twice but adds 5, not 10. Only supply orders with State 2 count. ClientID 0
		/// means any customer.
		/// </summary>
		public override decimal RecsGetQtyReceivedOnOrders(int CompID, int ClientID = 0)
		{
			string ss = "SELECT Rec.ID, Rec.Num FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Orders ON (Doc.OrderID = Orders.ID) LEFT JOIN LinkOrder ON (Orders.ID = LinkOrder.SuppOrderID) LEFT JOIN CustomerOrder ON (LinkOrder.CustOrderID = CustomerOrder.ID) WHERE Orders.State = 2 AND Rec.Comp = @CompID";
			if (ClientID != 0)
				ss += " AND CustomerOrder.CustomerID = @ClientID";
			ss += " ORDER BY Rec.ID";
			MySqlCommand cmd = new MySqlCommand(ss, Connection);
			cmd.Parameters.AddWithValue("@CompID", CompID);
			if (ClientID != 0)
				cmd.Parameters.AddWithValue("@ClientID", ClientID);
			Adapter.SelectCommand = cmd;
			DataSet ds = new DataSet();
			Adapter.Fill(ds);
			int OldID = 0;
			decimal ret = 0;
			foreach (DataRow row in ds.Tables[0].Rows) {
				int ID = (int) row["ID"];
				if (OldID != ID) {
					OldID = ID;
					ret += (decimal) row["Num"];
				}
			}
			return ret;
		}

		/// <summary>
		/// Returns false and leaves Recs untouched when the connection is not open. Otherwise it
		/// appends to Recs without clearing it first. DocKind 0 loads records of every document
		/// kind for the production order. Rows come grouped by component and then by item.
		/// </summary>
		public override bool RecsLoadOnOrder(int ProdOrderID, int DocKind, List<ClassRec> Recs)
		{
			if (Connection.State != ConnectionState.Open)
				return false;
			string ss = "SELECT Rec.*, Component.Name, Component.Code FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Component ON (Rec.Comp = Component.ID) WHERE Doc.ProdOrderID = @ProdOrderID";
			if (DocKind != 0)
				ss += " AND Doc.Kind = @DocKind";
			ss += " ORDER BY Rec.Comp, Rec.ItemID";
			MySqlCommand cmd = new MySqlCommand(ss, Connection);
			cmd.Parameters.AddWithValue("@ProdOrderID", ProdOrderID);
			if (DocKind != 0)
				cmd.Parameters.AddWithValue("@DocKind", DocKind);
			Adapter.SelectCommand = cmd;
			DataSet ds = new DataSet();
			Adapter.Fill(ds);
			foreach (DataRow row in ds.Tables[0].Rows) {
				ClassRec r = new ClassRec();
				if (!row.IsNull("Comp"))
					r.Comp.ID = (int) row["Comp"];
				r.Num = (decimal) row["Num"];
				if (!row.IsNull("ItemID"))
					r.Item = new ClassProduct { ID = (int) row["ItemID"] };
				if (!row.IsNull("Name"))
					r.Comp.Name = (string) row["Name"];
				if (!row.IsNull("Code"))
					r.Comp.Code = (string) row["Code"];
				Recs.Add(r);
			}
			return true;
		}

		/// <summary>
		/// With DocID and CompID both zero the statement has no WHERE and removes every Rec row. If
		/// CompID is set alone, the clause starts with WHERE instead of AND. On failure the whole
		/// shared Transaction is rolled back, not just this delete, and false is returned.
		/// </summary>
		public override bool RecsDel(ClassFilterRec Filter)
		{
			string ss = "DELETE FROM Rec";
			if (Filter.DocID != 0)
				ss += " WHERE Doc = @Doc";
			if (Filter.CompID != 0)
				ss += (Filter.DocID != 0 ? " AND" : " WHERE") + " Comp = @Comp";
			MySqlCommand cmd = new MySqlCommand(ss, Connection);
			cmd.Transaction = Transaction;
			if (Filter.DocID != 0)
				cmd.Parameters.AddWithValue("@Doc", Filter.DocID);
			if (Filter.CompID != 0)
				cmd.Parameters.AddWithValue("@Comp", Filter.CompID);
			try {
				cmd.ExecuteNonQuery();
			} catch {
				Transaction.Rollback();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Fills obj from the single newest Kind 1 record for the component that has a positive
		/// price. Newest means the highest Rec.ID, because only the first row after ORDER BY DESC
		/// is read. ProviderID narrows the search when nonzero. No match returns false and leaves
		/// obj unchanged. NULL columns leave the matching obj fields as they were.
		/// </summary>
		public override bool RecLoadForPrice(int ComponentID, int ProviderID, ClassRec obj)
		{
			ClassLog.WriteEx("RecLoadForPrice Loading - " + ComponentID.ToString());
			if (Connection.State != ConnectionState.Open)
				return false;
			string ss = "SELECT Rec.*, Doc.Data, Doc.Provider, Providers.Name, Curr.Symbol FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Curr ON (Rec.CurrID = Curr.ID) LEFT JOIN Providers ON (Doc.Provider = Providers.ID) WHERE Comp = @Comp AND Doc.Kind = 1 AND Price > 0";
			if (ProviderID != 0)
				ss += " AND Providers.ID = @Provider";
			ss += " ORDER BY Rec.ID DESC";
			MySqlCommand cmd = new MySqlCommand(ss, Connection);
			cmd.Parameters.AddWithValue("@Comp", ComponentID);
			if (ProviderID != 0)
				cmd.Parameters.AddWithValue("@Provider", ProviderID);
			Adapter.SelectCommand = cmd;
			DataSet ds = new DataSet();
			Adapter.Fill(ds);
			if (ds.Tables[0].Rows.Count == 0)
				return false;
			DataRow row = ds.Tables[0].Rows[0];
			obj.Price = Convert.ToSingle(row["Price"]);
			if (!row.IsNull("Name"))
				obj.Comp.ProviderName = (string) row["Name"];
			if (!row.IsNull("TaxRate"))
				obj.TaxRate = (int) row["TaxRate"];
			if (!row.IsNull("CurrID"))
				obj.Curr.ID = (int) row["CurrID"];
			if (!row.IsNull("Symbol"))
				obj.Curr.Symbol = (string) row["Symbol"];
			ClassLog.WriteEx("RecLoadForPrice Loaded - " + ds.Tables[0].Rows.Count.ToString());
			return true;
		}

		/// <summary>
		/// Inserts one record inside the shared Transaction and returns its new ID, or 0 when the
		/// insert throws. Zero IDs on the document, component, currency, unit and status are stored
		/// as NULL rather than 0.
		/// </summary>
		public override int RecAdd(int DocID, ClassRec Rec, bool IsNow = true)
		{
			MySqlCommand cmd = new MySqlCommand("INSERT INTO Rec (Doc, Comp, Num, Price, Store, DT, Event, UserID, CurrID, TaxRate, UnitID, ItemID, StatusID) VALUES (@Doc, @Comp, @Num, @Price, @Store, @DT, @Event, @UserID, @CurrID, @TaxRate, @UnitID, @ItemID, @StatusID)", Connection);
			cmd.Transaction = Transaction;
			if (DocID != 0)
				cmd.Parameters.AddWithValue("@Doc", DocID);
			else
				cmd.Parameters.AddWithValue("@Doc", DBNull.Value);
			if (Rec.Comp.ID != 0)
				cmd.Parameters.AddWithValue("@Comp", Rec.Comp.ID);
			else
				cmd.Parameters.AddWithValue("@Comp", DBNull.Value);
			cmd.Parameters.AddWithValue("@Num", Rec.Num);
			cmd.Parameters.AddWithValue("@Price", Rec.Price);
			// The component's store wins. Failing that, a ClassProductEx item supplies its
			// StoreID. Otherwise Store is NULL.
			if (Rec.Comp.Store.ID != 0)
				cmd.Parameters.AddWithValue("@Store", Rec.Comp.Store.ID);
			else if ((Rec.Item != null) && (Rec.Item is ClassProductEx) && (((ClassProductEx)Rec.Item).StoreID != 0))
				cmd.Parameters.AddWithValue("@Store", ((ClassProductEx)Rec.Item).StoreID);
			else
				cmd.Parameters.AddWithValue("@Store", DBNull.Value);
			// IsNow stamps the local current time; otherwise Rec.DT is used. Both are formatted as
			// text in yyyy-MM-dd HH:mm:ss.
			if (IsNow)
				cmd.Parameters.AddWithValue("@DT", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
			else
				cmd.Parameters.AddWithValue("@DT", Rec.DT.ToString("yyyy-MM-dd HH:mm:ss"));
			cmd.Parameters.AddWithValue("@Event", (int) Rec.EventCode);
			// The user is always the active user from FormMain, whatever the Rec object carries.
			cmd.Parameters.AddWithValue("@UserID", FormMain.DBase.Users.ActiveUser.ID);
			if (Rec.Curr.ID != 0)
				cmd.Parameters.AddWithValue("@CurrID", Rec.Curr.ID);
			else
				cmd.Parameters.AddWithValue("@CurrID", DBNull.Value);
			cmd.Parameters.AddWithValue("@TaxRate", Rec.TaxRate);
			// A record without its own unit falls back to its component's unit. If both are zero,
			// NULL is stored.
			int unitID = Rec.Unit.ID;
			if (unitID == 0)
				unitID = Rec.Comp.Unit.ID;
			if (unitID != 0)
				cmd.Parameters.AddWithValue("@UnitID", unitID);
			else
				cmd.Parameters.AddWithValue("@UnitID", DBNull.Value);
			// The item is stored only when ProductKind is nonzero and the item has an ID. A record
			// with an item but ProductKind 0 is saved with ItemID NULL.
			if ((Rec.ProductKind != 0) && (Rec.Item != null) && (Rec.Item.ID != 0))
				cmd.Parameters.AddWithValue("@ItemID", Rec.Item.ID);
			else
				cmd.Parameters.AddWithValue("@ItemID", DBNull.Value);
			if (Rec.Status != 0)
				cmd.Parameters.AddWithValue("@StatusID", Rec.Status);
			else
				cmd.Parameters.AddWithValue("@StatusID", DBNull.Value);
			try {
				cmd.ExecuteNonQuery();
			} catch (Exception e) {
				ClassLog.WriteEx("RecAdd Exception " + e.Message);
				return 0;
			}
			// Reusing the same command keeps the same connection and transaction, so @@IDENTITY
			// reads the identity generated by the insert just run in this session. The old
			// parameters stay attached but the new text does not use them.
			cmd.CommandText = "SELECT @@IDENTITY";
			object ret = cmd.ExecuteScalar();
			if (ret == DBNull.Value)
				return 0;
			return Convert.ToInt32(ret);
		}

		/// <summary>
		/// Runs outside the shared Transaction. Returns true even when no row has that ID; false
		/// comes only from an exception.
		/// </summary>
		public override bool RecEditQty(int ID, decimal Qty)
		{
			MySqlCommand cmd = new MySqlCommand("UPDATE Rec SET Num = @Qty WHERE ID = @ID", Connection);
			cmd.Parameters.AddWithValue("@Qty", Qty);
			cmd.Parameters.AddWithValue("@ID", ID);
			try {
				cmd.ExecuteNonQuery();
			} catch {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Same pattern as RecEditQty: the price is changed outside the transaction, and a missing
		/// ID still counts as success.
		/// </summary>
		public override bool RecEditPrice(int ID, float Price)
		{
			MySqlCommand cmd = new MySqlCommand("UPDATE Rec SET Price = @Price WHERE ID = @ID", Connection);
			cmd.Parameters.AddWithValue("@Price", Price);
			cmd.Parameters.AddWithValue("@ID", ID);
			try {
				cmd.ExecuteNonQuery();
			} catch {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Keeps the records but sets UserID to NULL on every record the user created.
		/// </summary>
		public override bool RecsClearUser(int UserID)
		{
			MySqlCommand cmd = new MySqlCommand("UPDATE Rec SET UserID = NULL WHERE UserID = @UserID", Connection);
			cmd.Parameters.AddWithValue("@UserID", UserID);
			try {
				cmd.ExecuteNonQuery();
			} catch {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Removes one record by ID. A missing ID still returns true.
		/// </summary>
		public override bool RecDel(int ID)
		{
			MySqlCommand cmd = new MySqlCommand("DELETE FROM Rec WHERE ID = @ID", Connection);
			cmd.Parameters.AddWithValue("@ID", ID);
			try {
				cmd.ExecuteNonQuery();
			} catch {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Deletes every Rec row unconditionally and outside the transaction.
		/// </summary>
		public override bool RecsDelAll()
		{
			MySqlCommand cmd = new MySqlCommand("DELETE FROM Rec", Connection);
			try {
				cmd.ExecuteNonQuery();
			} catch {
				return false;
			}
			return true;
		}

		/// <summary>
		/// GROUP BY yields one row per distinct Comp value, so the row count is the number of
		/// components in stock, not the COUNT(*) values. Rows with a NULL Comp form one extra
		/// group.
		/// </summary>
		public override int StockComps()
		{
			MySqlCommand cmd = new MySqlCommand("SELECT COUNT(*) FROM Stock GROUP BY Comp", Connection);
			Adapter.SelectCommand = cmd;
			DataSet ds = new DataSet();
			Adapter.Fill(ds);
			return ds.Tables[0].Rows.Count;
		}

		/// <summary>
		/// Total Num over all stock rows, rounded to int. An empty table gives 0.
		/// </summary>
		public override int StockCount()
		{
			int Count = 0;
			object o = (new MySqlCommand("SELECT SUM(Num) FROM Stock", Connection)).ExecuteScalar();
			if (o != DBNull.Value) 
				Count = Convert.ToInt32(o);
			return Count;
		}

		/// <summary>
		/// Same total as StockCount but restricted to one store. An unknown store gives 0.
		/// </summary>
		public override int StockCount(int StoreID)
		{
			ClassLog.WriteEx("StockComp Loading");
			int Count = 0;
			MySqlCommand cmd = new MySqlCommand("SELECT SUM(Num) FROM Stock WHERE Store = @Store", Connection);
			cmd.Parameters.AddWithValue("@Store", StoreID);
			object o = cmd.ExecuteScalar();
			if (o != DBNull.Value) 
				Count = Convert.ToInt32(o);
			ClassLog.WriteEx("StockComp - " + Count.ToString() + " Loaded");
			return Count;
		}

		/// <summary>
		/// Total quantity of one component, kept as decimal so fractional quantities survive.
		/// StoreID 0 means all stores. Otherwise StoreSubset extends the ID text by reference, and
		/// the result is placed inside IN (...) as literal SQL rather than as a parameter.
		/// </summary>
		public override decimal StockCompCount(int CompID, int StoreID)
		{
			ClassLog.WriteEx("StockCompCount Loading");
			decimal ret = 0;
			string ss = "SELECT SUM(Num) FROM Stock WHERE Comp = @CompID";
			if (StoreID != 0) {
				string Stores = StoreID.ToString();
				this.StoreSubset(StoreID, ref Stores);
				ss += " AND Store IN (" + Stores + ")";
			}
			MySqlCommand cmd = new MySqlCommand(ss, Connection);
			cmd.Transaction = Transaction;
			cmd.Parameters.AddWithValue("@CompID", CompID);
			object o = cmd.ExecuteScalar();
			if (o != DBNull.Value)
				ret = Convert.ToDecimal(o);
			ClassLog.WriteEx("StockCompCount - " + ret.ToString() + " Loaded");
			return ret;
		}

		/// <summary>
		/// When no row exists, ExecuteScalar returns null rather than DBNull. Null passes the test,
		/// and Convert.ToDecimal(null) is 0, so a missing stock row and a NULL Num both give 0.
		/// </summary>
		public override decimal StockNum(int StockID)
		{
			decimal ret = 0;
			MySqlCommand cmd = new MySqlCommand("SELECT Num FROM Stock WHERE ID = @StockID", Connection);
			cmd.Transaction = Transaction;
			cmd.Parameters.AddWithValue("@StockID", StockID);
			object o = cmd.ExecuteScalar();
			if (o != DBNull.Value)
				ret = Convert.ToDecimal(o);
			return ret;
		}

		/// <summary>
		/// Total stock value, the sum of Num times Price over all rows, rounded to int.
		/// </summary>
		public override int StockSumma()
		{
			int Count = 0;
			object o = (new MySqlCommand("SELECT SUM(Num * Price) FROM Stock", Connection)).ExecuteScalar();
			if (o != DBNull.Value)
				Count = Convert.ToInt32(o);
			return Count;
		}

		/// <summary>
		/// Highest stock price recorded for the component, read inside the shared Transaction. No
		/// stock rows gives 0.
		/// </summary>
		public override float StockMaxPrice(int CompID)
		{
			ClassLog.WriteEx("StockMaxPrice Loading");
			float Price = 0;
			MySqlCommand cmd = new MySqlCommand("SELECT MAX(Price) FROM Stock WHERE Comp = @Comp", Connection);
			cmd.Transaction = Transaction;
			cmd.Parameters.AddWithValue("@Comp", CompID);
			object o = cmd.ExecuteScalar();
			if (o != DBNull.Value)
				Price = Convert.ToSingle(o);
			ClassLog.WriteEx("StockMaxPrice Loaded");
			return Price;
		}

		/// <summary>
		/// Picks the newest (largest ID) stock row at the store with exactly this price and at
		/// least Num on hand. For rows ID 3 with Num 10 and ID 8 with Num 2, a request for 5
		/// returns 3. No match gives 0. This query runs outside the shared Transaction.
		/// </summary>
		public override int StockIDFind(int StoreID, int CompID, decimal Num, float Price)
		{
			int ID = 0;
			MySqlCommand cmd = new MySqlCommand("SELECT MAX(ID) FROM Stock WHERE Store = @StoreID AND Comp = @CompID AND Num >= @Num AND Price = @Price", Connection);
			cmd.Parameters.AddWithValue("@StoreID", StoreID);
			cmd.Parameters.AddWithValue("@CompID", CompID);
			cmd.Parameters.AddWithValue("@Num", Num);
			cmd.Parameters.AddWithValue("@Price", Price);
			object o = cmd.ExecuteScalar();
			if (o != DBNull.Value)
				ID = Convert.ToInt32(o);
			return ID;
		}

		/// <summary>
		/// Without ORDER BY, the ID returned when several rows match is whichever row the server
		/// reads first. No match makes ExecuteScalar return null, which converts to 0.
		/// </summary>
		public override int StockFind(int StoreID, int CompID, float Price)
		{
			int ID = 0;
			MySqlCommand cmd = new MySqlCommand("SELECT ID FROM Stock WHERE Store = @StoreID AND Comp = @CompID AND Price = @Price", Connection);
			cmd.Transaction = Transaction;
			cmd.Parameters.AddWithValue("@StoreID", StoreID);
			cmd.Parameters.AddWithValue("@CompID", CompID);
			cmd.Parameters.AddWithValue("@Price", Price);
			object o = cmd.ExecuteScalar();
			if (o != DBNull.Value)
				ID = Convert.ToInt32(o);
			return ID;
		}

		/// <summary>
		/// Appends one ClassComponentEx per stock row, plus components that have no stock row at
		/// all. Returns false when the connection is closed or the query throws. Stocks is not
		/// cleared first.
		/// </summary>
		public override bool StocksLoadByFilter(ClassFilter Filter, BindingList<ClassComponentEx> Stocks, bool FlagNoPhoto = false)
		{
			ClassLog.WriteEx("StocksLoadByFilter Loading - " + Filter.CompID);
			if (Connection.State != ConnectionState.Open)
				return false;
			string ss = "SELECT Stock.ID AS sid, Stock.Num AS s_num, Stock.Price AS s_price, Stock.Data, Component.ID AS cid, Component.Name AS c_name, Component.Code AS c_code, Component.Store AS c_store, Component.PriceMethod AS c_pm, Component.PriceValue AS c_pv, Component.MinQty,";
			// The photo column is selected only when previews are enabled and the caller did not
			// pass FlagNoPhoto. The Columns.Contains check below relies on this.
			if (!FormMain.Conf.NoPreviewImages && (!FlagNoPhoto)) 
				ss += " Component.Photo,";
			ss += " Component.Description AS c_des, Component.PartNumber AS c_pn, Component.Multiple, Component.DataSheet, Component.SParID, Component.QRCode, Component.Val0, Component.Val1, Component.Val2, Component.Val3, Component.Val4, Component.Val5, Body.ID AS bid, Body.Name AS b_name, Manufact.Name AS m_name, `Groups`.ID AS gid, `Groups`.Name g_name, Unit.ID AS uid, Unit.Symbol AS u_sym, Store.ID AS st_id, Store.Name AS s_name, ResPos.Qty, Reserve.State, Status.ID AS stat_id, Status.Name AS st_name, Symbol.ID AS sym_id, Symbol.Name AS sym_name";
			// Component is the driving table, so a component with no stock still yields a row with
			// NULL stock, store and reservation columns.
			ss += " FROM Component LEFT JOIN Stock ON (Stock.Comp = Component.ID)";
			ss += " LEFT JOIN Body ON (Component.Body = Body.ID)";
			ss += " LEFT JOIN Manufact ON (Component.Manufact = Manufact.ID)";
			ss += " LEFT JOIN `Groups` ON (Component.Group = `Groups`.ID)";
			ss += " LEFT JOIN Unit ON (Component.UnitID = Unit.ID)";
			ss += " LEFT JOIN Status ON (Component.StatusID = Status.ID)";
			ss += " LEFT JOIN Symbol ON (Component.SymbolID = Symbol.ID)";
			ss += " LEFT JOIN Store ON (Stock.Store = Store.ID)";
			// Each reservation position on a stock row produces its own result row; the loop below
			// folds these back into one item.
			ss += " LEFT JOIN ResPos ON (Stock.ID = ResPos.StockID)";
			ss += " LEFT JOIN Reserve ON (ResPos.ResID = Reserve.ID)";
			// A condition that is always true for stored components gives every later clause a
			// WHERE to attach to with AND.
			ss += " WHERE Component.ID > 0";
			// With negative stock allowed, a non-null filter hides only zero quantities. Without
			// it, a null filter keeps non-negative stock and components with no stock row, while
			// any other filter keeps positive stock only.
			if (FormMain.Settings.AllowNegativeStocks) {
				if (!Filter.IsNull)
					ss += " AND Stock.Num <> 0";
			} else {
				if (Filter.IsNull)
					ss += " AND (Stock.Num >= 0 OR Stock.Num IS NULL)";
				else
					ss += " AND Stock.Num > 0";
			}
			if (Filter.IsName)
				ss += " AND Component.Name LIKE @CompName";
			if (Filter.IsComp)
				ss += " AND Component.ID = " + Filter.CompID;
			if (Filter.IsGroup) {
				// With subsets on, GroupSubset widens the group ID into a list used in IN (...). A
				// GroupID of 0 adds no group condition at all.
				if (Filter.GroupSubset) {
					if (Filter.GroupID != 0) {
						string Groups = Filter.GroupID.ToString();
						this.GroupSubset(Filter.GroupID, ref Groups);
						ss += " AND `Groups`.ID IN (" + Groups + ")";
					}
				} else
					ss += " AND `Groups`.ID = " + Filter.GroupID;
			}
			if (Filter.IsStore) {
				// Same as the group case: StoreSubset builds the IN list, and a StoreID of 0
				// leaves stores unfiltered.
				if (Filter.StoreSubset) {
					if (Filter.StoreID != 0) {
						string Stores = Filter.StoreID.ToString();
						this.StoreSubset(Filter.StoreID, ref Stores);
						ss += " AND Stock.Store IN (" + Stores + ")";
					}
				} else
					ss += " AND Stock.Store = " + Filter.StoreID;
			}
			if (Filter.IsFullText) {
				ss += " AND (Component.Name LIKE @FullText OR Component.Code LIKE @FullText OR Component.PartNumber LIKE @FullText OR Component.Description LIKE @FullText)";
			}
			// Every ordering ends in Stock.ID, so the rows of one stock record stay adjacent for
			// the merge below.
			if (Filter.SortOrder == ClassFilter.Sort.ByGroup)
				ss += " ORDER BY `Groups`.Name, Component.Name, Stock.ID";
			else if (Filter.SortOrder == ClassFilter.Sort.ByName)
				ss += " ORDER BY Component.Name, Stock.ID";
			else
				ss += " ORDER BY Stock.ID";
			MySqlCommand cmd = new MySqlCommand(ss, Connection);
			if (Filter.IsName)
				cmd.Parameters.AddWithValue("@CompName", "%" + Filter.CompName + "%");
			if (Filter.IsFullText)
				cmd.Parameters.AddWithValue("@FullText", "%" + Filter.FullText + "%");
			Adapter.SelectCommand = cmd;
			DataSet ds = new DataSet();
			try {
				Adapter.Fill(ds);
			} catch (Exception e) {
				ClassLog.WriteEx(e.Message);
				return false;
			}
			foreach (DataRow row in ds.Tables[0].Rows) {
				ClassComponentEx t = new ClassComponentEx();
				// SN is the 1-based position this item would take in Stocks, counting items
				// already in the list.
				t.SN = Stocks.Count + 1;
				if (!row.IsNull("sid"))
					t.StockID = (int) row["sid"];
				t.ID = (int) row["cid"];
				t.Name = (string) row["c_name"];
				if (!row.IsNull("c_des"))
					t.Description = (string) row["c_des"];
				if (!row.IsNull("c_code"))
					t.Code = (string) row["c_code"];
				if (!row.IsNull("c_pn"))
					t.PartNumber = (string) row["c_pn"];
				if (!row.IsNull("gid"))
					t.Group.ID = (int) row["gid"];
				if (!row.IsNull("g_name"))
					t.Group.Name = (string) row["g_name"];
				if (!row.IsNull("uid"))
					t.Unit.ID = (int) row["uid"];
				if (!row.IsNull("u_sym"))
					t.Unit.Symbol = (string) row["u_sym"];
				if (!row.IsNull("c_store"))
					t.PrioritySection = (int) row["c_store"];
				if (!row.IsNull("bid"))
					t.Body.ID = (int) row["bid"];
				if (!row.IsNull("b_name"))
					t.Body.Name = (string) row["b_name"];
				if (!row.IsNull("m_name"))
					t.ManufactName = (string) row["m_name"];
				if (!row.IsNull("s_num"))
					t.Num = Convert.ToDecimal(row["s_num"]);
				if (!row.IsNull("s_price"))
					t.Price = Convert.ToSingle(row["s_price"]);
				if (!row.IsNull("c_pm"))
					t.PriceMethod = (ClassComponent.ePriceMethod) row["c_pm"];
				if (!row.IsNull("c_pv"))
					t.PriceValue = (float) row["c_pv"];
				if (!row.IsNull("st_id"))
					t.Store.ID = (int) row["st_id"];
				if (!row.IsNull("s_name"))
					t.Store.Name = (string) row["s_name"];
				if (!row.IsNull("MinQty"))
					t.MinQty = (int) row["MinQty"];
				if (!row.IsNull("Multiple"))
					t.Multiple = (int) row["Multiple"];
				if (!row.IsNull("DataSheet"))
					t.DataSheet = (string) row["DataSheet"];
				// The column exists only when the photo was selected above, so the check avoids
				// reading a column that is absent.
				if (ds.Tables[0].Columns.Contains("Photo")) {
					if (!row.IsNull("Photo"))
						t.Img.olePhoto = (byte[]) row["Photo"];
				}
				if (!row.IsNull("SParID"))
					t.SParID = (int) row["SParID"];
				if (!row.IsNull("Val0"))
					t.Val0 = (string) row["Val0"];
				if (!row.IsNull("Val1"))
					t.Val1 = (string) row["Val1"];
				if (!row.IsNull("Val2"))
					t.Val2 = (string) row["Val2"];
				if (!row.IsNull("Val3"))
					t.Val3 = (string) row["Val3"];
				if (!row.IsNull("Val4"))
					t.Val4 = (string) row["Val4"];
				if (!row.IsNull("Val5"))
					t.Val5 = (string) row["Val5"];
				if (!row.IsNull("QRCode"))
					t.QRCode = (string) row["QRCode"];
				if (!row.IsNull("stat_id"))
					t.Status.ID = (int) row["stat_id"];
				if (!row.IsNull("st_name"))
					t.Status.Name = (string) row["st_name"];
				if (!row.IsNull("sym_id"))
					t.Symbol.ID = (int) row["sym_id"];
				if (!row.IsNull("sym_name"))
					t.Symbol.Name = (string) row["sym_name"];
				if (!row.IsNull("Data"))
					t.InventoryDate = (DateTime) row["Data"];
				if (!row.IsNull("Qty"))
					t.ReservedQty = Convert.ToDecimal(row["Qty"]);
				// A reservation whose State is above 1 contributes no reserved quantity.
				int ResState = 0;
				if (!row.IsNull("State"))
					ResState = (int) row["State"];
				if (ResState > 1)
					t.ReservedQty = 0;
				// Consecutive rows for the same positive StockID add their reserved quantity to
				// the previous item instead of creating a new one. For example, stock 12 with
				// positions of 3 (State 1) and 4 (State 2) becomes one item with ReservedQty 3.
				// Rows without stock (StockID 0) are never merged.
				if ((Stocks.Count > 0) && (Stocks[Stocks.Count - 1].StockID == t.StockID) && (t.StockID > 0))
					Stocks[Stocks.Count - 1].ReservedQty += t.ReservedQty;
				else
					Stocks.Add(t);
			}
			ClassLog.WriteEx("StocksLoadByFilter Loaded - " + ds.Tables[0].Rows.Count);
			return true;
		}

	}

}

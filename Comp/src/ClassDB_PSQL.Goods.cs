/*
 * Reads and writes stock and finished-goods records in a PostgreSQL database through Npgsql, using
 * the connection, data adapter and current transaction held by the rest of this class. Stock rows
 * (a component's quantity and price in a store) are listed with joined component, group, unit,
 * store and reservation data. They are then changed by insert, relative or absolute update, or
 * delete. Goods rows (a product's quantity in a store) follow the same pattern. Every write
 * command is attached to the shared Transaction field, so StockMove can begin one transaction and
 * have StockSub and the stock updates it triggers commit or roll back together. Most methods
 * signal failure with false or 0 rather than an exception.
 */
using Npgsql;
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Windows.Forms;

namespace Comp
{
	public partial class ClassDB_PSQL : ClassDB
	{
		/// <summary>
		/// Appends one ClassComponentEx per stock row matching the filter, without clearing Stocks
		/// first. The SQL is built in stages: a fixed column list, optional photo, joins, then
		/// WHERE and ORDER BY clauses chosen from the filter. Reservation rows of the same stock
		/// are merged into one entry afterwards. Returns false only when the connection is not
		/// open; a query error propagates from Adapter.Fill.
		/// </summary>
		public override bool StocksLoadByFilter(ClassFilter Filter, BindingList<ClassComponentEx> Stocks, bool FlagNoPhoto = false)
		{
			if (Connection.State != System.Data.ConnectionState.Open)
			{
				return false;
			}

            //filter
            string cmd = "SELECT Stock.ID AS sid, Stock.Num AS s_num, Stock.Price AS s_price, Stock.Data," +
                " Component.ID AS cid, Component.Name AS c_name, Component.Code AS c_code, Component.Store AS c_store, Component.PriceMethod AS c_pm, Component.PriceValue AS c_pv, Component.MinQty,";
            // The photo column is left out when previews are switched off or the caller passes
            // FlagNoPhoto. The reading loop therefore checks whether the column exists before
            // touching it.
            if (!FormMain.Conf.NoPreviewImages && !FlagNoPhoto) cmd += " Component.Photo,";
            cmd += " Component.Description AS c_des, Component.PartNumber AS c_pn, Component.Multiple, Component.DataSheet, Component.SParID, Component.QRCode, Component.Val0, Component.Val1, Component.Val2, Component.Val3, Component.Val4, Component.Val5," +
            		" Body.ID AS bid, Body.Name AS b_name, Manufact.Name AS m_name, Groups.ID AS gid, Groups.Name g_name, Unit.ID AS uid, Unit.Symbol AS u_sym, Store.ID AS st_id, Store.Name AS s_name, ResPos.Qty, Reserve.State, Status.ID AS stat_id, Status.Name AS st_name, Symbol.ID AS sym_id, Symbol.Name AS sym_name FROM Component" +
                " LEFT JOIN Stock ON (Stock.Comp = Component.ID) LEFT JOIN Body ON (Component.Body = Body.ID) LEFT JOIN Manufact ON (Component.Manufact = Manufact.ID)" +
                " LEFT JOIN Groups ON (Component.\"Group\" = Groups.ID) LEFT JOIN Unit ON (Component.UnitID = Unit.ID) LEFT JOIN Status ON (Component.StatusID = Status.ID) LEFT JOIN Symbol ON (Component.SymbolID = Symbol.ID)" +
                " LEFT JOIN Store ON (Stock.Store = Store.ID) LEFT JOIN ResPos ON (Stock.ID = ResPos.StockID) LEFT JOIN Reserve ON (ResPos.ResID = Reserve.ID)" + 
            		" WHERE Component.ID > 0";
            // With negative stock allowed, a set filter hides only zero rows, and an empty filter
            // shows everything, including components with no Stock row. Otherwise an empty filter
            // keeps non-negative or missing stock, and a set filter keeps only positive stock. Any
            // test on Stock.Num other than IS NULL drops components that have no Stock row.
            if (FormMain.Settings.AllowNegativeStocks)
            {
                if (!Filter.IsNull) cmd += " AND Stock.Num <> 0"; //usunńÖu zerowe stany
            }
            else
            {
                if (Filter.IsNull) cmd += " AND (Stock.Num >= 0 OR Stock.Num IS NULL)";
                else cmd += " AND Stock.Num > 0"; //usunńÖu zerowe stany
            }
			// Name search uses LIKE, which is case-sensitive in PostgreSQL. The full-text search
			// further down uses ILIKE, which is not.
			if (Filter.IsName) cmd += " AND Component.Name LIKE @CompName";
            if (Filter.IsComp) cmd += " AND Component.ID = " + Filter.CompID.ToString();
            if (Filter.IsGroup)
            {
            	if (Filter.GroupSubset)
            	{
	                // A GroupID of 0 with GroupSubset set adds no group condition. The subset
	                // string starts as the group's own ID, GroupSubset may extend it through ref,
	                // and the result is placed inside the IN list.
	                if (Filter.GroupID != 0)
	                {
	                	string subset = Filter.GroupID.ToString();
	                	GroupSubset(Filter.GroupID, ref subset);
	                    cmd += " AND Groups.ID IN (" + subset + ")";
	                }
			}
			    else
			    {
	                // Without GroupSubset the match is exact, so a GroupID of 0 here restricts to
	                // groups with ID 0.
	                cmd += " AND Groups.ID = " + Filter.GroupID.ToString();
	            }
			}
            if (Filter.IsStore)
            {
            	if (Filter.StoreSubset)
            	{
	                // Store filtering mirrors the group case: the subset string starts as the
	                // chosen store ID, StoreSubset may extend it, and a StoreID of 0 with
	                // StoreSubset set adds no condition.
	                if (Filter.StoreID != 0)
	                {
	                	string subset = Filter.StoreID.ToString();
	                	StoreSubset(Filter.StoreID, ref subset);
	                    cmd += " AND Stock.Store IN (" + subset + ")";
	                }
			}
			    else
			    {
	                cmd += " AND Stock.Store = " + Filter.StoreID.ToString();
	            }
			}
            // The same @FullText pattern is matched against name, code, part number and
            // description, so a hit in any one of them keeps the row.
            if (Filter.IsFullText) cmd += " AND (Component.Name ILIKE @FullText OR Component.Code ILIKE @FullText OR Component.PartNumber ILIKE @FullText OR Component.Description ILIKE @FullText)";

			//ORDER
            if (Filter.SortOrder == ClassFilter.Sort.ByGroup) cmd += " ORDER BY Groups.Name, Component.Name, Stock.ID";
            else if (Filter.SortOrder == ClassFilter.Sort.ByName) cmd += " ORDER BY Component.Name, Stock.ID";
            else cmd += " ORDER BY Stock.ID";

			NpgsqlCommand SelectCommand = new NpgsqlCommand(cmd, Connection);
			// Wrapping the text in % turns LIKE and ILIKE into substring searches. Any % or _
			// typed by the user also acts as a wildcard.
			if (Filter.IsName) SelectCommand.Parameters.AddWithValue("@CompName", "%" + Filter.CompName + "%");
			if (Filter.IsFullText) SelectCommand.Parameters.AddWithValue("@FullText", "%" + Filter.FullText + "%");
			Adapter.SelectCommand = SelectCommand;
			System.Data.DataSet ds = new System.Data.DataSet();
			Adapter.Fill(ds);

			foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
			{
                ClassComponentEx obj = new ClassComponentEx();
                // SN continues from the current list length and is set only on objects that are
                // added. Merged rows therefore leave no gaps in the numbering.
                obj.SN = Stocks.Count + 1;
                if (!dr.IsNull("sid")) obj.StockID = (int)dr["sid"];
                obj.ID = (int)dr["cid"];
                obj.Name = (string)dr["c_name"];
                if (!dr.IsNull("c_des")) obj.Description = (string)dr["c_des"];
                if (!dr.IsNull("c_code")) obj.Code = (string)dr["c_code"];
                if (!dr.IsNull("c_pn")) obj.PartNumber = (string)dr["c_pn"];
                if (!dr.IsNull("gid")) obj.Group.ID = (int)dr["gid"];
                if (!dr.IsNull("g_name")) obj.Group.Name = (string)dr["g_name"];
                if (!dr.IsNull("uid")) obj.Unit.ID = (int)dr["uid"];
                if (!dr.IsNull("u_sym")) obj.Unit.Symbol = (string)dr["u_sym"];
                if (!dr.IsNull("c_store")) obj.PrioritySection = (int)dr["c_store"];
                if (!dr.IsNull("bid")) obj.Body.ID = (int)dr["bid"];
                if (!dr.IsNull("b_name")) obj.Body.Name = (string)dr["b_name"];
                if (!dr.IsNull("m_name")) obj.ManufactName = (string)dr["m_name"];
                // Convert.ToDecimal and Convert.ToSingle accept whatever numeric type the driver
                // returns. The plain casts used for IDs need the column to come back exactly as
                // int.
                if (!dr.IsNull("s_num")) obj.Num = Convert.ToDecimal(dr["s_num"]);
                if (!dr.IsNull("s_price")) obj.Price = Convert.ToSingle(dr["s_price"]);
				if (!dr.IsNull("c_pm")) obj.PriceMethod = (ClassComponent.ePriceMethod)dr["c_pm"];
				if (!dr.IsNull("c_pv")) obj.PriceValue = Convert.ToSingle(dr["c_pv"]);
				if (!dr.IsNull("st_id")) obj.Store.ID = (int)dr["st_id"];
                if (!dr.IsNull("s_name")) obj.Store.Name = (string)dr["s_name"];
                if (!dr.IsNull("MinQty")) obj.MinQty = (int)dr["MinQty"];
                if (!dr.IsNull("Multiple")) obj.Multiple = (int)dr["Multiple"];
                if (!dr.IsNull("DataSheet")) obj.DataSheet = (string)dr["DataSheet"];
                if (ds.Tables[0].Columns.Contains("Photo"))
                    if  (!dr.IsNull("Photo")) obj.Img.olePhoto = (byte[])dr["Photo"];
                if (!dr.IsNull("SParID")) obj.SParID = (int)dr["SParID"];
				if (!dr.IsNull("Val0")) obj.Val0 = (string)dr["Val0"];
				if (!dr.IsNull("Val1")) obj.Val1 = (string)dr["Val1"];
				if (!dr.IsNull("Val2")) obj.Val2 = (string)dr["Val2"];
				if (!dr.IsNull("Val3")) obj.Val3 = (string)dr["Val3"];
				if (!dr.IsNull("Val4")) obj.Val4 = (string)dr["Val4"];
				if (!dr.IsNull("Val5")) obj.Val5 = (string)dr["Val5"];
				if (!dr.IsNull("QRCode")) obj.QRCode = (string)dr["QRCode"];
				if (!dr.IsNull("stat_id")) obj.Status.ID = (int)dr["stat_id"];
				if (!dr.IsNull("st_name")) obj.Status.Name = (string)dr["st_name"];
				if (!dr.IsNull("sym_id")) obj.Symbol.ID = (int)dr["sym_id"];
				if (!dr.IsNull("sym_name")) obj.Symbol.Name = (string)dr["sym_name"];
				if (!dr.IsNull("Data")) obj.InventoryDate = (DateTime)dr["Data"];
                // ResPos.Qty is the quantity held by one reservation position. When the
                // reservation's State is above 1, this row contributes nothing to ReservedQty.
                if (!dr.IsNull("Qty")) obj.ReservedQty = Convert.ToDecimal(dr["Qty"]);
                int State = 0;
                if (!dr.IsNull("State")) State = (int)dr["State"];
                if (State > 1) obj.ReservedQty = 0;

                // Because of the LEFT JOIN to ResPos, a stock with several reservation positions
                // comes back as several consecutive rows. When this row has the same positive
                // StockID as the last entry, only its reserved quantity is added to that entry.
                // Example: stock 7 with positions of 3 (State 1) and 2 (State 2) yields one entry
                // with ReservedQty 3. The check also looks at an entry left in Stocks by an
                // earlier call. Rows without a positive StockID are never merged.
                if ((Stocks.Count > 0) && (Stocks[Stocks.Count - 1].StockID == obj.StockID) && (obj.StockID > 0)) 
                    Stocks[Stocks.Count - 1].ReservedQty += obj.ReservedQty; //ilość zarezerwowana
                else 
                    Stocks.Add(obj);
			}
			return true;
		}

		/// <summary>
		/// Appends one entry per component with MinQty above 0, joined to each of its stock rows. A
		/// component stocked in two stores gives two entries, and one with no stock gives one entry
		/// with stock fields unset. Component.* supplies the component columns under their table
		/// names, hence the different keys from StocksLoadByFilter. The photo is always read.
		/// Reservations are not joined, and SN restarts at 1 regardless of what Stocks already
		/// holds.
		/// </summary>
		public override bool StocksLoadAllComps(BindingList<ClassComponentEx> Stocks)
		{
			if (Connection.State != System.Data.ConnectionState.Open)
			{
				return false;
			}

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT Stock.ID AS sid, Stock.Num, Stock.Price, Component.*, Body.Name AS b_name, Manufact.Name AS m_name, Groups.ID AS gid, Groups.Name AS g_name," +
                " Unit.Symbol, Store.ID AS s_id, Store.Name AS s_name FROM Component" +
                " LEFT JOIN Stock ON (Component.ID = Stock.Comp) LEFT JOIN Body ON (Component.Body = Body.ID) LEFT JOIN Manufact ON (Component.Manufact = Manufact.ID)" +
                " LEFT JOIN Groups ON (Component.\"Group\" = Groups.ID) LEFT JOIN Unit ON (Component.UnitID = Unit.ID)" +
                " LEFT JOIN Store ON (Stock.Store = Store.ID) WHERE MinQty > 0 ORDER BY Component.Name", Connection);

			Adapter.SelectCommand = cmd;
			System.Data.DataSet ds = new System.Data.DataSet();
			Adapter.Fill(ds);
            int i = 0;
            foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
			{
                i++;
                ClassComponentEx obj = new ClassComponentEx();
                obj.SN = i;
                if (!dr.IsNull("sid")) obj.StockID = (int)dr["sid"];
                obj.ID = (int)dr["ID"];
                obj.Name = (string)dr["Name"];
                if (!dr.IsNull("gid")) obj.Group.ID = (int)dr["gid"];
                if (!dr.IsNull("g_name")) obj.Group.Name = (string)dr["g_name"];
                if (!dr.IsNull("UnitID")) obj.Unit.ID = (int)dr["UnitID"];
                if (!dr.IsNull("Symbol")) obj.Unit.Symbol = (string)dr["Symbol"];
                // Component.Store holds the component's default section and is stored as
                // PrioritySection. The stock row's own store arrives separately as s_id and
                // s_name.
                if (!dr.IsNull("Store")) obj.PrioritySection = (int)dr["Store"];
                if (!dr.IsNull("b_name")) obj.Body.Name = (string)dr["b_name"];
                if (!dr.IsNull("m_name")) obj.ManufactName = (string)dr["m_name"];
                if (!dr.IsNull("Num")) obj.Num = Convert.ToDecimal(dr["Num"]);
                if (!dr.IsNull("Price")) obj.Price = Convert.ToSingle(dr["Price"]);
                if (!dr.IsNull("PriceMethod")) obj.PriceMethod = (ClassComponent.ePriceMethod)dr["PriceMethod"];
                if (!dr.IsNull("PriceValue")) obj.PriceValue = Convert.ToSingle(dr["PriceValue"]);
                if (!dr.IsNull("s_id")) obj.Store.ID = (int)dr["s_id"];
                if (!dr.IsNull("s_name")) obj.Store.Name = (string)dr["s_name"];
                if (!dr.IsNull("MinQty")) obj.MinQty = (int)dr["MinQty"];
                if (!dr.IsNull("PartNumber")) obj.PartNumber = (string)dr["PartNumber"];
                if (!dr.IsNull("Photo")) obj.Img.olePhoto = (byte[])dr["Photo"];
                Stocks.Add(obj);
			}
			return true;
		}

		/// <summary>
		/// Removes every Stock row, is not attached to the current Transaction, and reports false
		/// only if the command throws.
		/// </summary>
		public override bool StocksDel()
		{
			NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM Stock", Connection);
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

		/// <summary>
		/// Returns the new Stock ID, or 0 when the insert throws or no ID comes back, so callers
		/// treat 0 as failure.
		/// </summary>
		public override int StockInsert(int StoreID, int CompID, decimal Num, float Price)
		{
			NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO Stock (Store, Comp, Num, Price)" +
				" VALUES (@Store, @Comp, @Num, @Price)", Connection);
			// The insert runs inside the current Transaction. On failure it returns 0, and the
			// caller that owns the transaction rolls it back.
			cmd.Transaction = Transaction;
			cmd.Parameters.AddWithValue("@Store", StoreID);
			cmd.Parameters.AddWithValue("@Comp", CompID);
			cmd.Parameters.AddWithValue("@Num", Num);
			cmd.Parameters.AddWithValue("@Price", Price);

			try
			{
				cmd.ExecuteNonQuery();
			}
			catch
			{
				return 0;
			}
			// The same command object is reused. LASTVAL returns the value most recently produced
			// by a sequence in this session, which after the insert is the new row's ID. The old
			// parameters stay attached but are unused by this text.
			cmd.CommandText = "SELECT LASTVAL()";
			object id = cmd.ExecuteScalar();
			if (id == DBNull.Value) return 0;
			else return Convert.ToInt32(id);
		}

        /// <summary>
        /// Changes a stock quantity relative to its current value: Plus adds DeltaNum, otherwise it
        /// is subtracted. Example: Num 10, Plus false, DeltaNum 3 gives 7. The price is overwritten
        /// only when Price is above 0, which is why StockSub passes 0. Success means the command
        /// did not throw; the number of affected rows is not checked.
        /// </summary>
        public override bool StockUpdate(int ID, bool Plus, decimal DeltaNum, float Price)
        {
            string cmd = "UPDATE Stock";
            if (Plus) cmd += " SET Num = Num + @Num"; else cmd += " SET Num = Num - @Num";
            if (Price > 0) cmd += ", Price = @Price";
            cmd += " WHERE ID = @ID";
            NpgsqlCommand CommandStockUpdate = new NpgsqlCommand(cmd, Connection);
            CommandStockUpdate.Transaction = Transaction;
            CommandStockUpdate.Parameters.AddWithValue("@Num", DeltaNum);
            if (Price > 0) CommandStockUpdate.Parameters.AddWithValue("@Price", Price);
            CommandStockUpdate.Parameters.AddWithValue("@ID", ID);
            try
            {
                CommandStockUpdate.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets Num and Price to the object's absolute values on the stock row identified by
        /// Comp.StockID, not by the component ID.
        /// </summary>
        public override bool StockUpdate(ClassComponentEx Comp)
        {
            NpgsqlCommand CommandStockUpdate = new NpgsqlCommand("UPDATE Stock SET Num = @Num, Price = @Price" +
                " WHERE ID = @ID", Connection);
            CommandStockUpdate.Transaction = Transaction;
            CommandStockUpdate.Parameters.AddWithValue("@Num", Comp.Num);
            CommandStockUpdate.Parameters.AddWithValue("@Price", Comp.Price);
            CommandStockUpdate.Parameters.AddWithValue("@ID", Comp.StockID);
            try
            {
                CommandStockUpdate.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes NewPrice to every stock row of the component, across all stores.
        /// </summary>
        public override bool StockUpdate(int CompID, float NewPrice)
        {
            NpgsqlCommand CommandStockUpdate = new NpgsqlCommand("UPDATE Stock SET Price = @Price" +
                " WHERE Comp = @CompID", Connection);
            CommandStockUpdate.Transaction = Transaction;
            CommandStockUpdate.Parameters.AddWithValue("@Price", NewPrice);
            CommandStockUpdate.Parameters.AddWithValue("@CompID", CompID);
            try
            {
                CommandStockUpdate.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stamps an inventory date. A StoreID or CompID of 0 drops that condition, so passing both
        /// as 0 dates every stock row. The always-true ID &gt; 0 gives the optional AND clauses
        /// something to attach to.
        /// </summary>
        public override bool StockInventoryUpdate(int StoreID, int CompID, DateTime Data)
        {
			string cmd = "UPDATE Stock SET Data = @Data";
			cmd += " WHERE ID > 0";
            if (StoreID != 0) cmd += " AND Store = @StoreID";
            if (CompID != 0) cmd += " AND Comp = @CompID";

            NpgsqlCommand CommandStockUpdate = new NpgsqlCommand(cmd, Connection);
            CommandStockUpdate.Transaction = Transaction;
            CommandStockUpdate.Parameters.AddWithValue("@Data", Data);
            if (StoreID != 0) CommandStockUpdate.Parameters.AddWithValue("@StoreID", StoreID);
            if (CompID != 0) CommandStockUpdate.Parameters.AddWithValue("@CompID", CompID);
            try
            {
                CommandStockUpdate.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes one stock row by ID inside the current Transaction.
        /// </summary>
        public override bool StockDelete(int ID)
        {
            NpgsqlCommand CommandStockDelete = new NpgsqlCommand("DELETE FROM Stock WHERE ID = @ID", Connection);
            CommandStockDelete.Transaction = Transaction;
            CommandStockDelete.Parameters.AddWithValue("@ID", ID);
            try
            {
                CommandStockDelete.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds Num to the component's stock in the given store, creating the row when there is
        /// none. An existing row also gets its price replaced when Price is above 0. If several
        /// rows match store and component, only the first one returned is changed.
        /// </summary>
        public override bool StockAddPriceLast(int StoreID, int CompID, decimal Num, float Price)
        {
            NpgsqlCommand CommandStockLoadByStoreAndComp = new NpgsqlCommand("SELECT * FROM Stock WHERE Store = @Store" +
                " AND Comp = @Comp", Connection);
            // The lookup joins the Transaction so it sees rows inserted earlier in the same
            // transaction. This keeps repeated calls within one transaction updating one row
            // instead of inserting duplicates.
            CommandStockLoadByStoreAndComp.Transaction = Transaction;
            CommandStockLoadByStoreAndComp.Parameters.AddWithValue("@Store", StoreID);
            CommandStockLoadByStoreAndComp.Parameters.AddWithValue("@Comp", CompID);
            Adapter.SelectCommand = CommandStockLoadByStoreAndComp;
            System.Data.DataSet ds = new System.Data.DataSet();
            Adapter.Fill(ds);
            if (ds.Tables[0].Rows.Count > 0)
            {
                int ID = (int)ds.Tables[0].Rows[0]["ID"];
                // Neither a failed update nor a failed insert rolls the Transaction back; the
                // caller that owns it does.
                if (!StockUpdate(ID, true, Num, Price)) return false;
            }
            else
            {
                if (StockInsert(StoreID, CompID, Num, Price) == 0) return false;
            }
            return true;
        }

		/// <summary>
		/// Removes SubNum from a stock row, reading the quantity before and after through StockNum.
		/// A row that would reach exactly zero is deleted, unless ResPosFind reports reservation
		/// positions on it; in that case it is only decremented, so those references still point at
		/// it. It writes through the shared Transaction but does not begin or end one.
		/// </summary>
		public override bool StockSub(int StockID, decimal SubNum)
		{
            bool res = false;
            decimal stockNum = StockNum(StockID);
            // Without negative stock, subtracting more than is held with no reservations matches
            // neither branch. res stays false and nothing is written. Example: held 5, SubNum 5,
            // no reservations deletes the row; SubNum 6 returns false.
            if (!FormMain.Settings.AllowNegativeStocks)
            {
                if ((stockNum > SubNum) || ResPosFind(StockID))
                {
                    res = StockUpdate(StockID, false, SubNum, 0);
                }
                else if (stockNum == SubNum)
                {
                    res = StockDelete(StockID);
                }
            }
            else
            {
                // With negative stock allowed, any amount other than exactly the held quantity, or
                // any reserved row, is decremented and may go below zero.
                if ((stockNum != SubNum) || ResPosFind(StockID))
                {
                    res = StockUpdate(StockID, false, SubNum, 0);
                }
                else if (stockNum == SubNum)
                {
                    res = StockDelete(StockID);
                }
            }
            if (!res) return false;
            // The quantity is read again after the write to confirm it. In the first mode a
            // negative result, possible when a reserved row is decremented past zero, makes the
            // call fail. In the second mode the new value must equal old minus SubNum. The
            // caller's transaction then undoes the write.
            decimal amount = StockNum(StockID);
			if (!FormMain.Settings.AllowNegativeStocks)
			{
                if (amount < 0) return false;
            }
			else
			{
                if (stockNum - SubNum != amount) return false;
			}

			return true;
		}

        //przesunńôcie ze skŇāadnicy do skŇāadnicy
        public override bool StockMove(int newStoreID, ClassComponentEx obj, decimal Num)
        {
            // The new transaction is stored in the shared Transaction field. The commands issued
            // by StockSub and StockAdd pick it up, so the removal from the old store and the
            // addition to the new one are committed or rolled back as one unit. The moved stock
            // keeps obj.Price in the target store.
            Transaction = Connection.BeginTransaction();
            if (!StockSub(obj.StockID, Num))
            {
                Transaction.Rollback();
                return false;
            }
            if (!StockAdd(newStoreID, obj.ID, Num, obj.Price))
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }


		/// <summary>
		/// Sums Qty over all goods rows, or those of one product when ProductID is positive. SUM
		/// over no rows gives NULL, which becomes 0.
		/// </summary>
		public override int GoodsQty(int ProductID = 0)
		{
			string cmd = "SELECT SUM(Qty) FROM Goods";
			if (ProductID > 0) cmd += " WHERE ProductID = " + ProductID.ToString();
			object amount = new NpgsqlCommand(cmd, Connection).ExecuteScalar();
			if (amount == DBNull.Value) return 0;
			else return Convert.ToInt32(amount);
		}

		/// <summary>
		/// Values the goods as Qty times the product's price. Semi and Buy each pick a filter: 0
		/// matches a flag that is 0 or NULL, 1 matches 1, and any other value, such as the default
		/// -1, adds no condition. Rows whose product or price is NULL add nothing, because SQL SUM
		/// skips NULLs.
		/// </summary>
		public override decimal GoodsAmount(int Semi = -1, int Buy = -1)
		{
			string cmd = "SELECT SUM(Goods.Qty * Product.Price) FROM Goods LEFT JOIN Product ON (Goods.ProductID = Product.ID) WHERE Goods.ID > 0";
			if (Semi == 0) cmd += " AND (Product.Goods = 0 OR Product.Goods IS NULL)";
			if (Semi == 1) cmd += " AND Product.Goods = 1";
			if (Buy == 0) cmd += " AND (Product.Own = 0 OR Product.Own IS NULL)";
			if (Buy == 1) cmd += " AND Product.Own = 1";
			object amount = new NpgsqlCommand(cmd, Connection).ExecuteScalar();
			if (amount == DBNull.Value) return 0;
			else return Convert.ToDecimal(amount);
		}

        /// <summary>
        /// Replaces the list contents with goods rows matching the arguments. Goods is cleared
        /// before the connection check, so a closed connection leaves it empty and returns false.
        /// StoreID includes the stores StoreSubset adds. A Kind of 1 or 2 picks products by their
        /// Goods flag, and other values do not filter. ParentID keeps products listed under it in
        /// ProductStruct. Zero or an empty string switches a filter off.
        /// </summary>
        public override bool GoodsLoad(int StoreID, int Kind, int ProductID, int ParentID, string FullText, ClassList<ClassProductEx> Goods)
        {
            Goods.Clear();
            if (Connection.State != System.Data.ConnectionState.Open)
            {
                return false;
            }
            string cmd = "SELECT Goods.*, Product.Name, Product.Description, Product.Weight, Product.PlateX, Product.PlateY, Product.Height," +
                " Product.Price, Product.Kind, Store.ID AS st_id, Store.Name AS st_name FROM Goods" +
                " LEFT JOIN Product ON (Goods.ProductID = Product.ID) LEFT JOIN Store ON (Goods.StoreID = Store.ID)" +
                " WHERE Goods.ID > 0";
            if (StoreID != 0)
			{
            	string subset = StoreID.ToString();
            	StoreSubset(StoreID, ref subset);
                cmd += " AND Goods.StoreID IN (" + subset + ")";
            }
            if (Kind == 1) cmd += " AND (Product.Goods IS NULL OR Product.Goods = 0)";
            if (Kind == 2) cmd += " AND Product.Goods = 1";
            if (ParentID != 0) cmd += " AND Product.ID IN (SELECT ProductID FROM ProductStruct WHERE ParentID = " + ParentID.ToString() + ")";
            if (ProductID != 0) cmd += " AND Product.ID = " + ProductID.ToString();
            // Unlike the stock search, this uses case-sensitive LIKE and checks only name and
            // description.
            if (FullText != "") cmd += " AND (Product.Name LIKE @FullText OR Product.Description LIKE @FullText)";
			cmd += " ORDER BY Product.Name";

            NpgsqlCommand cmd1 = new NpgsqlCommand(cmd, Connection);
            if (FullText != "") cmd1.Parameters.AddWithValue("@FullText", "%" + FullText + "%");
            Adapter.SelectCommand = cmd1;
            System.Data.DataSet ds = new System.Data.DataSet();
            Adapter.Fill(ds);
            foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
            {
                ClassProductEx obj = new ClassProductEx();
                obj.SN = Goods.Count + 1;
                obj.GoodID = (int)dr["ID"];
                obj.ID = (int)dr["ProductID"];
                if (!dr.IsNull("Name")) obj.Name = (string)dr["Name"];
                if (!dr.IsNull("Description")) obj.Description = (string)dr["Description"];
                if (!dr.IsNull("Weight")) obj.Weight = (decimal)dr["Weight"];
                if (!dr.IsNull("PlateX")) obj.PlateX = (int)dr["PlateX"];
                if (!dr.IsNull("PlateY")) obj.PlateY = (int)dr["PlateY"];
                if (!dr.IsNull("Height")) obj.Height = (int)dr["Height"];
                if (!dr.IsNull("Price")) obj.Price = Convert.ToSingle(dr["Price"]);
				if (!dr.IsNull("Kind")) obj.Kind = (ClassProduct.eKind)dr["Kind"];
				if (!dr.IsNull("st_id")) obj.Store.ID = (int)dr["st_id"];
                if (!dr.IsNull("st_name")) obj.Store.Name = (string)dr["st_name"];
                // Qty is read without a null test, so the code expects every Goods row to have
                // one.
                obj.QtyStock = (int)dr["Qty"];
                Goods.Add(obj);
            }
            return true;
        }

        /// <summary>
        /// Refills the given object from the goods row with its GoodID. It returns false when the
        /// connection is closed or no row matches. It joins the current Transaction, so uncommitted
        /// changes are visible. Price and Kind are not loaded here, unlike GoodsLoad.
        /// </summary>
        public override bool GoodLoad(ClassProductEx obj)
        {
            if (Connection.State != System.Data.ConnectionState.Open)
            {
                return false;
            }
            NpgsqlCommand CommandGoodLoad = new NpgsqlCommand("SELECT Goods.*, Product.Name, Product.Description, Product.Weight, Product.PlateX, Product.PlateY, Product.Height," +
                " Store.ID AS st_id, Store.Name AS st_name FROM Goods" +
                " LEFT JOIN Product ON (Goods.ProductID = Product.ID) LEFT JOIN Store ON (Goods.StoreID = Store.ID)" +
                " WHERE Goods.ID = @GoodID", Connection);
            CommandGoodLoad.Transaction = Transaction;
            CommandGoodLoad.Parameters.AddWithValue("@GoodID", obj.GoodID);
            Adapter.SelectCommand = CommandGoodLoad;
            System.Data.DataSet ds = new System.Data.DataSet();
            Adapter.Fill(ds);
            if (ds.Tables[0].Rows.Count == 0) return false;
            foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
            {
                obj.GoodID = (int)dr["ID"];
                obj.ID = (int)dr["ProductID"];
            	if (!dr.IsNull("Name")) obj.Name = (string)dr["Name"];
                if (!dr.IsNull("Description")) obj.Description = (string)dr["Description"];
            if (!dr.IsNull("Weight")) obj.Weight = (decimal)dr["Weight"];
            if (!dr.IsNull("PlateX")) obj.PlateX = (int)dr["PlateX"];
            if (!dr.IsNull("PlateY")) obj.PlateY = (int)dr["PlateY"];
            if (!dr.IsNull("Height")) obj.Height = (int)dr["Height"];
				if (!dr.IsNull("st_id")) obj.Store.ID = (int)dr["st_id"];
                if (!dr.IsNull("st_name")) obj.Store.Name = (string)dr["st_name"];
                obj.QtyStock = (int)dr["Qty"];
            }
            return true;
        }

        /// <summary>
        /// Inserts a goods row from the object. A store ID of 0 is written as NULL. It returns the
        /// new ID via LASTVAL on the same session, or 0 on any failure.
        /// </summary>
        public override int GoodAdd(ClassProductEx obj)
        {
            NpgsqlCommand CommandGoodAdd = new NpgsqlCommand("INSERT INTO Goods (StoreID, ProductID, Qty" +
                ") VALUES (@StoreID, @ProductID, @Qty)", Connection);
            CommandGoodAdd.Transaction = Transaction;
            if (obj.Store.ID != 0) CommandGoodAdd.Parameters.AddWithValue("@StoreID", obj.Store.ID);
            else CommandGoodAdd.Parameters.AddWithValue("@StoreID", DBNull.Value);
            CommandGoodAdd.Parameters.AddWithValue("@ProductID", obj.ID);
            CommandGoodAdd.Parameters.AddWithValue("@Qty", obj.QtyStock);
            try
            {
                CommandGoodAdd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }
            CommandGoodAdd.CommandText = "SELECT LASTVAL()";
            object id = CommandGoodAdd.ExecuteScalar();
            if (id == DBNull.Value) return 0;
            else return Convert.ToInt32(id);
        }

        /// <summary>
        /// Same insert as the object overload, but reports only success or failure, not the new ID.
        /// </summary>
        public override bool GoodAdd(int StoreID, int ProductID, int Qty)
        {
            NpgsqlCommand CommandGoodAdd = new NpgsqlCommand("INSERT INTO Goods (StoreID, ProductID, Qty" +
                ") VALUES (@StoreID, @ProductID, @Qty)", Connection);
            CommandGoodAdd.Transaction = Transaction;
            if (StoreID != 0) CommandGoodAdd.Parameters.AddWithValue("@StoreID", StoreID);
            else CommandGoodAdd.Parameters.AddWithValue("@StoreID", DBNull.Value);
            CommandGoodAdd.Parameters.AddWithValue("@ProductID", ProductID);
            CommandGoodAdd.Parameters.AddWithValue("@Qty", Qty);
            try
            {
                CommandGoodAdd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Overwrites store, product and quantity of the row with obj.GoodID. A store ID of 0 again
        /// becomes NULL.
        /// </summary>
        public override bool GoodEdit(ClassProductEx obj)
        {
            NpgsqlCommand CommandGoodEdit = new NpgsqlCommand("UPDATE Goods SET StoreID = @StoreID, ProductID = @ProductID, Qty = @Qty WHERE ID = @ID", Connection);
            CommandGoodEdit.Transaction = Transaction;
            if (obj.Store.ID != 0) CommandGoodEdit.Parameters.AddWithValue("@StoreID", obj.Store.ID);
            else CommandGoodEdit.Parameters.AddWithValue("@StoreID", DBNull.Value);
            CommandGoodEdit.Parameters.AddWithValue("@ProductID", obj.ID);
            CommandGoodEdit.Parameters.AddWithValue("@Qty", obj.QtyStock);
            CommandGoodEdit.Parameters.AddWithValue("@ID", obj.GoodID);
            try
            {
                CommandGoodEdit.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds Qty to the stored quantity in one statement, so the increment is computed by the
        /// database rather than from a value read earlier.
        /// </summary>
        public override bool GoodAddQty(int ID, int Qty)
        {
            NpgsqlCommand CommandGoodAddQty = new NpgsqlCommand("UPDATE Goods SET Qty = Qty + @Qty WHERE ID = @ID", Connection);
            CommandGoodAddQty.Transaction = Transaction;
            CommandGoodAddQty.Parameters.AddWithValue("@Qty", Qty);
            CommandGoodAddQty.Parameters.AddWithValue("@ID", ID);
            try
            {
                CommandGoodAddQty.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        public override bool GoodSubQty(int ID, int Qty)
        {
            NpgsqlCommand CommandGoodSubQty = new NpgsqlCommand("UPDATE Goods SET Qty = Qty - @Qty WHERE ID = @ID", Connection);
            CommandGoodSubQty.Transaction = Transaction;
            CommandGoodSubQty.Parameters.AddWithValue("@Qty", Qty);
            CommandGoodSubQty.Parameters.AddWithValue("@ID", ID);
            try
            {
                // The command must affect exactly one row, so an unknown ID returns false here,
                // unlike the other update methods.
                if (CommandGoodSubQty.ExecuteNonQuery() != 1) return false;
            }
            catch
            {
                return false;
            }
            return true;
        }

        public override bool GoodDelete(int ID)
        {
            NpgsqlCommand CommandGoodDelete = new NpgsqlCommand("DELETE FROM Goods WHERE ID = @ID", Connection);
            CommandGoodDelete.Transaction = Transaction;
            CommandGoodDelete.Parameters.AddWithValue("@ID", ID);
            try
            {
                CommandGoodDelete.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A StoreID of 0 or below deletes every goods row; a positive one limits the delete to
        /// that store.
        /// </summary>
        public override bool GoodsDelete(int StoreID)
        {
            string cmd = "DELETE FROM Goods";
            if (StoreID > 0) cmd += " WHERE StoreID = @StoreID";
            NpgsqlCommand CommandGoodsDelete = new NpgsqlCommand(cmd, Connection);
            CommandGoodsDelete.Transaction = Transaction;
            if (StoreID > 0) CommandGoodsDelete.Parameters.AddWithValue("@StoreID", StoreID);
            try
            {
                CommandGoodsDelete.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the highest goods ID for the product holding at least Qty, optionally in one
        /// store, or 0 when none qualifies, since MAX over no rows is NULL. Example: rows ID 4 with
        /// Qty 10 and ID 9 with Qty 2, asked for 5, gives 4.
        /// </summary>
        public override int GoodFind(ClassProduct obj, int Qty, int StoreID = 0)
        {
            int res = 0;
            string cmd = "SELECT MAX (ID) FROM Goods WHERE ProductID = @ProductID AND Qty >= @Qty";
            if (StoreID != 0) cmd += " AND StoreID = @StoreID";
            NpgsqlCommand CommandGoodFind = new NpgsqlCommand(cmd, Connection);

            CommandGoodFind.Transaction = Transaction;
            CommandGoodFind.Parameters.AddWithValue("@ProductID", obj.ID); 
            CommandGoodFind.Parameters.AddWithValue("@Qty", Qty);
            if (StoreID != 0) CommandGoodFind.Parameters.AddWithValue("@StoreID", StoreID);
            object goodIDobj = CommandGoodFind.ExecuteScalar();
            if ((goodIDobj != DBNull.Value) && (goodIDobj != null))
            {
                res = Convert.ToInt32(goodIDobj);
            }
            return res;
        }
    }
}

/*
 * Reads and writes purchase orders, their positions and production batches in a MySQL database
 * through the shared Connection, Transaction and Adapter members of this partial class. Load
 * methods empty the caller's list, build a SELECT from the filter, fill a DataSet through Adapter
 * and map each row to an object, numbering it by its place in the list. Add methods insert on the
 * current Transaction and then read the new key with SELECT @@IDENTITY on the same connection,
 * returning 0 if the insert fails. Edit and delete methods report failure as false instead of
 * throwing.
 */
using System;
using System.Globalization;
using MySql.Data.MySqlClient;

namespace Comp
{
    public partial class ClassDB_MySQL : ClassDB
    {
        /// <summary>
        /// Fills Orders with one ClassOrder per matching order, newest Data first. The list is
        /// cleared before the connection check, so a closed connection returns false with the list
        /// left empty. The SQL text and the command parameters are added under the same three
        /// conditions, so any new filter must add both its clause and its parameter or the command
        /// will fail on an unbound name.
        /// </summary>
        public override bool OrdersLoad(ClassFilterRec Filter, ClassList<ClassOrder> Orders)
        {
            Orders.Clear();

            if (Connection.State != System.Data.ConnectionState.Open) return false;

            // The correlated subqueries give per-order figures: order value, count of Doc rows,
            // sum of PayOrder amounts, ordered quantity, and received quantity summed from Rec
            // rows belonging to the order's documents. LinkOrder is joined only so the
            // customer-order filter has a column to test.
            string sql = "SELECT o.ID, o.Data AS o_data, o.Num, o.Provider, o.State, o.Note, o.DataD, o.InvoiceNum, o.InvoicePath, o.CurrID, o.Tax, o.BatchID, o.ContractID, p.Name AS p_name, c.Symbol AS c_sym, b.Num AS b_num, (SELECT SUM(Qty * Price) FROM OrderPos WHERE OrderPos.OrderID = o.ID) AS Total, (SELECT COUNT(ID) FROM Doc WHERE Doc.OrderID = o.ID) AS InvoicesQty, (SELECT SUM(Amount) FROM PayOrder WHERE PayOrder.OrderID = o.ID) AS AmountPay, (SELECT SUM(Qty) FROM OrderPos WHERE OrderPos.OrderID = o.ID) AS OrderedQty, (SELECT SUM(Num) FROM Rec, Doc WHERE Doc.OrderID = o.ID AND Rec.Doc = Doc.ID) AS ReceivedQty FROM Orders AS o LEFT JOIN Providers AS p ON (o.Provider = p.ID) LEFT JOIN OrderPos ON (o.ID = OrderPos.OrderID) LEFT JOIN Curr AS c ON (o.CurrID = c.ID) LEFT JOIN Batch AS b ON (o.BatchID = b.ID) LEFT JOIN LinkOrder ON (o.ID = LinkOrder.SuppOrderID)";
            // The always-true ID > 0 condition lets every optional filter below begin with AND.
            sql += " WHERE o.ID > 0";
            if (Filter.Provider.ID > 0) sql += " AND o.Provider = @ProviderID";
            if (Filter.CustomerOrder.ID > 0) sql += " AND LinkOrder.CustOrderID = @CustOrderID";
            if (Filter.State > 0) sql += " AND o.State = @State";
            // Every non-aggregated column in the SELECT is listed here, so the joins to OrderPos
            // and LinkOrder collapse into one row per order. Total is the sum of Qty * Price.
            sql += " GROUP BY o.ID, o.Data, o.Num, o.Provider, o.State, o.Note, o.DataD, o.InvoiceNum, o.InvoicePath, o.CurrID, o.Tax, o.BatchID, o.ContractID, p.Name, c.Symbol, b.Num ORDER BY o.Data DESC";

            MySqlCommand cmd = new MySqlCommand(sql, Connection);

            if (Filter.Provider.ID > 0) cmd.Parameters.AddWithValue("@ProviderID", Filter.Provider.ID);
            if (Filter.CustomerOrder.ID > 0) cmd.Parameters.AddWithValue("@CustOrderID", Filter.CustomerOrder.ID);
            if (Filter.State > 0) cmd.Parameters.AddWithValue("@State", Filter.State);

            // Adapter is shared by all load methods, so each call replaces its SelectCommand
            // before Fill.
            Adapter.SelectCommand = cmd;

            System.Data.DataSet ds = new System.Data.DataSet();

            Adapter.Fill(ds);

            foreach (System.Data.DataRow row in ds.Tables[0].Rows)
            {
                ClassOrder Order = new ClassOrder();

                // SN is a 1-based running number in the sort order, not a database value.
                Order.SN = Orders.Count + 1;
                // Direct casts need the column to arrive as exactly that .NET type; aggregate
                // columns below go through Convert because SUM and COUNT can come back as decimal
                // or long.
                Order.ID = (int)row["ID"];
                Order.Data = (DateTime)row["o_data"];
                Order.Num = (string)row["Num"];
                Order.Provider.ID = (int)row["Provider"];
                Order.Provider.Name = (string)row["p_name"];
                Order.State = (int)row["State"];
                // Nullable columns are read only when present, so the ClassOrder defaults stay in
                // place for NULL.
                if (!row.IsNull("Note")) Order.Note = (string)row["Note"];
                if (!row.IsNull("DataD")) Order.DataD = (DateTime)row["DataD"];
                if (!row.IsNull("InvoiceNum")) Order.InvoiceNum = (string)row["InvoiceNum"];
                if (!row.IsNull("InvoicePath")) Order.InvoiceFile = (string)row["InvoicePath"];
                if (!row.IsNull("CurrID")) Order.Curr.ID = (int)row["CurrID"];
                if (!row.IsNull("c_sym")) Order.Curr.Symbol = (string)row["c_sym"];
                // Total is NULL for an order with no positions, because its SUM subquery
                // matches no rows.
                if (!row.IsNull("Total")) Order.Total = Convert.ToDecimal(row["Total"]);
                if (!row.IsNull("InvoicesQty")) Order.InvoicesQty = Convert.ToInt32(row["InvoicesQty"]);
                if (!row.IsNull("AmountPay")) Order.AmountPay = Convert.ToDecimal(row["AmountPay"]);
                if (!row.IsNull("OrderedQty")) Order.OrderedQty = Convert.ToDecimal(row["OrderedQty"]);
                if (!row.IsNull("ReceivedQty")) Order.ReceivedQty = Convert.ToDecimal(row["ReceivedQty"]);
                if (!row.IsNull("Tax")) Order.Tax = Convert.ToInt32(row["Tax"]);
                if (!row.IsNull("BatchID")) Order.Batch.ID = (int)row["BatchID"];
                if (!row.IsNull("b_num")) Order.Batch.Num = (string)row["b_num"];
                if (!row.IsNull("ContractID")) Order.Contract.ID = (int)row["ContractID"];

                Orders.Add(Order);
            }

            return true;
        }

        /// <summary>
        /// Inserts obj and returns its new ID, or 0 when the insert throws or no identity comes
        /// back. For example, if the row receives ID 57, the method returns 57 and the caller can
        /// store it in obj.ID.
        /// </summary>
        public override int OrderAdd(ClassOrder obj)
        {
            MySqlCommand cmd = new MySqlCommand("INSERT INTO Orders (Data, Num, Provider, State, Note, DataD, InvoiceNum, InvoicePath, CurrID, Tax, BatchID, ContractID) VALUES (@Data, @Num, @Provider, @State, @Note, @DataD, @InvoiceNum, @InvoicePath, @CurrID, @Tax, @BatchID, @ContractID)", Connection);
            // Runs inside the current Transaction, so the row only persists if that transaction is
            // committed by the caller.
            cmd.Transaction = Transaction;
            cmd.Parameters.AddWithValue("@Data", obj.Data);
            cmd.Parameters.AddWithValue("@Num", obj.Num);
            cmd.Parameters.AddWithValue("@Provider", obj.Provider.ID);
            cmd.Parameters.AddWithValue("@State", obj.State);
            cmd.Parameters.AddWithValue("@Note", obj.Note);
            cmd.Parameters.AddWithValue("@DataD", obj.DataD);
            cmd.Parameters.AddWithValue("@InvoiceNum", obj.InvoiceNum);
            cmd.Parameters.AddWithValue("@InvoicePath", obj.InvoiceFile);
            // An ID of 0 stands for no link, and is stored as NULL rather than 0; the load methods
            // then leave those references at their defaults.
            if (obj.Curr.ID != 0 ) cmd.Parameters.AddWithValue("@CurrID", obj.Curr.ID); else cmd.Parameters.AddWithValue("@CurrID", DBNull.Value);
            cmd.Parameters.AddWithValue("@Tax", obj.Tax);
            if (obj.Batch.ID != 0) cmd.Parameters.AddWithValue("@BatchID", obj.Batch.ID); else cmd.Parameters.AddWithValue("@BatchID", DBNull.Value);
            if (obj.Contract.ID != 0) cmd.Parameters.AddWithValue("@ContractID", obj.Contract.ID); else cmd.Parameters.AddWithValue("@ContractID", DBNull.Value);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                return 0;
            }

            // The same command object is reused; the leftover parameters are not referenced by
            // this text. @@IDENTITY is read on the same connection right after the insert so it
            // returns that insert's key.
            cmd.CommandText = "SELECT @@IDENTITY";
            object id = cmd.ExecuteScalar();
            if (id == DBNull.Value)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(id);
            }
        }

        /// <summary>
        /// Overwrites every stored column of the order with ID obj.ID from obj, so fields the
        /// caller did not fill replace the saved values. Returns false if the statement throws; an
        /// ID matching no row still returns true.
        /// </summary>
        public override bool OrderEdit(ClassOrder obj)
        {
            MySqlCommand cmd = new MySqlCommand("UPDATE Orders SET Data = @Data, Num = @Num, Provider = @Provider, State = @State, Note = @Note, DataD = @DataD, InvoiceNum = @InvoiceNum, InvoicePath = @InvoicePath, CurrID = @CurrID, Tax = @Tax, BatchID = @BatchID, ContractID = @ContractID WHERE ID = @ID", Connection);
            cmd.Parameters.AddWithValue("@Data", obj.Data);
            cmd.Parameters.AddWithValue("@Num", obj.Num);
            cmd.Parameters.AddWithValue("@Provider", obj.Provider.ID);
            cmd.Parameters.AddWithValue("@State", obj.State);
            cmd.Parameters.AddWithValue("@Note", obj.Note);
            cmd.Parameters.AddWithValue("@DataD", obj.DataD);
            cmd.Parameters.AddWithValue("@InvoiceNum", obj.InvoiceNum);
            cmd.Parameters.AddWithValue("@InvoicePath", obj.InvoiceFile);
            if (obj.Curr.ID != 0) cmd.Parameters.AddWithValue("@CurrID", obj.Curr.ID); else cmd.Parameters.AddWithValue("@CurrID", DBNull.Value);
            cmd.Parameters.AddWithValue("@Tax", obj.Tax);
            if (obj.Batch.ID != 0) cmd.Parameters.AddWithValue("@BatchID", obj.Batch.ID); else cmd.Parameters.AddWithValue("@BatchID", DBNull.Value);
            if (obj.Contract.ID != 0) cmd.Parameters.AddWithValue("@ContractID", obj.Contract.ID); else cmd.Parameters.AddWithValue("@ContractID", DBNull.Value);
            // The WHERE key is added last; AddWithValue binds by name, so its position only
            // matters for readability.
            cmd.Parameters.AddWithValue("@ID", obj.ID);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Changes only the State column, leaving the rest of the order untouched; this is the
        /// lighter path when the rest of the order needs no change.
        /// </summary>
        public override bool OrderEditState(int ID, int State)
        {
            MySqlCommand cmd = new MySqlCommand("UPDATE Orders SET State = @State WHERE ID = @ID", Connection);
            cmd.Parameters.AddWithValue("@State", State);
            cmd.Parameters.AddWithValue("@ID", ID);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Deletes the single order with this ID; the statement touches only the Orders table, and
        /// anything in OrderPos referring to it is left to the database.
        /// </summary>
        public override bool OrderDel(int ID)
        {
            MySqlCommand cmd = new MySqlCommand("DELETE FROM Orders WHERE ID = @ID", Connection);
            cmd.Parameters.AddWithValue("@ID", ID);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Removes every row of Orders with no condition.
        /// </summary>
        public override bool OrdersDel()
        {
            MySqlCommand cmd = new MySqlCommand("DELETE FROM Orders", Connection);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Counts order positions; State 0 counts all of them, while a positive State counts only
        /// positions whose order has that state.
        /// </summary>
        public override int OrderPosCount(int State = 0)
        {
            string sql = "SELECT COUNT(OrderPos.ID) FROM OrderPos LEFT JOIN Orders ON (OrderPos.OrderID = Orders.ID)";
            if (State > 0) sql += " WHERE State = @State";

            MySqlCommand cmd = new MySqlCommand(sql, Connection);
            if (State > 0) cmd.Parameters.AddWithValue("@State", State);
            object ret = cmd.ExecuteScalar();
            if (ret == DBNull.Value)
                return 0;
            else
                return Convert.ToInt32(ret);
        }

        /// <summary>
        /// Fills Positions with one ClassOrderPos per matching position, sorted by component name,
        /// and writes a log line before and after the load with the row count.
        /// </summary>
        public override bool OrderPosLoad(ClassFilterRec Filter, ClassList<ClassOrderPos> Positions)
        {
            ClassLog.WriteEx("OrderPosLoad Loading");

            Positions.Clear();

            if (Connection.State != System.Data.ConnectionState.Open)
                return false;

            // Each position row carries its component, manufacturer, body, unit and store, plus
            // its order, provider and currency. QtyReceived sums Rec.Num only for documents of
            // this position's order and only for this position's component.
            string sql = "SELECT OrderPos.*, c.Name AS c_name, c.Code AS c_code, c.PartNumber AS c_pn, o.State AS o_st, o.DataD AS o_dd, o.InvoiceNum AS o_in, o.InvoicePath AS o_ip, o.Num AS o_num, o.Note AS o_note, m.Name AS m_name, b.ID AS bid, b.Name AS b_name, p.ID AS pid, p.Name AS p_name, u.ID AS uid, u.Symbol AS u_sym, Curr.ID AS cur_id, Curr.Symbol AS cur_sym, s.ID AS sid, s.Name AS s_name, (SELECT SUM(Num) FROM Rec, Doc WHERE Rec.Comp = OrderPos.CompID AND Doc.OrderID = OrderPos.OrderID AND Rec.Doc = Doc.ID) AS QtyReceived FROM OrderPos LEFT JOIN Component AS c ON (OrderPos.CompID = c.ID) LEFT JOIN Orders AS o ON (OrderPos.OrderID = o.ID) LEFT JOIN Providers AS p ON (o.Provider = p.ID) LEFT JOIN Curr ON (o.CurrID = Curr.ID) LEFT JOIN Manufact AS m ON (c.Manufact = m.ID) LEFT JOIN Body AS b ON (c.Body = b.ID) LEFT JOIN Unit AS u ON (c.UnitID = u.ID) LEFT JOIN Store AS s ON (c.Store = s.ID) WHERE OrderPos.ID > 0";
            if (Filter.CompID > 0) sql += " AND OrderPos.CompID = @CompID";
            if (Filter.Order > 0) sql += " AND OrderPos.OrderID = @OrderID";
            if (Filter.State > 0) sql += " AND o.State = @State";
            if (Filter.ItemID > 0) sql += " AND OrderPos.ItemID = @ItemID";
            // An IN list cannot be bound as one parameter, so the comma-separated Filter.Orders is
            // inlined after OrderIdListSafe reduces it to integers only.
            if (Filter.Orders != "") sql += " AND OrderPos.OrderID IN (" + OrderIdListSafe(Filter.Orders) + ")";
            sql += " ORDER BY c.Name";

            MySqlCommand cmd = new MySqlCommand(sql, Connection);

            if (Filter.CompID > 0) cmd.Parameters.AddWithValue("@CompID", Filter.CompID);
            if (Filter.Order > 0) cmd.Parameters.AddWithValue("@OrderID", Filter.Order);
            if (Filter.State > 0) cmd.Parameters.AddWithValue("@State", Filter.State);
            if (Filter.ItemID > 0) cmd.Parameters.AddWithValue("@ItemID", Filter.ItemID);

            Adapter.SelectCommand = cmd;

            System.Data.DataSet ds = new System.Data.DataSet();

            Adapter.Fill(ds);

            foreach (System.Data.DataRow row in ds.Tables[0].Rows)
            {
                ClassOrderPos pos = new ClassOrderPos();

                pos.SN = Positions.Count + 1;
                pos.ID = (int)row["ID"];
                pos.Order.ID = (int)row["OrderID"];
                if (!row.IsNull("CompID")) pos.Comp.ID = (int)row["CompID"];
                if (!row.IsNull("c_name")) pos.Comp.Name = (string)row["c_name"];
                if (!row.IsNull("c_code")) pos.Comp.Code = (string)row["c_code"];
                if (!row.IsNull("c_pn")) pos.Comp.PartNumber = (string)row["c_pn"];
                if (!row.IsNull("m_name")) pos.Comp.ManufactName = (string)row["m_name"];
                if (!row.IsNull("bid")) pos.Comp.Body.ID = (int)row["bid"];
                if (!row.IsNull("b_name")) pos.Comp.Body.Name = (string)row["b_name"];
                if (!row.IsNull("uid")) pos.Comp.Unit.ID = (int)row["uid"];
                if (!row.IsNull("u_sym")) pos.Comp.Unit.Symbol = (string)row["u_sym"];
                if (!row.IsNull("sid")) pos.Comp.Store.ID = (int)row["sid"];
                if (!row.IsNull("s_name")) pos.Comp.Store.Name = (string)row["s_name"];
                // Qty and Price are read without a null check, so both columns are expected to
                // always hold a value; Price is converted to float.
                pos.QtyOrdered = Convert.ToDecimal(row["Qty"]);
                if (!row.IsNull("QtyReceived")) pos.QtyReceived = Convert.ToDecimal(row["QtyReceived"]);
                pos.Price = Convert.ToSingle(row["Price"]);
                pos.Order.State = (int)row["o_st"];
                if (!row.IsNull("o_dd")) pos.Order.DataD = (DateTime)row["o_dd"];
                if (!row.IsNull("o_in")) pos.Order.InvoiceNum = (string)row["o_in"];
                if (!row.IsNull("o_ip")) pos.Order.InvoiceFile = (string)row["o_ip"];
                if (!row.IsNull("o_num")) pos.Order.Num = (string)row["o_num"];
                if (!row.IsNull("o_note")) pos.Order.Note = (string)row["o_note"];
                if (!row.IsNull("pid")) pos.Order.Provider.ID = (int)row["pid"];
                if (!row.IsNull("p_name")) pos.Order.Provider.Name = (string)row["p_name"];
                if (!row.IsNull("cur_id")) pos.Order.Curr.ID = (int)row["cur_id"];
                if (!row.IsNull("cur_sym")) pos.Order.Curr.Symbol = (string)row["cur_sym"];
                if (!row.IsNull("UnitID")) pos.Unit.ID = (int)row["UnitID"];
                // Item and Serv get new objects only when their IDs are present; otherwise they
                // keep whatever ClassOrderPos set, which OrderPosAdd guards against being null.
                if (!row.IsNull("ItemID")) pos.Item = new ClassProduct() { ID = (int)row["ItemID"] };
                if (!row.IsNull("ServID")) pos.Serv = new ClassRefService() { ID = (int)row["ServID"] };
                if(!row.IsNull("Status")) pos.Status = (int)row["Status"];

                Positions.Add(pos);
            }

            ClassLog.WriteEx("OrderPosLoad Loaded - " + ds.Tables[0].Rows.Count.ToString());
            return true;
        }

        /// <summary>
        /// Rebuilds a comma-separated ID list keeping only parts that parse as integers in the
        /// invariant culture, re-formatted the same way. For example " 12, abc,7 " becomes "12,7";
        /// "-3" is kept as "-3"; a null input gives an empty string.
        /// </summary>
        private static string OrderIdListSafe(string ids)
        {
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
            if (ids != null)
            {
                foreach (string part in ids.Split(','))
                {
                    int id;
                    if (int.TryParse(part.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                        list.Add(id.ToString(CultureInfo.InvariantCulture));
                }
            }
            return string.Join(",", list);
        }

        /// <summary>
        /// Inserts a position on the current Transaction and returns its new ID, or 0 on failure,
        /// following the same pattern as OrderAdd.
        /// </summary>
        public override int OrderPosAdd(ClassOrderPos obj)
        {
            // Status is not part of this INSERT, so a new position gets whatever the column
            // default is.
            MySqlCommand cmd = new MySqlCommand("INSERT INTO OrderPos (OrderID, CompID, Qty, Price, UnitID, ItemID, ServID) VALUES (@OrderID, @CompID, @Qty, @Price, @UnitID, @ItemID, @ServID)", Connection);
            cmd.Transaction = Transaction;
            cmd.Parameters.AddWithValue("@OrderID", obj.Order.ID);
            // CompID, UnitID, ItemID and ServID are stored as NULL when their ID is 0 or the
            // object is absent, so a position can refer to a component, a product item, a service
            // or a mix of these.
            if (obj.Comp.ID != 0) cmd.Parameters.AddWithValue("@CompID", obj.Comp.ID); else cmd.Parameters.AddWithValue("@CompID", DBNull.Value);
            cmd.Parameters.AddWithValue("@Qty", obj.QtyOrdered);
            cmd.Parameters.AddWithValue("@Price", obj.Price);
            if (obj.Unit.ID != 0) cmd.Parameters.AddWithValue("@UnitID", obj.Unit.ID); else cmd.Parameters.AddWithValue("@UnitID", DBNull.Value);
            if (obj.Item != null && obj.Item.ID != 0) cmd.Parameters.AddWithValue("@ItemID", obj.Item.ID); else cmd.Parameters.AddWithValue("@ItemID", DBNull.Value);
            if (obj.Serv != null && obj.Serv.ID != 0) cmd.Parameters.AddWithValue("@ServID", obj.Serv.ID); else cmd.Parameters.AddWithValue("@ServID", DBNull.Value);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                return 0;
            }

            cmd.CommandText = "SELECT @@IDENTITY";
            object id = cmd.ExecuteScalar();
            if (id == DBNull.Value)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(id);
            }
        }

        /// <summary>
        /// Updates a position and, only after a successful update, raises EventOrderPosRefresh so
        /// listeners can reload. ServID is not in this UPDATE, so an edit keeps the stored service
        /// link.
        /// </summary>
        public override bool OrderPosEdit(ClassOrderPos obj)
        {
            MySqlCommand cmd = new MySqlCommand("UPDATE OrderPos SET OrderID = @OrderID, CompID = @CompID, Qty = @Qty, Price = @Price, UnitID = @UnitID, ItemID = @ItemID, Status = @Status WHERE ID = @ID", Connection);
            cmd.Parameters.AddWithValue("@OrderID", obj.Order.ID);
            if (obj.Comp.ID != 0) cmd.Parameters.AddWithValue("@CompID", obj.Comp.ID); else cmd.Parameters.AddWithValue("@CompID", DBNull.Value);
            cmd.Parameters.AddWithValue("@Qty", obj.QtyOrdered);
            cmd.Parameters.AddWithValue("@Price", obj.Price);
            if (obj.Unit.ID != 0) cmd.Parameters.AddWithValue("@UnitID", obj.Unit.ID); else cmd.Parameters.AddWithValue("@UnitID", DBNull.Value);
            if (obj.Item != null && obj.Item.ID != 0) cmd.Parameters.AddWithValue("@ItemID", obj.Item.ID); else cmd.Parameters.AddWithValue("@ItemID", DBNull.Value);
            cmd.Parameters.AddWithValue("@Status", obj.Status);
            cmd.Parameters.AddWithValue("@ID", obj.ID);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                return false;
            }

            if (EventOrderPosRefresh != null) EventOrderPosRefresh();

            return true;
        }

        /// <summary>
        /// Deletes one position by its ID and reports whether the statement ran without an
        /// exception.
        /// </summary>
        public override bool OrderPosDel(int ID)
        {
            MySqlCommand cmd = new MySqlCommand("DELETE FROM OrderPos WHERE ID = @ID", Connection);
            cmd.Parameters.AddWithValue("@ID", ID);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Deletes the positions of this component in every order, not only in one order.
        /// </summary>
        public override bool OrderPosDelByComp(int CompID)
        {
            MySqlCommand cmd = new MySqlCommand("DELETE FROM OrderPos WHERE CompID = @CompID", Connection);
            cmd.Parameters.AddWithValue("@CompID", CompID);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Removes every row of OrderPos with no condition.
        /// </summary>
        public override bool OrderPosDelAll()
        {
            MySqlCommand cmd = new MySqlCommand("DELETE FROM OrderPos", Connection);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the total quantity of positions across all orders of the batch; a CompID or
        /// ItemID of 0 drops that filter.
        /// </summary>
        public override int OrderPosGetQtyOrderedByBatch(int BatchID, int CompID, int ItemID = 0)
        {
            int QtyOrdered = 0;

            string sql = "SELECT SUM(OrderPos.Qty) FROM OrderPos LEFT JOIN Orders ON (OrderPos.OrderID = Orders.ID) WHERE Orders.BatchID = @BatchID";
            if (CompID != 0) sql += " AND OrderPos.CompID = @CompID";
            if (ItemID != 0) sql += " AND OrderPos.ItemID = @ItemID";

            MySqlCommand cmd = new MySqlCommand(sql, Connection);
            cmd.Parameters.AddWithValue("@BatchID", BatchID);
            if (CompID != 0) cmd.Parameters.AddWithValue("@CompID", CompID);
            if (ItemID != 0) cmd.Parameters.AddWithValue("@ItemID", ItemID);

            object ret = cmd.ExecuteScalar();
            // SUM gives NULL when nothing matches, which leaves the result at 0. Convert.ToInt32
            // rounds a fractional sum to the nearest integer, with halves going to the even
            // number, so 2.5 becomes 2 and 3.5 becomes 4.
            if (ret != DBNull.Value) QtyOrdered = Convert.ToInt32(ret);

            return QtyOrdered;
        }

        /// <summary>
        /// Sums the quantity of positions of this component in orders whose State is 2, optionally
        /// limited to orders linked to customer orders of ClientID.
        /// </summary>
        public override decimal OrderPosGetQtyOrdered(int CompID, int ClientID = 0)
        {
            // The LinkOrder and CustomerOrder joins can repeat a position once per linked customer
            // order. Sorting by position ID puts those repeats next to each other for the loop
            // below.
            string sql = "SELECT OrderPos.ID, OrderPos.Qty FROM OrderPos LEFT JOIN Orders ON (OrderPos.OrderID = Orders.ID) LEFT JOIN LinkOrder ON (Orders.ID = LinkOrder.SuppOrderID) LEFT JOIN CustomerOrder ON (LinkOrder.CustOrderID = CustomerOrder.ID) WHERE Orders.State = 2 AND OrderPos.CompID = @CompID";
            if (ClientID != 0) sql += " AND CustomerOrder.CustomerID = @ClientID";
            sql += " ORDER BY OrderPos.ID";

            MySqlCommand cmd = new MySqlCommand(sql, Connection);
            cmd.Parameters.AddWithValue("@CompID", CompID);
            if (ClientID != 0) cmd.Parameters.AddWithValue("@ClientID", ClientID);

            Adapter.SelectCommand = cmd;

            System.Data.DataSet ds = new System.Data.DataSet();

            Adapter.Fill(ds);

            int oid = 0;
            decimal ret = 0;
            foreach (System.Data.DataRow row in ds.Tables[0].Rows)
            {
                // Only the first row of each position ID is counted. For example, position 5 with
                // Qty 10 linked to two customer orders comes back as two rows with ID 5 and adds
                // 10 once. The direct decimal cast needs Qty to arrive as decimal.
                if (oid != (int)row["ID"])
                {
                    oid = (int)row["ID"];
                    ret += (decimal)row["Qty"];
                }
            }

            return ret;
        }

        /// <summary>
        /// Fills Batches with batches, newest Data first, optionally filtered by product and by
        /// production state. Like OrdersLoad, it clears the list before the connection check and
        /// returns false with an empty list if the connection is not open.
        /// </summary>
        public override bool BatchesLoad(ClassFilterRec Filter, ClassList<ClassBatch> Batches, ClassBatch.enumProduction State)
        {
            Batches.Clear();

            if (Connection.State != System.Data.ConnectionState.Open) return false;

            // The batch's CustomerID is resolved against the Providers table, so the customer name
            // comes from the same table as order providers.
            string sql = "SELECT Batch.*, Product.Name AS prod_name, Product.Description AS prod_desc, Providers.Name AS prov_name FROM Batch LEFT JOIN Product ON (Batch.ProductID = Product.ID) LEFT JOIN Providers ON (Batch.CustomerID = Providers.ID)";
            sql += " WHERE Batch.ID > 0";
            if (Filter.Product.ID > 0) sql += " AND ProductID = @ProductID";
            // A State of 0 means no state filter; any other enum value is bound as the @State
            // parameter.
            if (State != 0) sql += " AND State = @State";
            sql += " ORDER BY Data DESC";

            MySqlCommand cmd = new MySqlCommand(sql, Connection);

            if (Filter.Product.ID > 0) cmd.Parameters.AddWithValue("@ProductID", Filter.Product.ID);
            if (State != 0) cmd.Parameters.AddWithValue("@State", State);

            Adapter.SelectCommand = cmd;

            System.Data.DataSet ds = new System.Data.DataSet();

            Adapter.Fill(ds);

            foreach (System.Data.DataRow row in ds.Tables[0].Rows)
            {
                ClassBatch batch = new ClassBatch();

                batch.SN = Batches.Count + 1;
                batch.ID = (int)row["ID"];
                batch.Data = (DateTime)row["Data"];
                batch.Num = (string)row["Num"];
                batch.Product.ID = (int)row["ProductID"];
                if (!row.IsNull("prod_name")) batch.Product.Name = (string)row["prod_name"];
                if (!row.IsNull("prod_desc")) batch.Product.Description = (string)row["prod_desc"];
                batch.Qty = (int)row["Qty"];
                if (!row.IsNull("Note")) batch.Note = (string)row["Note"];
                if (!row.IsNull("CustomerID")) batch.Customer.ID = (int)row["CustomerID"];
                if (!row.IsNull("prov_name")) batch.Customer.Name = (string)row["prov_name"];
                // The stored State integer is cast straight back to the enum, so any stored number
                // is accepted even if it has no named member.
                if (!row.IsNull("State")) batch.State = (ClassBatch.enumProduction)row["State"];
                if (!row.IsNull("DateP")) batch.DataP = (DateTime)row["DateP"];
                if (!row.IsNull("Priority")) batch.Priority = (int)row["Priority"];
                if (!row.IsNull("OrderID")) batch.ProdOrder.ID = (int)row["OrderID"];
                if (!row.IsNull("MapID")) batch.Map.ID = (int)row["MapID"];

                Batches.Add(batch);
            }

            return true;
        }

        /// <summary>
        /// Inserts a batch on the current Transaction and returns its new ID, or 0 on failure,
        /// following the same pattern as OrderAdd.
        /// </summary>
        public override int BatchAdd(ClassBatch obj)
        {
            MySqlCommand cmd = new MySqlCommand("INSERT INTO Batch (Data, Num, ProductID, Qty, Note, CustomerID, State, DateP, Priority, OrderID, MapID) VALUES (@Data, @Num, @ProductID, @Qty, @Note, @CustomerID, @State, @DataP, @Priority, @OrderID, @MapID)", Connection);
            cmd.Transaction = Transaction;
            cmd.Parameters.AddWithValue("@Data", obj.Data);
            cmd.Parameters.AddWithValue("@Num", obj.Num);
            cmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            cmd.Parameters.AddWithValue("@Qty", obj.Qty);
            cmd.Parameters.AddWithValue("@Note", obj.Note);
            if (obj.Customer.ID != 0) cmd.Parameters.AddWithValue("@CustomerID", obj.Customer.ID); else cmd.Parameters.AddWithValue("@CustomerID", DBNull.Value);
            // The enum is stored as its integer value, which BatchesLoad casts back on reading.
            cmd.Parameters.AddWithValue("@State", (int)obj.State);
            cmd.Parameters.AddWithValue("@DataP", obj.DataP);
            cmd.Parameters.AddWithValue("@Priority", obj.Priority);
            // ProdOrder is stored in the OrderID column of Batch, and like CustomerID and MapID it
            // is written as NULL when its ID is 0.
            if (obj.ProdOrder.ID != 0) cmd.Parameters.AddWithValue("@OrderID", obj.ProdOrder.ID); else cmd.Parameters.AddWithValue("@OrderID", DBNull.Value);
            if (obj.Map.ID != 0) cmd.Parameters.AddWithValue("@MapID", obj.Map.ID); else cmd.Parameters.AddWithValue("@MapID", DBNull.Value);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch(Exception)
            {
                return 0;
            }

            cmd.CommandText = "SELECT @@IDENTITY";
            object id = cmd.ExecuteScalar();
            if(id == DBNull.Value)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(id);
            }
        }
    }
}

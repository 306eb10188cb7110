/*
 * Reads and writes supplier-order positions, production batches and reserves in a PostgreSQL
 * database through Npgsql, as overrides of the ClassDB base. Load methods build SQL text with
 * optional filter clauses, bind only the parameters whose clauses were appended, fill a DataSet
 * through the shared Adapter and map each row into a new object with a 1-based SN. Add methods run
 * an INSERT, then read the new key with LASTVAL() on the same command and connection, and return 0
 * when the INSERT throws. Edit and delete methods catch exceptions and return false. Every method
 * uses the shared Connection, and ReserveDel replaces the shared Transaction field with a
 * transaction it begins itself.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using Npgsql;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

namespace Comp
{
    //######################################################################################################
    public partial class ClassDB_PSQL : ClassDB
    {
        //###################################################################################################
        #region ORDER POS #################################################################################
        //---------------------------------------------------------------------------------------------------
        public override bool OrderPosLoad(ClassFilterRec Filter, ClassList<ClassOrderPos> Positions)
        {
            // The caller's list is emptied first, so on a closed connection the method returns
            // false with an empty list rather than stale positions.
            Positions.Clear();
            //
            if (Connection.State != ConnectionState.Open)
                return false;
            //
            string QueryText = "SELECT OrderPos.*, c.Name AS c_name, c.Code AS c_code, c.PartNumber AS c_pn" +
                ", o.State AS o_st, o.DataD AS o_dd, o.InvoiceNum AS o_in, o.InvoicePath AS o_ip, o.Num AS o_num, o.Note AS o_note" +
                ", m.Name AS m_name" +
                ", b.ID AS bid, b.Name AS b_name" +
                ", p.ID AS pid, p.Name AS p_name" +
                ", u.ID AS uid, u.Symbol AS u_sym" +
                ", Curr.ID AS cur_id, Curr.Symbol AS cur_sym" +
                ", s.ID AS sid, s.Name AS s_name" +
                // кол-во полученных компонентов
                ", (SELECT SUM(Num) FROM Rec, Doc WHERE Rec.Comp = OrderPos.CompID AND Doc.OrderID = OrderPos.OrderID AND Rec.Doc = Doc.ID) AS QtyReceived" +
                " FROM OrderPos" +
                " LEFT JOIN Component AS c ON (OrderPos.CompID = c.ID)" +
                " LEFT JOIN Orders AS o ON (OrderPos.OrderID = o.ID)" +
                " LEFT JOIN Providers AS p ON (o.Provider = p.ID)" +
                " LEFT JOIN Curr ON (o.CurrID = Curr.ID)" +
                " LEFT JOIN Manufact AS m on (c.Manufact = m.ID)" +
                " LEFT JOIN Body AS b ON (c.Body = b.ID)" +
                " LEFT JOIN Unit AS u ON (c.UnitID = u.ID)" +
                " LEFT JOIN Store AS s ON (c.Store = s.ID)" +
                " WHERE OrderPos.ID > 0";

            // A filter value of 0 or less means no filter. A clause is appended only for positive
            // values, and its parameter is bound further down under the same test, so the two sets
            // of conditions must stay in step or the command fails with an unbound parameter. The
            // base WHERE OrderPos.ID > 0 lets every clause start with AND.
            if (Filter.CompID > 0)
                QueryText += " AND OrderPos.CompID = @CompID";

            if (Filter.Order > 0)
                QueryText += " AND OrderPos.OrderID = @OrderID";

            // This filter tests the state of the joined order, so it drops positions whose order
            // is in any other state.
            if (Filter.State > 0)
                QueryText += " AND o.State = @State";

            if (Filter.ItemID > 0)
                QueryText += " AND OrderPos.ItemID = @ItemID";

            List<int> OrderIDs = new List<int>();
            // Orders is a comma-separated list of order IDs, and parts that do not parse are
            // skipped, so "3, 7,x" becomes [3, 7]. The clause uses = ANY with one array parameter
            // instead of one placeholder per ID. If no part parses, the array is empty and no row
            // matches. A null Orders string also passes this test, is treated as empty by the ??
            // below, and likewise yields no rows.
            if (Filter.Orders != "")
            {
                foreach (string Part in (Filter.Orders ?? "").Split(','))
                {
                    int OrderID;
                    if (int.TryParse(Part.Trim(), out OrderID))
                        OrderIDs.Add(OrderID);
                }
                QueryText += " AND OrderPos.OrderID = ANY(@Orders)";
            }

            // Positions without a component have a NULL c.Name, which PostgreSQL sorts after all
            // names in ascending order.
            QueryText += " ORDER BY c.Name";

            //
            NpgsqlCommand Query = new NpgsqlCommand(QueryText, Connection);
            // параметры для запроса
            if (Filter.CompID > 0)
                Query.Parameters.AddWithValue("@CompID", Filter.CompID);
            if (Filter.Order > 0)
                Query.Parameters.AddWithValue("@OrderID", Filter.Order);
            if (Filter.State > 0)
                Query.Parameters.AddWithValue("@State", Filter.State);
            if (Filter.ItemID > 0)
                Query.Parameters.AddWithValue("@ItemID", Filter.ItemID);
            // The same != "" test as above decides the binding, so @Orders is present exactly when
            // the ANY clause was appended.
            if (Filter.Orders != "")
                Query.Parameters.AddWithValue("@Orders", OrderIDs.ToArray());
            //
            Adapter.SelectCommand = Query;
            //
            DataSet dSet = new DataSet();
            // Fill runs the SELECT through the shared Adapter, whose SelectCommand now holds this
            // query, and the result lands in Tables[0].
            Adapter.Fill(dSet);
            //
            foreach (DataRow dRow in dSet.Tables[0].Rows)
            {
                ClassOrderPos Pos = new ClassOrderPos();

                // SN is a 1-based running number in result order, not a database value. It is
                // derived from the list count, which works because the list was cleared on entry.
                Pos.SN = Positions.Count + 1;
                // ID, OrderID, Qty and Price are read without null checks, so these columns must
                // be set on every row. Every other joined column is optional and leaves the
                // object's default when NULL.
                Pos.ID = (int)dRow["ID"];
                Pos.Order.ID = (int)dRow["OrderID"];
                //
                if (!dRow.IsNull("CompID"))
                    Pos.Comp.ID = (int)dRow["CompID"];

                // Component fields come from LEFT JOINs, so a position with no CompID, or one
                // pointing at a missing component, keeps the defaults of Pos.Comp.
                if (!dRow.IsNull("c_name"))
                    Pos.Comp.Name = (string)dRow["c_name"];

                if (!dRow.IsNull("c_code"))
                    Pos.Comp.Code = (string)dRow["c_code"];

                if (!dRow.IsNull("c_pn"))
                    Pos.Comp.PartNumber = (string)dRow["c_pn"];

                if (!dRow.IsNull("m_name"))
                    Pos.Comp.ManufactName = (string)dRow["m_name"];
                //
                if (!dRow.IsNull("bid"))
                    Pos.Comp.Body.ID = (int)dRow["bid"];

                if (!dRow.IsNull("b_name"))
                    Pos.Comp.Body.Name = (string)dRow["b_name"];
                //
                if (!dRow.IsNull("uid"))
                    Pos.Comp.Unit.ID = (int)dRow["uid"];

                if (!dRow.IsNull("u_sym"))
                    Pos.Comp.Unit.Symbol = (string)dRow["u_sym"];
                //
                if (!dRow.IsNull("sid"))
                    Pos.Comp.Store.ID = (int)dRow["sid"];

                if (!dRow.IsNull("s_name"))
                    Pos.Comp.Store.Name = (string)dRow["s_name"];

                // Convert.ToDecimal accepts whatever numeric type the Qty column is stored as.
                Pos.QtyOrdered = Convert.ToDecimal(dRow["Qty"]);

                // QtyReceived is the subquery sum of Rec.Num over documents tied to this
                // position's order and component. For example, receipts of 4 and 6 for the same
                // order and component give 10. The sum is NULL when nothing was received, which
                // leaves the property at its default.
                if (!dRow.IsNull("QtyReceived"))
                    Pos.QtyReceived = Convert.ToDecimal(dRow["QtyReceived"]);

                Pos.Price = Convert.ToSingle(dRow["Price"]);
                // счет-фактура
                Pos.Order.State = (int)dRow["o_st"];

                if (!dRow.IsNull("o_dd"))
                    Pos.Order.DataD = (DateTime)dRow["o_dd"];

                if (!dRow.IsNull("o_in"))
                    Pos.Order.InvoiceNum = (string)dRow["o_in"];

                if (!dRow.IsNull("o_ip"))
                    Pos.Order.InvoiceFile = (string)dRow["o_ip"];

                if (!dRow.IsNull("o_num"))
                    Pos.Order.Num = (string)dRow["o_num"];

                if (!dRow.IsNull("o_note"))
                    Pos.Order.Note = (string)dRow["o_note"];
                //
                if (!dRow.IsNull("pid"))
                    Pos.Order.Provider.ID = (int)dRow["pid"];

                if (!dRow.IsNull("p_name"))
                    Pos.Order.Provider.Name = (string)dRow["p_name"];
                //
                if (!dRow.IsNull("cur_id"))
                    Pos.Order.Curr.ID = (int)dRow["cur_id"];

                if (!dRow.IsNull("cur_sym"))
                    Pos.Order.Curr.Symbol = (string)dRow["cur_sym"];
                //
                if (!dRow.IsNull("UnitID"))
                    Pos.Unit.ID = (int)dRow["UnitID"];
                //
                if (!dRow.IsNull("ItemID"))
                    Pos.Item = new ClassProduct() { ID = (int)dRow["ItemID"] };
                //
                if (!dRow.IsNull("ServID"))
                    Pos.Serv = new ClassRefService() { ID = (int)dRow["ServID"] };
                //
                if (!dRow.IsNull("Status"))
                    Pos.Status = (int)dRow["Status"];
                //
                Positions.Add(Pos);
            }

            // True means the query ran, even when it returned no rows.
            return true;
        }
        //--------------------------------------------------------------------------------------------------
        public override int OrderPosAdd(ClassOrderPos obj)
        {
            // Every listed column is inserted. An ID of 0 on the component, unit, item or service,
            // or a null Item or Serv, is written as NULL, so 0 stands for "none" on the object
            // side.
            NpgsqlCommand Query = new NpgsqlCommand("INSERT INTO OrderPos (OrderID, CompID, Qty, Price, UnitID, ItemID, ServID)" +
                " VALUES (@OrderID, @CompID, @Qty, @Price, @UnitID, @ItemID, @ServID)", Connection);
            // The insert joins the shared Transaction, so a caller that began one commits or rolls
            // it back together with its other writes.
            Query.Transaction = Transaction;

            Query.Parameters.AddWithValue("@OrderID", obj.Order.ID);
            //
            if (obj.Comp.ID != 0)
                Query.Parameters.AddWithValue("@CompID", obj.Comp.ID);
            else
                Query.Parameters.AddWithValue("@CompID", DBNull.Value);
            //
            Query.Parameters.AddWithValue("@Qty", obj.QtyOrdered);
            Query.Parameters.AddWithValue("@Price", obj.Price);
            //
            if (obj.Unit.ID != 0)
                Query.Parameters.AddWithValue("@UnitID", obj.Unit.ID);
            else
                Query.Parameters.AddWithValue("@UnitID", DBNull.Value);
            //
            if (obj.Item != null && obj.Item.ID != 0)
                Query.Parameters.AddWithValue("@ItemID", obj.Item.ID);
            else
                Query.Parameters.AddWithValue("@ItemID", DBNull.Value);
            //
            if (obj.Serv != null && obj.Serv.ID != 0)
                Query.Parameters.AddWithValue("@ServID", obj.Serv.ID);
            else
                Query.Parameters.AddWithValue("@ServID", DBNull.Value);
            //
            try
            {
                // Any exception from the INSERT is swallowed and reported as the key 0.
                Query.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            // LASTVAL() returns the value most recently drawn from a sequence in this session.
            // That is the new row's key when the ID comes from a sequence default and nothing else
            // drew a value in between. The command is reused, and its leftover parameters do no
            // harm because the new text references none.
            Query.CommandText = "SELECT LASTVAL()";

            object Result = Query.ExecuteScalar();

            // A DBNull result also maps to 0. Otherwise Convert.ToInt32 narrows the bigint LASTVAL
            // result.
            if (Result == DBNull.Value)
                return 0;
            else
                return Convert.ToInt32(Result);
        }
        //--------------------------------------------------------------------------------------------------
        public override bool OrderPosEdit(ClassOrderPos obj)
        {
            // The UPDATE rewrites every listed column from obj, so obj must be fully loaded before
            // the call. ServID is not part of this statement and keeps its stored value.
            NpgsqlCommand Query = new NpgsqlCommand("UPDATE OrderPos SET OrderID = @OrderID, CompID = @CompID, Qty = @Qty, Price = @Price" +
                ", UnitID = @UnitID, ItemID = @ItemID, Status = @Status WHERE ID = @ID", Connection);

            // Component, unit and item use the same ID-0-to-NULL mapping as OrderPosAdd, so an
            // edit can clear those links by setting their ID to 0.
            Query.Parameters.AddWithValue("@OrderID", obj.Order.ID);
            //
            if (obj.Comp.ID != 0)
                Query.Parameters.AddWithValue("@CompID", obj.Comp.ID);
            else
                Query.Parameters.AddWithValue("@CompID", DBNull.Value);
            //
            Query.Parameters.AddWithValue("@Qty", obj.QtyOrdered);
            Query.Parameters.AddWithValue("@Price", obj.Price);
            //
            if (obj.Unit.ID != 0)
                Query.Parameters.AddWithValue("@UnitID", obj.Unit.ID);
            else
                Query.Parameters.AddWithValue("@UnitID", DBNull.Value);
            //
            if (obj.Item != null && obj.Item.ID != 0)
                Query.Parameters.AddWithValue("@ItemID", obj.Item.ID);
            else
                Query.Parameters.AddWithValue("@ItemID", DBNull.Value);
            //
            Query.Parameters.AddWithValue("@Status", obj.Status);
            // @ID selects the row. A nonexistent ID updates nothing and still returns true,
            // because the affected-row count is not examined.
            Query.Parameters.AddWithValue("@ID", obj.ID);
            //
            try
            {
                Query.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            //
            if (EventOrderPosRefresh != null)
                EventOrderPosRefresh();

            // EventOrderPosRefresh handlers run only after a successful update. The add and delete
            // methods in this file do not raise the event.
            return true;
        }
        //--------------------------------------------------------------------------------------------------
        public override bool OrderPosDel(int ID)
        {
            // Deletes one position by ID. An absent ID is not an error and returns true.
            NpgsqlCommand Query = new NpgsqlCommand("DELETE FROM OrderPos WHERE ID = @ID", Connection);

            Query.Parameters.AddWithValue("@ID", ID);

            try
            {
                Query.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }
        //--------------------------------------------------------------------------------------------------
        public override bool OrderPosDelByComp(int CompID)
        {
            // Removes every position of the component across all orders.
            NpgsqlCommand Query = new NpgsqlCommand("DELETE FROM OrderPos WHERE CompID = @CompID", Connection);

            Query.Parameters.AddWithValue("@CompID", CompID);

            try
            {
                Query.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }
        //--------------------------------------------------------------------------------------------------
        public override bool OrderPosDelAll()
        {
            // Empties the whole OrderPos table, with no WHERE clause and no enlistment in the
            // shared Transaction.
            NpgsqlCommand Query = new NpgsqlCommand("DELETE FROM OrderPos", Connection);

            try
            {
                Query.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }
        //--------------------------------------------------------------------------------------------------
        public override int OrderPosGetQtyOrderedByBatch(int BatchID, int CompID, int ItemID = 0)
        {
            // Sums ordered quantities over the positions of all orders in the batch, and a CompID
            // or ItemID of 0 omits that filter. The LEFT JOIN acts as an inner join here, because
            // a position without an order has a NULL BatchID and fails the WHERE.
            int Result = 0;
            //
            string QueryText = "SELECT SUM(OrderPos.Qty) FROM OrderPos LEFT JOIN Orders ON (OrderPos.OrderID = Orders.ID)" +
                " WHERE Orders.BatchID = @BatchID";
            //
            if (CompID != 0)
                QueryText += " AND OrderPos.CompID = @CompID";
            //
            if (ItemID != 0)
                QueryText += " AND OrderPos.ItemID = @ItemID";
            //
            NpgsqlCommand Query = new NpgsqlCommand(QueryText, Connection);

            Query.Parameters.AddWithValue("@BatchID", BatchID);

            if (CompID != 0)
                Query.Parameters.AddWithValue("@CompID", CompID);

            if (ItemID != 0)
                Query.Parameters.AddWithValue("@ItemID", ItemID);

            // SUM over no rows returns NULL, which arrives as DBNull and leaves Result at 0. For
            // example, a batch with no orders gives 0, while positions of 5 and 7 give 12.
            object Qty = Query.ExecuteScalar();

            // If the sum arrives as a fractional number, Convert.ToInt32 rounds it to an integer.
            // A sum beyond the int range throws OverflowException out of the method.
            if (Qty != DBNull.Value)
                Result = Convert.ToInt32(Qty);
            //
            return Result;
        }
        //--------------------------------------------------------------------------------------------------
        public override decimal OrderPosGetQtyOrdered(int CompID, int ClientID = 0)
        {
            // Only orders in State 2 count. The joins through LinkOrder reach the customer order,
            // so the result can be limited to one client. A supplier order linked to several
            // customer orders repeats each of its positions once per link.
            string QueryText = "SELECT OrderPos.ID, OrderPos.Qty" +
                " FROM OrderPos" +
                " LEFT JOIN Orders ON (OrderPos.OrderID = Orders.ID)" +
                " LEFT JOIN LinkOrder ON (Orders.ID = LinkOrder.SuppOrderID)" +
                " LEFT JOIN CustomerOrder ON (LinkOrder.CustOrderID = CustomerOrder.ID)" +
                " WHERE Orders.State = 2 AND OrderPos.CompID = @CompID";

            if (ClientID != 0)
                QueryText += " AND CustomerOrder.CustomerID = @ClientID";

            // Ordering by OrderPos.ID makes the repeats of a position adjacent, which the loop
            // below depends on.
            QueryText += " ORDER BY OrderPos.ID";
            //
            NpgsqlCommand Query = new NpgsqlCommand(QueryText, Connection);

            Query.Parameters.AddWithValue("@CompID", CompID);

            if (ClientID != 0)
                Query.Parameters.AddWithValue("@ClientID", ClientID);
            //
            Adapter.SelectCommand = Query;
            DataSet dSet = new DataSet();
            Adapter.Fill(dSet);
            //
            int s_id = 0;
            // Each position's Qty is added once, because a row counts only when its ID differs
            // from the previous row's. For example, rows (5, 10), (5, 10), (7, 3) give 10 + 3 = 13
            // instead of 23. s_id starts at 0, so the first row is counted as long as IDs are
            // nonzero.
            decimal Qty = 0;
            foreach (DataRow dRow in dSet.Tables[0].Rows)
            {
                if (s_id != (int)dRow["ID"])
                {
                    s_id = (int)dRow["ID"];
                    // The direct (decimal) unbox requires Qty to come back as a numeric value. Any
                    // other CLR type would throw InvalidCastException here, unlike the Convert
                    // calls used elsewhere.
                    Qty += (decimal)dRow["Qty"];
                }
            }
            //
            return Qty;
        }
        //###################################################################################################
        #endregion BATCH ###################################################################################
        //---------------------------------------------------------------------------------------------------
        public override bool BatchesLoad(ClassFilterRec Filter, ClassList<ClassBatch> Batches, ClassBatch.enumProduction State)
        {
            // Follows the same steps as OrderPosLoad: clear the list, require an open connection,
            // append filters, fill, then map rows.
            Batches.Clear();
            //
            if (Connection.State != ConnectionState.Open)
                return false;
            //
            string QueryText = "SELECT Batch.*" +
                ", Product.Name AS prod_name, Product.Description AS prod_desc" +
                ", Providers.Name AS prov_name" +
                " FROM Batch" +
                " LEFT JOIN Product ON (Batch.ProductID = Product.ID)" +
                " LEFT JOIN Providers ON (Batch.CustomerID = Providers.ID)";
            // Filter
            QueryText += " WHERE Batch.ID > 0";
            // A Product.ID of 0 or less skips the product filter, and enumProduction.pAll skips
            // the state filter. The matching parameters are bound below under the same tests.
            if (Filter.Product.ID > 0)
                QueryText += " AND ProductID = @ProductID";
            if (State != ClassBatch.enumProduction.pAll)
                QueryText += " AND State = @State";

            // Rows are sorted by the Data column, descending.
            QueryText += " ORDER BY Data DESC";
            //
            NpgsqlCommand Query = new NpgsqlCommand(QueryText, Connection);
            // параметры для запроса
            if (Filter.Product.ID > 0)
                Query.Parameters.AddWithValue("@ProductID", Filter.Product.ID);
            // State is bound as its integer value, matching the int column that is cast back to
            // the enum when rows are read.
            if (State != ClassBatch.enumProduction.pAll)
                Query.Parameters.AddWithValue("@State", (int)State);
            //
            Adapter.SelectCommand = Query;
            DataSet dSet = new DataSet();
            Adapter.Fill(dSet);
            //
            foreach (DataRow dRow in dSet.Tables[0].Rows)
            {
                ClassBatch Batch = new ClassBatch();

                // SN counts from 1 in result order.
                Batch.SN = Batches.Count + 1;
                Batch.ID = (int)dRow["ID"];
                // Data, Num, ProductID and Qty are read without null checks and must be present on
                // every batch row.
                Batch.Data = (DateTime)dRow["Data"];
                Batch.Num = (string)dRow["Num"];
                Batch.Product.ID = (int)dRow["ProductID"];

                if (!dRow.IsNull("prod_name"))
                    Batch.Product.Name = (string)dRow["prod_name"];

                if (!dRow.IsNull("prod_desc"))
                    Batch.Product.Description = (string)dRow["prod_desc"];

                Batch.Qty = (int)dRow["Qty"];

                if (!dRow.IsNull("Note"))
                    Batch.Note = (string)dRow["Note"];
                //
                if (!dRow.IsNull("CustomerID"))
                    Batch.Customer.ID = (int)dRow["CustomerID"];

                // The customer's name comes from the Providers table, joined on Batch.CustomerID.
                if (!dRow.IsNull("prov_name"))
                    Batch.Customer.Name = (string)dRow["prov_name"];

                // The stored integer is cast straight to enumProduction. A value outside the
                // enum's named members still converts without error.
                if (!dRow.IsNull("State"))
                    Batch.State = (ClassBatch.enumProduction)dRow["State"];

                if (!dRow.IsNull("DateP"))
                    Batch.DataP = (DateTime)dRow["DateP"];

                if (!dRow.IsNull("Priority"))
                    Batch.Priority = (int)dRow["Priority"];

                if (!dRow.IsNull("OrderID"))
                    Batch.ProdOrder.ID = (int)dRow["OrderID"];

                if (!dRow.IsNull("MapID"))
                    Batch.Map.ID = (int)dRow["MapID"];
                //
                Batches.Add(Batch);
            }

            return true;
        }
        //--------------------------------------------------------------------------------------------------
        public override int BatchAdd(ClassBatch obj)
        {
            // CustomerID, OrderID and MapID are written as NULL when their ID is 0. Data, Num,
            // ProductID, Qty, Note, DataP and Priority are passed as given.
            NpgsqlCommand Query = new NpgsqlCommand("INSERT INTO Batch (Data, Num, ProductID" +
                ", Qty, Note, CustomerID, State, DateP, Priority, OrderID, MapID)" +
                " VALUES (@Data, @Num, @ProductID, @Qty, @Note, @CustomerID, @State, @DataP, @Priority, @OrderID, @MapID)", Connection);
            // Enlists in the shared Transaction, like the other add methods.
            Query.Transaction = Transaction;

            Query.Parameters.AddWithValue("@Data", obj.Data);
            Query.Parameters.AddWithValue("@Num", obj.Num);
            Query.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            Query.Parameters.AddWithValue("@Qty", obj.Qty);
            Query.Parameters.AddWithValue("@Note", obj.Note);
            //
            if (obj.Customer.ID != 0)
                Query.Parameters.AddWithValue("@CustomerID", obj.Customer.ID);
            else
                Query.Parameters.AddWithValue("@CustomerID", DBNull.Value);
            //
            Query.Parameters.AddWithValue("@State", (int)obj.State);
            Query.Parameters.AddWithValue("@DataP", obj.DataP);
            Query.Parameters.AddWithValue("@Priority", obj.Priority);
            //
            if (obj.ProdOrder.ID != 0)
                Query.Parameters.AddWithValue("@OrderID", obj.ProdOrder.ID);
            else
                Query.Parameters.AddWithValue("@OrderID", DBNull.Value);
            //
            if (obj.Map.ID != 0)
                Query.Parameters.AddWithValue("@MapID", obj.Map.ID);
            else
                Query.Parameters.AddWithValue("@MapID", DBNull.Value);
            //
            try
            {
                Query.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            // Reads the generated key the same way as OrderPosAdd. A failed INSERT has already
            // returned 0 before this point.
            Query.CommandText = "SELECT LASTVAL()";

            object Result = Query.ExecuteScalar();

            if (Result == DBNull.Value)
                return 0;
            else
                return Convert.ToInt32(Result);
        }
        //---------------------------------------------------------------------------------------------------
        public override bool BatchEdit(ClassBatch obj)
        {
            // Rewrites every column of the batch, with the same ID-0-to-NULL mapping as BatchAdd.
            // This command is not enlisted in the shared Transaction.
            NpgsqlCommand Query = new NpgsqlCommand("UPDATE Batch SET Data = @Data, Num = @Num, ProductID = @ProductID" +
                ", Qty = @Qty, Note = @Note, CustomerID = @CustomerID, State = @State, DateP = @DataP, Priority = @Priority" +
                ", OrderID = @OrderID, MapID = @MapID WHERE ID = @ID", Connection);

            Query.Parameters.AddWithValue("@Data", obj.Data);
            Query.Parameters.AddWithValue("@Num", obj.Num);
            Query.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            Query.Parameters.AddWithValue("@Qty", obj.Qty);
            Query.Parameters.AddWithValue("@Note", obj.Note);
            //
            if (obj.Customer.ID != 0)
                Query.Parameters.AddWithValue("@CustomerID", obj.Customer.ID);
            else
                Query.Parameters.AddWithValue("@CustomerID", DBNull.Value);
            //
            Query.Parameters.AddWithValue("@State", (int)obj.State);
            Query.Parameters.AddWithValue("@DataP", obj.DataP);
            Query.Parameters.AddWithValue("@Priority", obj.Priority);
            //
            if (obj.ProdOrder.ID != 0)
                Query.Parameters.AddWithValue("@OrderID", obj.ProdOrder.ID);
            else
                Query.Parameters.AddWithValue("@OrderID", DBNull.Value);
            //
            if (obj.Map.ID != 0)
                Query.Parameters.AddWithValue("@MapID", obj.Map.ID);
            else
                Query.Parameters.AddWithValue("@MapID", DBNull.Value);
            //
            Query.Parameters.AddWithValue("@ID", obj.ID);
            //
            try
            {
                Query.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }
        //---------------------------------------------------------------------------------------------------
        public override bool BatchDel(int ID)
        {
            // Only the Batch row with this ID is deleted by this statement, and an absent ID still
            // returns true.
            NpgsqlCommand Query = new NpgsqlCommand("DELETE FROM Batch WHERE ID = @ID", Connection);

            Query.Parameters.AddWithValue("@ID", ID);

            try
            {
                Query.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }
        //---------------------------------------------------------------------------------------------------
        public override bool BatchesDel()
        {
            // Clears the whole Batch table.
            NpgsqlCommand Query = new NpgsqlCommand("DELETE FROM Batch", Connection);

            try
            {
                Query.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }
        #region RESERVE
        //---------------------------------------------------------------------------------------------------
        public override int ReservesGetAutoNo()
        {
            // Proposes the next reserve number from the newest row by ID. If that row's Num is all
            // digits, the result is that number plus one; otherwise it is the row's ID plus one.
            // For example, Num "41" gives 42, Num "R-7" with ID 15 gives 16, and an empty table
            // gives 1.
            int No = 0;

            NpgsqlCommand Query = new NpgsqlCommand("SELECT ID, Num FROM Reserve ORDER BY ID DESC LIMIT 1", Connection);
            Adapter.SelectCommand = Query;
            DataSet dSet = new DataSet();
            Adapter.Fill(dSet);

            if (dSet.Tables[0].Rows.Count > 0)
            {
                DataRow Row = dSet.Tables[0].Rows[0];

                // A NULL Num, or a Num of "0" that parses to 0, also falls back to the row's ID.
                if(!Row.IsNull("Num"))
                {
                    string Num = (string)Row["Num"];

                    // The length check matters because All returns true for an empty string, and
                    // Convert.ToInt32("") would throw FormatException. A digit string too long for
                    // int throws OverflowException out of the method.
                    if (Num.Length > 0 && Num.All(char.IsDigit))
                        No = Convert.ToInt32(Num);
                }
                //
                if (No == 0)
                    No = (int)Row["ID"];
            }
            //
            No++;
            //
            return No;
        }
        //---------------------------------------------------------------------------------------------------
        public override bool ReservesLoad(ClassFilterRec Filter, ClassList<ClassReserve> Reserves)
        {
            // Follows the same load steps as the other load methods, adding a count of positions
            // per reserve.
            Reserves.Clear();
            //
            if (Connection.State != ConnectionState.Open)
                return false;
            //
            string QueryText = "SELECT Reserve.ID, Reserve.Data, Reserve.Num, Reserve.DataEnd, Reserve.State, Reserve.Note, Reserve.UserID, Reserve.CustOrderID" +
                ", k.ID AS kid, k.Name AS k_name" +
                ", u.Name AS u_name" +
                ", COUNT(ResPos.ID) AS PosQty" +
                " FROM Reserve" +
                " LEFT JOIN Kit AS k ON (Reserve.OrderID = k.ID)" +
                " LEFT JOIN Users AS u ON (Reserve.UserID = u.ID)" +
                " LEFT JOIN ResPos ON (Reserve.ID = ResPos.ResID)" +
                " WHERE Reserve.ID > 0";

            // Фильтр по состоянию
            if (Filter.State > 0)
                QueryText += " AND Reserve.State = @State";

            // Фильтр по изделию
            if (Filter.Order > 0)
                QueryText += " AND OrderID = @OrderID";

            // Фильтр по заказу
            if (Filter.CustomerOrder.ID > 0)
                QueryText += " AND CustOrderID = @CustOrderID";

            // COUNT(ResPos.ID) counts only matched positions, so a reserve without any gets 0
            // instead of 1. Every non-aggregated selected column must appear in this GROUP BY, so
            // a column added to the SELECT has to be added here too.
            QueryText += " GROUP BY Reserve.ID, Reserve.Data, Reserve.Num, Reserve.DataEnd, Reserve.State, Reserve.Note, Reserve.UserID, Reserve.CustOrderID" +
                ", k.ID, k.Name" +
                ", u.Name" +
                " ORDER BY Reserve.Data DESC";
            //
            NpgsqlCommand Query = new NpgsqlCommand(QueryText, Connection);
            // параметры для запроса
            if (Filter.State > 0)
                Query.Parameters.AddWithValue("@State", Filter.State);

            // Filter.Order is compared with Reserve.OrderID, the same column that is joined to
            // Kit.ID above.
            if (Filter.Order > 0)
                Query.Parameters.AddWithValue("@OrderID", Filter.Order);

            if (Filter.CustomerOrder.ID > 0)
                Query.Parameters.AddWithValue("@CustOrderID", Filter.CustomerOrder.ID);
            //
            Adapter.SelectCommand = Query;
            DataSet dSet = new DataSet();
            Adapter.Fill(dSet);
            //
            foreach (DataRow dRow in dSet.Tables[0].Rows)
            {
                ClassReserve Reserve = new ClassReserve();

                Reserve.SN = Reserves.Count + 1;
                // ID, Data, DataEnd and State are read without null checks and must be set on
                // every reserve.
                Reserve.ID = (int)dRow["ID"];
                Reserve.Data = (DateTime)dRow["Data"];

                if (!dRow.IsNull("Num"))
                    Reserve.Num = (string)dRow["Num"];

                Reserve.DataEnd = (DateTime)dRow["DataEnd"];
                Reserve.State = (int)dRow["State"];

                if (!dRow.IsNull("Note"))
                    Reserve.Note = (string)dRow["Note"];

                // COUNT yields a bigint, which Convert.ToInt32 narrows. A direct (int) cast would
                // fail on the boxed long.
                Reserve.PosQty = Convert.ToInt32(dRow["PosQty"]);

                // Reserve.Order is filled from the Kit join, not from the Orders table.
                if (!dRow.IsNull("kid"))
                    Reserve.Order.ID = (int)dRow["kid"];

                if (!dRow.IsNull("k_name"))
                    Reserve.Order.Name = (string)dRow["k_name"];

                // Пользователь
                if (!dRow.IsNull("UserID"))
                    Reserve.User.ID = (int)dRow["UserID"];

                if (!dRow.IsNull("u_name"))
                    Reserve.User.Name = (string)dRow["u_name"];

                // Заказ
                if (!dRow.IsNull("CustOrderID"))
                    Reserve.ClientOrder.ID = (int)dRow["CustOrderID"];

                Reserves.Add(Reserve);
            }

            return true;
        }
        //---------------------------------------------------------------------------------------------------
        public override int ReserveAdd(ClassReserve obj)
        {
            // UserID is taken from the active user of FormMain.DBase.Users rather than from obj,
            // so the stored creator is whoever is logged in when the reserve is saved. Order and
            // ClientOrder IDs of 0 become NULL.
            NpgsqlCommand Query = new NpgsqlCommand("INSERT INTO Reserve (Data, Num, DataEnd, State, Note, OrderID, UserID, CustOrderID)" +
                " VALUES (@Data, @Num, @DataEnd, @State, @Note, @OrderID, @UserID, @CustOrderID)", Connection);
            // Enlists in the shared Transaction, like the other add methods.
            Query.Transaction = Transaction;

            Query.Parameters.AddWithValue("@Data", obj.Data);
            Query.Parameters.AddWithValue("@Num", obj.Num);
            Query.Parameters.AddWithValue("@DataEnd", obj.DataEnd);
            Query.Parameters.AddWithValue("@State", obj.State);
            Query.Parameters.AddWithValue("@Note", obj.Note);
            //
            if (obj.Order.ID != 0)
                Query.Parameters.AddWithValue("@OrderID", obj.Order.ID);
            else
                Query.Parameters.AddWithValue("@OrderID", DBNull.Value);
            //
            Query.Parameters.AddWithValue("@UserID", FormMain.DBase.Users.ActiveUser.ID);
            //
            if (obj.ClientOrder.ID != 0)
                Query.Parameters.AddWithValue("@CustOrderID", obj.ClientOrder.ID);
            else
                Query.Parameters.AddWithValue("@CustOrderID", DBNull.Value);
            //
            try
            {
                Query.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            // Reads the new key with LASTVAL(), as in OrderPosAdd.
            Query.CommandText = "SELECT LASTVAL()";

            object Result = Query.ExecuteScalar();

            if (Result == DBNull.Value)
                return 0;
            else
                return Convert.ToInt32(Result);
        }
        //---------------------------------------------------------------------------------------------------
        public override bool ReserveEdit(ClassReserve obj)
        {
            // UserID is absent from this UPDATE, so an edit never changes the recorded creator.
            // OrderID and CustOrderID map 0 to NULL, as in ReserveAdd.
            NpgsqlCommand Query = new NpgsqlCommand("UPDATE Reserve SET Data = @Data, Num = @Num, DataEnd = @DataEnd" +
                ", State = @State, Note = @Note, OrderID = @OrderID, CustOrderID = @CustOrderID WHERE ID = @ID", Connection);

            Query.Parameters.AddWithValue("@Data", obj.Data);
            Query.Parameters.AddWithValue("@Num", obj.Num);
            Query.Parameters.AddWithValue("@DataEnd", obj.DataEnd);
            Query.Parameters.AddWithValue("@State", obj.State);
            Query.Parameters.AddWithValue("@Note", obj.Note);
            //
            if(obj.Order.ID != 0)
                Query.Parameters.AddWithValue("@OrderID", obj.Order.ID);
            else
                Query.Parameters.AddWithValue("@OrderID", DBNull.Value);
            // Заказ
            if (obj.ClientOrder.ID != 0)
                Query.Parameters.AddWithValue("@CustOrderID", obj.ClientOrder.ID);
            else
                Query.Parameters.AddWithValue("@CustOrderID", DBNull.Value);
            //
            Query.Parameters.AddWithValue("@ID", obj.ID);
            //
            try
            {
                Query.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }
        //---------------------------------------------------------------------------------------------------
        public override bool ReserveDel(int ID)
        {
            // Begins a transaction and stores it in the shared Transaction field, replacing
            // whatever was there. Both deletes run inside it, so either both persist or a failure
            // in either rolls back both.
            Transaction = Connection.BeginTransaction();

            string QueryText = "DELETE FROM ResPos WHERE ResID = @ResID";

            NpgsqlCommand Query = new NpgsqlCommand(QueryText, Connection);
            Query.Transaction = Transaction;
            // Positions go first, so no ResPos row is left referring to a deleted reserve.
            Query.Parameters.AddWithValue("@ResID", ID);

            try
            {
                Query.ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }

            // A fresh command avoids carrying the @ResID parameter over. Its constructor text is
            // replaced at once, so only the Reserve delete runs.
            Query = new NpgsqlCommand(QueryText, Connection);
            Query.CommandText = "DELETE FROM Reserve WHERE ID = @ID";
            Query.Transaction = Transaction;
            Query.Parameters.AddWithValue("@ID", ID);

            try
            {
                Query.ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }

            // Commit makes both deletes visible together. An ID with no matching rows still
            // commits and returns true.
            Transaction.Commit();

            return true;
        }
        //---------------------------------------------------------------------------------------------------
        public override bool ReservesDel()
        {
            // Deletes every reserve row. This statement does not touch ResPos and does not run in
            // a transaction.
            NpgsqlCommand Query = new NpgsqlCommand("DELETE FROM Reserve", Connection);

            try
            {
                Query.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }
        //---------------------------------------------------------------------------------------------------
        public override bool ReservesCancelByDate()
        {
            // Moves reserves in State 1 whose DataEnd is before today to State 3.
            // DateTime.Now.Date is local midnight, so a reserve that ended yesterday changes,
            // while one whose DataEnd is today at midnight stays in State 1.
            NpgsqlCommand Query = new NpgsqlCommand("UPDATE Reserve SET State = @State WHERE State = 1 AND DataEnd < @DataEnd", Connection);

            Query.Parameters.AddWithValue("@State", 3);
            Query.Parameters.AddWithValue("@DataEnd", DateTime.Now.Date);

            //
            try
            {
                Query.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // The exception message is written to ClassLog before the method returns false.
                ClassLog.WriteEx(e.Message);
                return false;
            }

            return true;
        }
        //---------------------------------------------------------------------------------------------------
        public override bool ReservesCancelByOrder(int OrderID)
        {
            // Moves State 1 reserves with the given OrderID to State 4. Reserves in any other
            // state are left unchanged, and failures are logged like those in
            // ReservesCancelByDate.
            NpgsqlCommand Query = new NpgsqlCommand("UPDATE Reserve SET State = @State WHERE State = 1 AND OrderID = @OrderID", Connection);

            Query.Parameters.AddWithValue("@State", 4);
            Query.Parameters.AddWithValue("@OrderID", OrderID);

            //
            try
            {
                Query.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.WriteEx(e.Message);
                return false;
            }

            return true;
        }
        #endregion
    }
}

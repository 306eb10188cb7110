/*
 * Stores and reads kits, alternative-component pairs, supplier orders and order positions in SQL
 * Server through the class's connection and shared data adapter. Each load method builds a SELECT
 * from fixed joins, appends an AND clause for each filter value that is set, and binds a parameter
 * under the same test. It then fills a DataSet through the shared Adapter and copies each row into
 * a new object numbered from 1 in SN. Write methods bind object fields and turn zero IDs into
 * database NULL. Most of them report database errors as false or 0 instead of throwing. The two
 * insert methods for orders and positions run under the class's current Transaction and return the
 * new key read back with SELECT @@IDENTITY.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace Comp
{
    public partial class ClassDB_SQL : ClassDB
    {
        //Очистка таблицы без проверки внешних сслыок
        public override bool ComplexDelAll()
        {
            // Empties Kits in one statement. Any database error, such as a constraint conflict,
            // returns false instead of raising an exception.
            SqlCommand q = new SqlCommand("DELETE FROM [Kits]", this.Connection);
            try { q.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        //Поиск совпадений в таблице комплексов
        public override int ComplexFind(int OrderID, int ProductID)
        {
            // Returns the ID of a Kits row that pairs this kit with this product, or 0 when none
            // exists, so 0 means "not found". Fill is not wrapped in try, so a query error reaches
            // the caller.
            SqlCommand q = new SqlCommand("SELECT ID FROM Kits WHERE Kit = @OrderID AND Product = @ProductID", this.Connection);
            q.Parameters.AddWithValue("@OrderID", OrderID);
            q.Parameters.AddWithValue("@ProductID", ProductID);

            Adapter.SelectCommand = q;
            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);
            // With several matches, the first row the server returns wins, because the query has
            // no ORDER BY.
            if (dataSet.Tables[0].Rows.Count == 0) return 0;
            return (int)dataSet.Tables[0].Rows[0]["ID"];
        }

        //Загрузка списка "заменяемый-заменителей"
        public override bool AltCompsLoad(int BaseCompID, int ProductID, int PosID, ClassList<ClassAlt> Alts)
        {
            ClassLog.WriteEx("AltCompsLoad Loading (ID = " + BaseCompID.ToString() + ")");
            // The list is cleared before the connection check, so a closed connection gives the
            // caller an empty list along with false.
            Alts.Clear();
            if (this.Connection.State != ConnectionState.Open) return false;

            // LEFT JOINs keep an alternative row even when its components, product or BOM position
            // are missing; their columns then come back NULL and are skipped below. "a.ID > 0"
            // gives a base condition so every optional filter can begin with AND.
            string SQLQueryText = "SELECT a.*, C1.Name AS base_name, C2.Name AS alt_name, C2.Code AS alt_code, C2.PartNumber AS alt_pn, C2.Description AS alt_desc, p.ID AS pid, p.Name AS pname, bom.Position AS b_pos " +
                "FROM AltComps AS a LEFT JOIN Component AS C1 ON a.BaseComp = C1.ID LEFT JOIN Component AS C2 ON a.AltComp = C2.ID LEFT JOIN Product AS p ON a.Product = p.ID LEFT JOIN Complect AS bom ON a.PosID = bom.ID " +
                "WHERE a.ID > 0";

            if( BaseCompID != 0) SQLQueryText += " AND [BaseComp] = @BaseCompID";            
            // A NULL product or position marks a general rule. For example, ProductID 5 returns
            // rules tied to product 5 plus rules with no product at all.
            if( ProductID != 0) SQLQueryText += " AND (a.Product = @ProductID OR a.Product IS NULL)";
            if( PosID != 0) SQLQueryText += " AND (a.PosID = @PosID OR a.PosID IS NULL)";
            // Rows are grouped by base component name, then ordered by Priority within each group,
            // then by alternative name.
            SQLQueryText += " ORDER BY C1.Name, [Priority], C2.Name";

            SqlCommand q = new SqlCommand(SQLQueryText, this.Connection);
            // Parameters are added under exactly the same conditions as their clauses. A clause
            // without its parameter makes Fill fail on an undeclared variable.
            if( BaseCompID != 0 ) q.Parameters.AddWithValue("@BaseCompID", BaseCompID);
            if( ProductID != 0) q.Parameters.AddWithValue("@ProductID", ProductID);
            if( PosID != 0 ) q.Parameters.AddWithValue("@PosID", PosID);

            Adapter.SelectCommand = q;
            DataSet dataSet = new DataSet();
            try { Adapter.Fill(dataSet); }
            catch(Exception ex)
            {
                // A query error is logged and reported as false; the list stays empty.
                ClassLog.WriteEx(ex.Message);
                return false;
            }

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                ClassAlt Alt = new ClassAlt();
                // SN is a 1-based running number in load order, e.g. the third row gets SN 3.
                Alt.SN = Alts.Count + 1;
                Alt.ID = (int)row["ID"];
                if (!row.IsNull("BaseComp")) Alt.BaseComp.ID = (int)row["BaseComp"];
                if (!row.IsNull("base_name")) Alt.BaseComp.Name = (string)row["base_name"];
                if (!row.IsNull("AltComp")) Alt.AltComp.ID = (int)row["AltComp"];
                if (!row.IsNull("alt_name")) Alt.AltComp.Name = (string)row["alt_name"];
                if (!row.IsNull("alt_code")) Alt.AltComp.Code = (string)row["alt_code"];
                if (!row.IsNull("alt_pn")) Alt.AltComp.PartNumber = (string)row["alt_pn"];
                if (!row.IsNull("alt_desc")) Alt.AltComp.Description = (string)row["alt_desc"];
                // The product name is read only when the joined product row exists. A row with no
                // product leaves Alt.Product at its defaults.
                if (!row.IsNull("pid"))
                {
                    Alt.Product.ID = (int)row["pid"];
                    if (!row.IsNull("pname")) Alt.Product.Name = (string)row["pname"];
                }
                if( !row.IsNull("PosID"))
                {
                    Alt.PosBOM.ID = (int)row["PosID"];
                    if (!row.IsNull("b_pos")) Alt.PosBOM.Position = (string)row["b_pos"];
                }
                // Optional flags and Priority keep their ClassAlt defaults when the column is
                // NULL.
                if (!row.IsNull("AllQty")) Alt.AllQty = (bool)row["AllQty"];
                if (!row.IsNull("Priority")) Alt.Priority = (int)row["Priority"];
                if (!row.IsNull("Inverse")) Alt.Inverse = (bool)row["Inverse"];

                Alts.Add(Alt);
            }

            ClassLog.WriteEx("AltCompsLoad (Rows = " + dataSet.Tables[0].Rows.Count.ToString() + ") Loaded");
            return true;
        }

        //Добавление "заменяемый-заменитель"
        public override bool AltCompAdd(ClassAlt obj)
        {
            // A zero product or BOM position ID is stored as NULL, which AltCompsLoad treats as a
            // rule that applies to all products or positions.
            SqlCommand q = new SqlCommand("INSERT INTO [AltComps] ([BaseComp], [AltComp], [Product], [PosID], [AllQty], [Priority], [Inverse]) VALUES " +
                "(@BaseComp, @AltComp, @Product, @PosID, @AllQty, @Priority, @Inverse)", this.Connection);

            q.Parameters.AddWithValue("@BaseComp", obj.BaseComp.ID);
            q.Parameters.AddWithValue("@AltComp", obj.AltComp.ID);
            if (obj.Product.ID != 0) q.Parameters.AddWithValue("@Product", obj.Product.ID);
            else q.Parameters.AddWithValue("@Product", DBNull.Value);
            if (obj.PosBOM.ID != 0) q.Parameters.AddWithValue("@PosID", obj.PosBOM.ID);
            else q.Parameters.AddWithValue("@PosID", DBNull.Value);
            q.Parameters.AddWithValue("@AllQty", obj.AllQty);
            q.Parameters.AddWithValue("@Priority", obj.Priority);
            q.Parameters.AddWithValue("@Inverse", obj.Inverse);

            try { q.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        //Редактирование "заменяемый-заменитель"
        public override bool AltCompEdit(ClassAlt obj)
        {
            // Overwrites every column of row obj.ID, including turning zero IDs back into NULL.
            // The affected-row count is ignored, so a missing ID still returns true.
            SqlCommand q = new SqlCommand("UPDATE [AltComps] SET [BaseComp] = @BaseComp, [AltComp] = @AltComp, [Product] = @Product, [PosID] = @PosID, [AllQty] = @AllQty, [Priority] = @Priority, [Inverse] = @Inverse " +
                "WHERE [ID] = @ID", this.Connection);

            q.Parameters.AddWithValue("@BaseComp", obj.BaseComp.ID);
            q.Parameters.AddWithValue("@AltComp", obj.AltComp.ID);
            if (obj.Product.ID != 0) q.Parameters.AddWithValue("@Product", obj.Product.ID);
            else q.Parameters.AddWithValue("@Product", DBNull.Value);
            if (obj.PosBOM.ID != 0) q.Parameters.AddWithValue("@PosID", obj.PosBOM.ID);
            else q.Parameters.AddWithValue("@PosID", DBNull.Value);
            q.Parameters.AddWithValue("@AllQty", obj.AllQty);
            q.Parameters.AddWithValue("@Priority", obj.Priority);
            q.Parameters.AddWithValue("@Inverse", obj.Inverse);
            q.Parameters.AddWithValue("@ID", obj.ID);

            try { q.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        //Удаление "заменяемый-заменитель"
        public override bool AltCompDel(int ID)
        {
            // Removes a single pair by key; a database error returns false.
            SqlCommand q = new SqlCommand("DELETE FROM [AltComps] WHERE [ID] = @ID", this.Connection);
            q.Parameters.AddWithValue("@ID", ID);
            try { q.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        //Удаление "заменяемый-заменитель" для компонента
        public override bool AltCompDelByComp(int CompID)
        {
            // Matches the component on either side, so afterwards no pair uses it as base or as
            // alternative.
            SqlCommand q = new SqlCommand("DELETE FROM [AltComps] WHERE [BaseComp] = @CompID OR [AltComp] = @CompID", this.Connection);
            q.Parameters.AddWithValue("@CompID", CompID);
            try { q.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        //Удаление всех "заменяемый-заменитель"
        public override bool AltCompsDel()
        {
            // Removes every pair in one statement; a database error returns false.
            SqlCommand q = new SqlCommand("DELETE FROM [AltComps]", this.Connection);
            try { q.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        //Получение количества заказов
        public override int OrdersCount(int State = 0)
        {
            //Готовим запрос
            String SQL = "SELECT COUNT(ID) FROM Orders";
            // A State of 0 or below counts all orders. For example, OrdersCount() counts every
            // row, while OrdersCount(2) counts only rows with State 2.
            if (State > 0) SQL += " WHERE State = @State";
            SqlCommand q = new SqlCommand(SQL, this.Connection);
            if (State > 0) q.Parameters.AddWithValue("@State", State);

            //Запускаем запрос на выполнение
            object Result = q.ExecuteScalar();
            // A DBNull result maps to 0 before conversion. Errors from ExecuteScalar are not
            // caught here.
            if (Result == DBNull.Value) return 0;
            return Convert.ToInt32(Result);
        }

        //Загрузка заказов
        public override bool OrdersLoad(ClassFilterRec Filter, ClassList<ClassOrder> Orders)
        {
            ClassLog.WriteEx("OrdersLoad Loading");

            Orders.Clear();
            // The list is cleared first, so a closed connection returns false with an empty list.
            if (this.Connection.State != ConnectionState.Open) return false;

            //Готовим текст запроса
            String SQLQueryText = "SELECT o.ID, o.Data AS o_data, o.Num, o.Provider, o.State, o.Note, o.DataD, o.InvoiceNum, o.InvoicePath, o.CurrID, o.Tax, o.BatchID, o.ContractID, p.Name AS p_name, c.Symbol AS c_sym, b.Num AS b_num, " +
                "(SELECT SUM(Qty * Price) FROM OrderPos WHERE OrderPos.OrderID = o.ID) AS Total, " +
                "(SELECT COUNT(ID) FROM Doc WHERE Doc.OrderID = o.ID) AS InvoicesQty, " +
                "(SELECT SUM(Amount) FROM PayOrder WHERE PayOrder.OrderID = o.ID) AS AmountPay, " +
                "(SELECT SUM(Qty) FROM OrderPos WHERE OrderPos.OrderID = o.ID) AS OrderedQty, " +
                "(SELECT SUM(Num) FROM Rec, Doc WHERE Doc.OrderID = o.ID AND Rec.Doc = Doc.ID) AS ReceivedQty " +
                "FROM Orders AS o LEFT JOIN Providers AS p ON (o.Provider = p.ID) LEFT JOIN OrderPos ON (o.ID = OrderPos.OrderID) LEFT JOIN Curr AS c ON (o.CurrID = c.ID) LEFT JOIN Batch AS b ON (o.BatchID = b.ID) LEFT JOIN LinkOrder ON (o.ID = LinkOrder.SuppOrderID)";

            // Subqueries above compute each order's totals. Total = SUM(Qty*Price), e.g. positions
            // 10×2.5 and 4×5 give 45. InvoicesQty counts its Doc rows and AmountPay sums PayOrder
            // amounts. OrderedQty sums position Qty, and ReceivedQty sums Rec.Num over the order's
            // documents.
            SQLQueryText += " WHERE o.ID > 0"; //Пустой фильтр
            //Фильтры по ID
            if (Filter.Provider.ID > 0) SQLQueryText += " AND o.Provider = @ProviderID";
            // The LinkOrder join lets this clause select supplier orders linked to a given
            // customer order.
            if (Filter.CustomerOrder.ID > 0) SQLQueryText += " AND LinkOrder.CustOrderID = @CustOrderID";

            //Фильтры по значению
            if (Filter.State > 0) SQLQueryText += " AND o.State = @State";
            
            // GROUP BY over every selected order column collapses the duplicate rows produced by
            // the OrderPos and LinkOrder joins. For example, an order with three positions makes
            // three joined rows but one result row. The subqueries read their own tables, so
            // grouping does not change them.
            SQLQueryText += " GROUP BY o.ID, o.Data, o.Num, o.Provider, o.State, o.Note, o.DataD, o.InvoiceNum, o.InvoicePath, o.CurrID, o.Tax, o.BatchID, o.ContractID, p.Name, c.Symbol, b.Num ORDER BY o.Data DESC";

            SqlCommand q = new SqlCommand(SQLQueryText, this.Connection);
            if (Filter.Provider.ID > 0) q.Parameters.AddWithValue("@ProviderID", Filter.Provider.ID);
            if (Filter.CustomerOrder.ID > 0) q.Parameters.AddWithValue("@CustOrderID", Filter.CustomerOrder.ID);
            if (Filter.State > 0) q.Parameters.AddWithValue("@State", Filter.State);

            Adapter.SelectCommand = q;
            DataSet dataSet = new DataSet();
            // Fill is not wrapped in try, so a query error propagates instead of returning false.
            Adapter.Fill(dataSet);
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                ClassOrder order = new ClassOrder();
                order.SN = Orders.Count + 1;
                order.ID = (int)row["ID"];
                // Date, number, provider, provider name and state are cast without null checks.
                // Every listed order must therefore have them and an existing provider, or the
                // cast throws out of the method.
                order.Data = (DateTime)row["o_data"];
                order.Num = (string)row["Num"];
                order.Provider.ID = (int)row["Provider"];
                order.Provider.Name = (string)row["p_name"];
                order.State = (int)row["State"];
                if (!row.IsNull("Note")) order.Note = (string)row["Note"];
                if (!row.IsNull("DataD")) order.DataD = (DateTime)row["DataD"];
                if (!row.IsNull("InvoiceNum")) order.InvoiceNum = (string)row["InvoiceNum"];
                if (!row.IsNull("InvoicePath")) order.InvoiceFile = (string)row["InvoicePath"];
                if (!row.IsNull("CurrID")) order.Curr.ID = (int)row["CurrID"];
                if (!row.IsNull("c_sym")) order.Curr.Symbol = (string)row["c_sym"];
                // SUM over no position rows gives NULL, so an order without positions keeps its
                // default Total; Convert.ToDecimal accepts whatever numeric type the SUM returns.
                if (!row.IsNull("Total")) order.Total = Convert.ToDecimal(row["Total"]);
                // COUNT yields an int even for an order with no documents, so the cast holds.
                if (!row.IsNull("InvoicesQty")) order.InvoicesQty = (int)row["InvoicesQty"];
                if (!row.IsNull("AmountPay")) order.AmountPay = Convert.ToDecimal(row["AmountPay"]);
                if (!row.IsNull("OrderedQty")) order.OrderedQty = Convert.ToDecimal(row["OrderedQty"]);
                if (!row.IsNull("ReceivedQty")) order.ReceivedQty = Convert.ToDecimal(row["ReceivedQty"]);
                // Convert accepts whatever integer or numeric type the Tax column has.
                if (!row.IsNull("Tax")) order.Tax = Convert.ToInt32(row["Tax"]);
                if (!row.IsNull("BatchID")) order.Batch.ID = (int)row["BatchID"];
                if (!row.IsNull("b_num")) order.Batch.Num = (string)row["b_num"];
                if (!row.IsNull("ContractID")) order.Contract.ID = (int)row["ContractID"];

                Orders.Add(order);
            }

            ClassLog.WriteEx("OrdersLoad (Rows = " + dataSet.Tables[0].Rows.Count.ToString() + ") Loaded");
            return true;
        }

        //Добавление заказа
        public override int OrderAdd(ClassOrder obj)
        {
            // Returns the new order's key, or 0 when the insert fails.
            SqlCommand q = new SqlCommand("INSERT INTO [Orders] ([Data], [Num], [Provider], [State], [Note], [DataD], [InvoiceNum], [InvoicePath], [CurrID], [Tax], [BatchID], [ContractID]) VALUES " +
                "(@Data, @Num, @Provider, @State, @Note, @DataD, @InvoiceNum, @InvoicePath, @CurrID, @Tax, @BatchID, @ContractID)", this.Connection);
            // Enlisting in the current Transaction lets the insert and the identity read below
            // commit or roll back with the caller's other steps.
            q.Transaction = Transaction;
            q.Parameters.AddWithValue("@Data", obj.Data);
            q.Parameters.AddWithValue("@Num", obj.Num);
            q.Parameters.AddWithValue("@Provider", obj.Provider.ID);
            q.Parameters.AddWithValue("@State", obj.State);
            // Num, Note, InvoiceNum and InvoiceFile must be non-null strings. In ADO.NET a
            // parameter whose value is null, not DBNull, counts as not supplied, and the insert
            // then fails and returns 0.
            q.Parameters.AddWithValue("@Note", obj.Note);
            q.Parameters.AddWithValue("@DataD", obj.DataD);
            q.Parameters.AddWithValue("@InvoiceNum", obj.InvoiceNum);
            q.Parameters.AddWithValue("@InvoicePath", obj.InvoiceFile);
            // Zero currency, batch or contract IDs are stored as NULL.
            if (obj.Curr.ID != 0) q.Parameters.AddWithValue("@CurrID", obj.Curr.ID); else q.Parameters.AddWithValue("@CurrID", DBNull.Value);
            q.Parameters.AddWithValue("@Tax", obj.Tax);
            if (obj.Batch.ID != 0) q.Parameters.AddWithValue("@BatchID", obj.Batch.ID); else q.Parameters.AddWithValue("@BatchID", DBNull.Value);
            if (obj.Contract.ID != 0) q.Parameters.AddWithValue("@ContractID", obj.Contract.ID); else q.Parameters.AddWithValue("@ContractID", DBNull.Value);

            try { q.ExecuteNonQuery(); }
            catch { return 0; }
           
            //Считываем добавленный объект
            q.CommandText = "SELECT @@IDENTITY";
            // The same command, and so the same connection and transaction, reads @@IDENTITY right
            // after the insert to obtain the key it generated. DBNull maps to 0.
            object Result = q.ExecuteScalar();
            if (Result == DBNull.Value) return 0;
            return Convert.ToInt32(Result);
        }

        //Редактирование заказа
        public override bool OrderEdit(ClassOrder obj)
        {
            // Rewrites all columns of row obj.ID. The zero-to-NULL mapping matches OrderAdd.
            SqlCommand q = new SqlCommand("UPDATE [Orders] SET [Data] = @Data, [Num] = @Num, [Provider] = @Provider, [State] = @State, [Note] = @Note, [DataD] = @DataD, [InvoiceNum] = @InvoiceNum, [InvoicePath] = @InvoicePath, [CurrID] = @CurrID, [Tax] = @Tax, [BatchID] = @BatchID, [ContractID] = @ContractID " +
                "WHERE [ID] = @ID", this.Connection);
            q.Parameters.AddWithValue("@Data", obj.Data);
            q.Parameters.AddWithValue("@Num", obj.Num);
            q.Parameters.AddWithValue("@Provider", obj.Provider.ID);
            q.Parameters.AddWithValue("@State", obj.State);
            q.Parameters.AddWithValue("@Note", obj.Note);
            q.Parameters.AddWithValue("@DataD", obj.DataD);
            q.Parameters.AddWithValue("@InvoiceNum", obj.InvoiceNum);
            q.Parameters.AddWithValue("@InvoicePath", obj.InvoiceFile);
            if (obj.Curr.ID != 0) q.Parameters.AddWithValue("@CurrID", obj.Curr.ID); else q.Parameters.AddWithValue("@CurrID", DBNull.Value);
            q.Parameters.AddWithValue("@Tax", obj.Tax);
            if (obj.Batch.ID != 0) q.Parameters.AddWithValue("@BatchID", obj.Batch.ID); else q.Parameters.AddWithValue("@BatchID", DBNull.Value);
            if (obj.Contract.ID != 0) q.Parameters.AddWithValue("@ContractID", obj.Contract.ID); else q.Parameters.AddWithValue("@ContractID", DBNull.Value);
            // If no row has this ID, nothing changes and the method still returns true.
            q.Parameters.AddWithValue("@ID", obj.ID);
            try { q.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        //Редактирование статуса заказа
        public override bool OrderEditState(int ID, int State)
        {
            // Changes only State and leaves every other column as stored.
            SqlCommand q = new SqlCommand("UPDATE [Orders] SET [State] = @State WHERE [ID] = @ID", this.Connection);
            q.Parameters.AddWithValue("@State", State);
            q.Parameters.AddWithValue("@ID", ID);
            try { q.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        //Удаление заказа
        public override bool OrderDel(int ID)
        {
            // Deletes the order row only. Any database error, such as a constraint conflict,
            // returns false.
            SqlCommand q = new SqlCommand("DELETE FROM [Orders] WHERE [ID] = @ID", this.Connection);
            q.Parameters.AddWithValue("@ID", ID);
            try { q.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        //Очистка таблицы заказов
        public override bool OrdersDel()
        {
            // Removes every order in one statement; a database error returns false.
            SqlCommand q = new SqlCommand("DELETE FROM [Orders]", this.Connection);
            try { q.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        //Получение количества позиций в заказе
        public override int OrderPosCount(int State = 0)
        {
            //Готовим запрос
            String SQL = "SELECT COUNT(OrderPos.ID) FROM OrderPos LEFT JOIN Orders ON (OrderPos.OrderID = Orders.ID)";
            // The LEFT JOIN to Orders lets the State filter apply to each position's parent order.
            // With State 0 or below, every position is counted.
            if (State > 0) SQL += " WHERE State = @State";
            SqlCommand q = new SqlCommand(SQL, this.Connection);
            if (State > 0) q.Parameters.AddWithValue("@State", State);

            //Запускаем запрос на выполнение
            object Result = q.ExecuteScalar();
            if (Result == DBNull.Value) return 0;
            return Convert.ToInt32(Result);
        }

        //Загрузка позиций заказа
        public override bool OrderPosLoad(ClassFilterRec Filter, ClassList<ClassOrderPos> Positions)
        {
            Positions.Clear();
            if (this.Connection.State != ConnectionState.Open) return false;

            //Готовим текст запроса
            String SQLQueryText = "SELECT OrderPos.*, c.Name AS c_name, c.Code AS c_code, c.PartNumber AS c_pn, o.State AS o_st, o.DataD AS o_dd, o.InvoiceNum AS o_in, o.InvoicePath AS o_ip, o.Num AS o_num, o.Note AS o_note, m.Name AS m_name, b.ID AS bid, b.Name AS b_name, p.ID AS pid, p.Name AS p_name, u.ID AS uid, u.Symbol AS u_sym, Curr.ID AS cur_id, Curr.Symbol AS cur_sym, s.ID AS sid, s.Name AS s_name, " +
                "(SELECT SUM(Num) FROM Rec, Doc WHERE Rec.Comp = OrderPos.CompID AND Doc.OrderID = OrderPos.OrderID AND Rec.Doc = Doc.ID) AS QtyReceived " +
                "FROM OrderPos LEFT JOIN Component AS c ON (OrderPos.CompID = c.ID) LEFT JOIN Orders AS o ON (OrderPos.OrderID = o.ID) LEFT JOIN Providers AS p ON (o.Provider = p.ID) LEFT JOIN Curr ON (o.CurrID = Curr.ID) LEFT JOIN Manufact AS m ON (c.Manufact = m.ID) LEFT JOIN Body AS b ON (c.Body = b.ID) LEFT JOIN Unit AS u ON (c.UnitID = u.ID) LEFT JOIN Store AS s ON (c.Store = s.ID)";

            // QtyReceived sums Rec.Num for this position's component over every document of its
            // order. Two positions with the same component in one order therefore both show the
            // same total.
            SQLQueryText += " WHERE OrderPos.ID > 0"; //Пустой фильтр
            //Фильтры по ID
            if (Filter.CompID > 0) SQLQueryText += " AND OrderPos.CompID = @CompID";
            if (Filter.Order > 0) SQLQueryText += " AND OrderPos.OrderID = @OrderID";
            if (Filter.State > 0) SQLQueryText += " AND o.State = @State";
            if (Filter.ItemID > 0) SQLQueryText += " AND OrderPos.ItemID = @ItemID";

            //Фильтры по значению
            List<int> OrderIDs = new List<int>();
            // Filter.Orders is a comma-separated list of order IDs. For example, "12, x, 15" binds
            // @Ord0 = 12 and @Ord1 = 15 and adds IN (@Ord0, @Ord1), skipping "x". When no part
            // parses, the clause becomes IN (NULL), which matches nothing, so a non-empty but
            // invalid list returns no positions rather than all of them.
            if (Filter.Orders != "")
            {
                List<string> OrderParams = new List<string>();
                // A null Orders passes the check above and is treated as "", which parses no IDs
                // and so gives IN (NULL).
                foreach (string part in (Filter.Orders ?? "").Split(','))
                {
                    int OrderIDValue;
                    if (!int.TryParse(part.Trim(), out OrderIDValue)) continue;
                    OrderParams.Add("@Ord" + OrderIDs.Count.ToString());
                    OrderIDs.Add(OrderIDValue);
                }
                SQLQueryText = SQLQueryText + " AND OrderPos.OrderID IN (" + (OrderParams.Count > 0 ? string.Join(", ", OrderParams) : "NULL") + ")";
            }

            SQLQueryText += " ORDER BY c.Name";
            SqlCommand q = new SqlCommand(SQLQueryText, this.Connection);
            if (Filter.CompID > 0) q.Parameters.AddWithValue("@CompID", Filter.CompID);
            if (Filter.Order > 0) q.Parameters.AddWithValue("@OrderID", Filter.Order);
            if (Filter.State > 0) q.Parameters.AddWithValue("@State", Filter.State);
            if (Filter.ItemID > 0) q.Parameters.AddWithValue("@ItemID", Filter.ItemID);
            // Parameter names come from the same counter used to build the clause, so each @OrdN
            // binds the ID parsed at index N.
            for (int i = 0; i < OrderIDs.Count; i++) q.Parameters.AddWithValue("@Ord" + i.ToString(), OrderIDs[i]);

            Adapter.SelectCommand = q;
            DataSet dataSet = new DataSet();
            // Fill is not wrapped in try, so a query error propagates to the caller.
            Adapter.Fill(dataSet);
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                ClassOrderPos pos = new ClassOrderPos();
                pos.SN = Positions.Count + 1;
                pos.ID = (int)row["ID"];
                // OrderID, Qty, Price and o_st are read without null checks, so each position must
                // have them and a matching order row.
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

                pos.QtyOrdered = Convert.ToDecimal(row["Qty"]);
                if (!row.IsNull("QtyReceived")) pos.QtyReceived = Convert.ToDecimal(row["QtyReceived"]);
                // Price is converted to single precision, while quantities stay decimal.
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

                // UnitID is the position's own unit, separate from the component's unit read
                // above.
                if (!row.IsNull("UnitID")) pos.Unit.ID = (int)row["UnitID"];

                // Item and Serv objects are created only when their IDs are present; otherwise
                // they keep their ClassOrderPos defaults.
                if (!row.IsNull("ItemID")) pos.Item = new ClassProduct() { ID = (int)row["ItemID"] };
                if (!row.IsNull("ServID")) pos.Serv = new ClassRefService() { ID = (int)row["ServID"] };

                if (!row.IsNull("Status")) pos.Status = (int)row["Status"];

                Positions.Add(pos);
            }

            return true;
        }

        //Добавление позиции в заказ
        public override int OrderPosAdd(ClassOrderPos obj)
        {
            // Returns the new position's key, or 0 when the insert fails. Item and Serv may be
            // null, and then they are stored as NULL just like a zero ID.
            SqlCommand q = new SqlCommand("INSERT INTO [OrderPos] ([OrderID], [CompID], [Qty], [Price], [UnitID], [ItemID], [ServID]) VALUES " +
                "(@OrderID, @CompID, @Qty, @Price, @UnitID, @ItemID, @ServID)", this.Connection);
            // Joins the current Transaction, as OrderAdd does, so positions added together with
            // their order can commit or roll back with it.
            q.Transaction = Transaction;
            q.Parameters.AddWithValue("@OrderID", obj.Order.ID);
            if (obj.Comp.ID != 0) q.Parameters.AddWithValue("@CompID", obj.Comp.ID); else q.Parameters.AddWithValue("@CompID", DBNull.Value);
            q.Parameters.AddWithValue("@Qty", obj.QtyOrdered);
            q.Parameters.AddWithValue("@Price", obj.Price);
            if (obj.Unit.ID != 0) q.Parameters.AddWithValue("@UnitID", obj.Unit.ID); else q.Parameters.AddWithValue("@UnitID", DBNull.Value);
            if (obj.Item != null && obj.Item.ID != 0) q.Parameters.AddWithValue("@ItemID", obj.Item.ID); else q.Parameters.AddWithValue("@ItemID", DBNull.Value);
            if (obj.Serv != null && obj.Serv.ID != 0) q.Parameters.AddWithValue("@ServID", obj.Serv.ID); else q.Parameters.AddWithValue("@ServID", DBNull.Value);
            try { q.ExecuteNonQuery(); }
            catch { return 0; }

            //Считываем добавленный объект
            q.CommandText = "SELECT @@IDENTITY";
            // @@IDENTITY is read on the same command and transaction straight after the insert.
            // DBNull maps to 0.
            object Result = q.ExecuteScalar();
            if (Result == DBNull.Value) return 0;
            return Convert.ToInt32(Result);
        }

        //Редактирование позиции в заказе
        public override bool OrderPosEdit(ClassOrderPos obj)
        {
            // The SET list includes Status but not ServID, so an edit leaves the stored service
            // link as it was.
            SqlCommand q = new SqlCommand("UPDATE [OrderPos] SET [OrderID] = @OrderID, [CompID] = @CompID, [Qty] = @Qty, [Price] = @Price, [UnitID] = @UnitID, [ItemID] = @ItemID, [Status] = @Status " +
                "WHERE [ID] = @ID", this.Connection);
            q.Parameters.AddWithValue("@OrderID", obj.Order.ID);
            if (obj.Comp.ID != 0) q.Parameters.AddWithValue("@CompID", obj.Comp.ID); else q.Parameters.AddWithValue("@CompID", DBNull.Value);
            q.Parameters.AddWithValue("@Qty", obj.QtyOrdered);
            q.Parameters.AddWithValue("@Price", obj.Price);
            if (obj.Unit.ID != 0) q.Parameters.AddWithValue("@UnitID", obj.Unit.ID); else q.Parameters.AddWithValue("@UnitID", DBNull.Value);
            if (obj.Item != null && obj.Item.ID != 0) q.Parameters.AddWithValue("@ItemID", obj.Item.ID); else q.Parameters.AddWithValue("@ItemID", DBNull.Value);
            q.Parameters.AddWithValue("@Status", obj.Status);
            q.Parameters.AddWithValue("@ID", obj.ID);
            try { q.ExecuteNonQuery(); }
            catch { return false; }

            // Subscribers are notified only after the update succeeds, and the event is skipped
            // when nobody subscribes.
            if (EventOrderPosRefresh != null) EventOrderPosRefresh.Invoke();
            return true;
        }

        //Удаление позиции из заказа
        public override bool OrderPosDel(int ID)
        {
            // Deletes one position by key; a database error returns false.
            SqlCommand q = new SqlCommand("DELETE FROM [OrderPos] WHERE [ID] = @ID", this.Connection);
            q.Parameters.AddWithValue("@ID", ID);
            try { q.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }

        //Удаление позиции из заказа по компоненту
        public override bool OrderPosDelByComp(int CompID)
        {
            // Removes this component's positions from every order, not just one.
            SqlCommand q = new SqlCommand("DELETE FROM [OrderPos] WHERE [CompID] = @CompID", this.Connection);
            q.Parameters.AddWithValue("@CompID", CompID);
            try { q.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
        //Очистка таблицы позиций заказов
        public override bool OrderPosDelAll()
        {
            // Removes every order position in one statement; a database error returns false.
            SqlCommand q = new SqlCommand("DELETE FROM [OrderPos]", this.Connection);
            try { q.ExecuteNonQuery(); }
            catch { return false; }
            return true;
        }
    }

}

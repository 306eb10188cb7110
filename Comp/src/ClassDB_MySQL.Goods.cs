/*
 * Keeps the Stock table (component quantity and price per store) and the Goods table (finished
 * product quantity per store) in step through MySQL, and builds event operations out of these
 * edits. Each writing method except StocksDel attaches the shared Transaction field to its
 * command. The Event and Move methods open a transaction, store it in that field, call the smaller
 * helpers, and then commit or roll back the whole set. Write helpers catch errors from their main
 * statement and return false or 0, and the callers turn that into a rollback. Readers reuse the
 * shared Adapter by replacing its SelectCommand before each Fill.
 */
using System;
using System.ComponentModel;
using MySql.Data.MySqlClient;
using System.Data;

namespace Comp
{
    public partial class ClassDB_MySQL : ClassDB
    {
        #region Методы
        /// <summary>
        /// Appends one entry per result row to Stocks without clearing the list first, and numbers
        /// the entries from 1 in SN. Component is the left side of the joins, so a component with
        /// no Stock row still appears, with sid, Num, Price and the store fields null. A component
        /// held in several stores appears once per Stock row. Only rows whose MinQty is above zero
        /// are selected. Returns false only when the connection is not open; errors from Fill are
        /// not caught here.
        /// </summary>
        public override bool StocksLoadAllComps(BindingList<ClassComponentEx> Stocks)
        {
            if (Connection.State != ConnectionState.Open)
                return false;

            MySqlCommand Command = new MySqlCommand(
                "SELECT Stock.ID AS sid, Stock.Num, Stock.Price, Component.*, Body.Name AS b_name, Manufact.Name AS m_name, "
                + "`Groups`.Name AS g_name, Unit.Symbol, Store.ID AS s_id, Store.Name AS s_name "
                + "FROM Component "
                + "LEFT JOIN Stock ON (Component.ID = Stock.Comp) "
                + "LEFT JOIN Body ON (Component.Body = Body.ID) "
                + "LEFT JOIN Manufact ON (Component.Manufact = Manufact.ID) "
                + "LEFT JOIN `Groups` ON (Component.Group = `Groups`.ID) "
                + "LEFT JOIN Unit ON (Component.UnitID = Unit.ID) "
                + "LEFT JOIN Store ON (Stock.Store = Store.ID) "
                + "WHERE MinQty > 0 "
                + "ORDER BY Component.Name", Connection);

            // The shared Adapter is reused, and assigning SelectCommand replaces whatever query a
            // previous reader left on it.
            Adapter.SelectCommand = Command;
            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);

            int SN = 0;
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                SN++;
                ClassComponentEx stock = new ClassComponentEx();
                stock.SN = SN;
                // sid is null for components without a Stock row, and StockID then keeps its
                // default.
                if (!row.IsNull("sid"))
                    stock.StockID = (int)row["sid"];
                stock.ID = (int)row["ID"];
                stock.Name = (string)row["Name"];
                if (!row.IsNull("Group"))
                    stock.Group.ID = (int)row["Group"];
                if (!row.IsNull("g_name"))
                    stock.Group.Name = (string)row["g_name"];
                if (!row.IsNull("UnitID"))
                    stock.Unit.ID = (int)row["UnitID"];
                if (!row.IsNull("Symbol"))
                    stock.Unit.Symbol = (string)row["Symbol"];
                // This Store value arrives through Component.*, because the Stock table's store
                // column is selected only as s_id. It fills PrioritySection, while the actual
                // stock location goes to Store.ID below.
                if (!row.IsNull("Store"))
                    stock.PrioritySection = (int)row["Store"];
                if (!row.IsNull("b_name"))
                    stock.Body.Name = (string)row["b_name"];
                if (!row.IsNull("m_name"))
                    stock.ManufactName = (string)row["m_name"];
                // Num and Price are converted with Convert instead of a cast, so any numeric
                // column type the provider returns is accepted.
                if (!row.IsNull("Num"))
                    stock.Num = Convert.ToDecimal(row["Num"]);
                if (!row.IsNull("Price"))
                    stock.Price = Convert.ToSingle(row["Price"]);
                if (!row.IsNull("PriceMethod"))
                    stock.PriceMethod = (ClassComponent.ePriceMethod)row["PriceMethod"];
                if (!row.IsNull("PriceValue"))
                    stock.PriceValue = Convert.ToSingle(row["PriceValue"]);
                if (!row.IsNull("s_id"))
                    stock.Store.ID = (int)row["s_id"];
                if (!row.IsNull("s_name"))
                    stock.Store.Name = (string)row["s_name"];
                if (!row.IsNull("MinQty"))
                    stock.MinQty = (int)row["MinQty"];
                if (!row.IsNull("PartNumber"))
                    stock.PartNumber = (string)row["PartNumber"];
                if (!row.IsNull("Photo"))
                    stock.Img.olePhoto = (byte[])row["Photo"];
                Stocks.Add(stock);
            }
            return true;
        }

        /// <summary>
        /// Удаление всех записей таблицы Stock
        /// </summary>
        public override bool StocksDel()
        {
            // Removes every Stock row in all stores. This command is not attached to the shared
            // Transaction, and any database error becomes a false return.
            MySqlCommand Command = new MySqlCommand("DELETE FROM Stock", Connection);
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

        /// <summary>
        /// Добавление записи в таблицу Stock
        /// </summary>
        /// <param name="StoreID">ID склада</param>
        /// <param name="CompID">ID компонента</param>
        /// <param name="Num">Количество компонентов на складе</param>
        /// <param name="Price">Цена компонента на складе</param>
        /// <returns>0 - неудачное прошла, другое - уникальный ID записи</returns>
        public override int StockInsert(int StoreID, int CompID, decimal Num, float Price)
        {

            // Inserts a row for the store/component pair without checking for an existing one.
            // StockAddPriceLast does that check before it calls here.
            MySqlCommand Command = new MySqlCommand("INSERT INTO Stock " +
                "(Store, Comp, Num, Price) " +
                "VALUES " +
                "(@Store, @Comp, @Num, @Price)", Connection);
            Command.Transaction = Transaction;

            Command.Parameters.AddWithValue("@Store", StoreID);
            Command.Parameters.AddWithValue("@Comp", CompID);
            Command.Parameters.AddWithValue("@Num", Num);
            Command.Parameters.AddWithValue("@Price", Price);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                // The caller that owns the transaction rolls it back on a 0 return.
                return 0;
            }

            // Reusing the command keeps its connection, transaction and parameters, though this
            // text uses none of the parameters. In MySQL, @@IDENTITY is per connection, so it
            // reports this connection's last insert.
            Command.CommandText = "SELECT @@IDENTITY";
            object insertObject = Command.ExecuteScalar();
            // A NULL identity is returned as 0, the same value that signals a failed insert.
            if (insertObject == DBNull.Value)
                return 0;
            else
                return Convert.ToInt32(insertObject);
        }

        /// <summary>
        /// Изменение количества компонентов Stock
        /// </summary>
        /// <param name="ID">ID записи в таблице Stock</param>
        /// <param name="Plus">true - сложение, false - вычитание</param>
        /// <param name="DeltaNum">Кол-во на которое надо увеличить или уменьшить запись, ID которой передаётся в ID</param>
        /// <param name="Price">Новая цена, если больше 0</param>
        public override bool StockUpdate(int ID, bool Plus, decimal DeltaNum, float Price)
        {
            // Builds a relative update, so the change applies to the current database value and
            // not to one read earlier. Example: Plus false, DeltaNum 3 and Price 0 give UPDATE
            // Stock SET Num = Num - @Num WHERE ID = @ID. With Price 12.5 the text also gets ,
            // Price = @Price. A Price of 0 or below leaves the stored price unchanged.
            string QUERY = "UPDATE Stock";
            if (Plus) QUERY += " SET Num = Num + @Num";
            else QUERY += " SET Num = Num - @Num";
            if (Price > 0)
                QUERY += ", Price = @Price";
            QUERY += " WHERE ID = @ID";

            MySqlCommand Command = new MySqlCommand(QUERY, Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Num", DeltaNum);
            // The @Price parameter is added under the same condition as its placeholder, which
            // keeps the text and the parameters matched.
            if (Price > 0)
                Command.Parameters.AddWithValue("@Price", Price);
            Command.Parameters.AddWithValue("@ID", ID);
            try
            {
                // The affected row count is not checked, so a nonexistent ID still returns true.
                // Only an exception gives false, and it is logged first.
                Command.ExecuteNonQuery();
            }
            catch (Exception ee)
            {
                ClassLog.WriteEx("StockUpdate Exception " + ee.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Overwrites Num and Price of the Stock row Comp.StockID with absolute values from Comp,
        /// unlike the relative overload. A missing row is not detected; only an exception, which is
        /// logged, gives false.
        /// </summary>
        public override bool StockUpdate(ClassComponentEx Comp)
        {
            string QUERY = "UPDATE Stock SET Num = @Num, Price = @Price";
            QUERY += " WHERE ID = @ID";

            MySqlCommand Command = new MySqlCommand(QUERY, Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Num", Comp.Num);
            Command.Parameters.AddWithValue("@Price", Comp.Price);
            Command.Parameters.AddWithValue("@ID", Comp.StockID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch (Exception ee)
            {
                ClassLog.WriteEx("StockUpdate Exception " + ee.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets the same price on every Stock row of component CompID in all stores at once, inside
        /// the shared transaction when one is set.
        /// </summary>
        public override bool StockUpdate(int CompID, float NewPrice)
        {
            string QUERY = "UPDATE Stock SET Price = @Price";
            QUERY += " WHERE Comp = @CompID";

            MySqlCommand Command = new MySqlCommand(QUERY, Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Price", NewPrice);
            Command.Parameters.AddWithValue("@CompID", CompID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch (Exception ee)
            {
                ClassLog.WriteEx("StockUpdate Exception " + ee.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Обновление даты инвентаризации
        /// </summary>
        /// <param name="StoreID">ID склада, 0 - все</param>
        /// <param name="CompID">ID компонента, 0 - все</param>
        /// <param name="Data">Дата инвентаризации</param>
        public override bool StockInventoryUpdate(int StoreID, int CompID, DateTime Data)
        {
            // ID > 0 is always in the text, so each optional filter can be appended with AND.
            // Example: StoreID 3 and CompID 0 give UPDATE Stock SET Data = @Data WHERE ID > 0 AND
            // Store = @StoreID. When both are 0, every row with a positive ID is updated.
            string QUERY = "UPDATE Stock SET Data = @Data";
            QUERY += " WHERE ID > 0";
            if (StoreID != 0)
                QUERY += " AND Store = @StoreID";
            if (CompID != 0) 
                QUERY += " AND Comp = @CompID";

            MySqlCommand Command = new MySqlCommand(QUERY, Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Data", Data);
            if (StoreID != 0)
                Command.Parameters.AddWithValue("@StoreID", StoreID);
            if (CompID != 0)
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

        /// <summary>
        /// Удаление записи Стока
        /// </summary>
        /// <param name="ID">ID записи в таблице Стоки</param>
        public override bool StockDelete(int ID)
        {
            // Deletes only the Stock row with this ID. A nonexistent ID still returns true,
            // because the affected row count is not checked.
            MySqlCommand Command = new MySqlCommand("DELETE FROM Stock WHERE ID = @ID", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@ID", ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch (Exception ee)
            {
                ClassLog.WriteEx("StockDelete Exception " + ee.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Добавление количества в запись Стока с обновлением цены, либо новая запись
        /// </summary>
        public override bool StockAddPriceLast(int StoreID, int CompID, decimal Num, float Price)
        {
            // Looks for an existing Stock row for this store and component. If one is found,
            // StockUpdate adds Num to it and replaces its price when Price is above zero;
            // otherwise StockInsert creates a new row. The lookup and the writes both use the
            // shared Transaction.
            MySqlCommand cmdSelect = new MySqlCommand("SELECT * FROM Stock WHERE Store = @Store AND Comp = @Comp", Connection);
            cmdSelect.Transaction = Transaction;
            cmdSelect.Parameters.AddWithValue("@Store", StoreID);
            cmdSelect.Parameters.AddWithValue("@Comp", CompID);
            Adapter.SelectCommand = cmdSelect;
            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);
            // When several rows match, only the first row returned is changed.
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                int StockID = (int)dataSet.Tables[0].Rows[0]["ID"];
                if (!StockUpdate(StockID, true, Num, Price))
                    return false;
            }
            else
            {
                if (StockInsert(StoreID, CompID, Num, Price) == 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Уменьшение количества компонента
        /// </summary>
        /// <param name="StockID">ID записи в таблице Stock</param>
        /// <param name="SubNum">На какое кол-во уменьшить компонент</param>
        public override bool StockSub(int StockID, decimal SubNum)
        {
            // The quantity read here is the baseline for choosing between update and delete, and
            // for checking the result afterwards.
            decimal StockNumValue = StockNum(StockID);
            bool Result = false;

            //если отрицательные остатки компонентов не разрешены
            if (!FormMain.Settings.AllowNegativeStocks)
            {
                // An update is used when more than SubNum remains or when ResPosFind returns true;
                // an exact match with ResPosFind false deletes the row. Example: stock 5 and
                // SubNum 5 delete it, and SubNum 3 updates it to 2. SubNum 7 matches neither
                // branch, so Result stays false and the method returns false without writing.
                if (StockNumValue > SubNum || ResPosFind(StockID))
                {
                    Result = StockUpdate(StockID, false, SubNum, 0);
                }            
                else if (StockNumValue == SubNum)
                {
                    Result = StockDelete(StockID);
                }

                if (!Result) return false;

                //проверка что количество не ушло в минус
                StockNumValue = StockNum(StockID);
                if (StockNumValue < 0) return false;
            }
            else
            {
                // With negative stock allowed, any quantity other than an exact match is
                // subtracted, so stock 2 minus SubNum 5 leaves -3. An exact match with ResPosFind
                // false deletes the row instead.
                if (StockNumValue != SubNum || ResPosFind(StockID))
                    Result = StockUpdate(StockID, false, SubNum, 0);
                else if (StockNumValue == SubNum)
                    Result = StockDelete(StockID);

                if (!Result) return false;

                //проверка что количество изменилось ровно на SubNum
                decimal tmpStockNum = StockNum(StockID);
                // Example: baseline 2 and SubNum 5 expect 2 - 5 = -3 to equal the value read
                // again. After a delete the row is gone, so the check passes only if StockNum
                // returns 0 for that ID.
                if (StockNumValue - SubNum != tmpStockNum) return false;
            }

            return true;
        }

        /// <summary>
        /// Перемещение между складами
        /// </summary>
        /// <param name="newStoreID">ID склада назначения</param>
        /// <param name="obj">Перемещаемый компонент</param>
        /// <param name="Num">Перемещаемое количество</param>
        public override bool StockMove(int newStoreID, ClassComponentEx obj, decimal Num)
        {
            // The transaction is stored in the shared field so that the commands issued inside
            // StockSub and StockAdd can join it. The source is reduced first, and a failure in
            // either step rolls both back. The moved quantity keeps obj.Price at the destination.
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

        #region Goods
        /// <summary>
        /// Количество готовой продукции
        /// </summary>
        /// <param name="ProductID">Если 0, то все</param>
        public override int GoodsQty(int ProductID = 0)
        {
            // SUM over no rows returns NULL, which is reported as 0. A ProductID of 0 or below
            // sums every Goods row. This query does not use the shared Transaction.
            string QUERY = "SELECT SUM(Qty) FROM Goods";
            if (ProductID > 0)
                QUERY += " WHERE ProductID = " + ProductID;

            MySqlCommand Command = new MySqlCommand(QUERY, Connection);
            object tmpSum = Command.ExecuteScalar();
            if (tmpSum == DBNull.Value)
                return 0;

            return Convert.ToInt32(tmpSum);
        }

        /// <summary>
        /// Получение финансовой оценки складских остатков готовой продукции
        /// </summary>
        /// <param name="Semi">-1 все, 0 без полуфабрикатов, 1 только полуфабрикаты</param>
        /// <param name="Buy">-1 все, 0 только производные, 1 только покупные</param>
        public override decimal GoodsAmount(int Semi = -1, int Buy = -1)
        {
            // Values each Goods row at its product's Price and adds them up. Semi filters on
            // Product.Goods and Buy filters on Product.Own: 0 also accepts NULL flags, 1 requires
            // the flag to be 1, and any other value such as the default -1 adds no filter.
            // Example: Semi 0 and Buy 1 append AND (Product.Goods = 0 OR Product.Goods IS NULL)
            // AND Product.Own = 1. A row without a product yields NULL, which SUM skips.
            string QUERY = "SELECT SUM(Goods.Qty * Product.Price) FROM Goods LEFT JOIN Product ON (Goods.ProductID = Product.ID) WHERE Goods.ID > 0";
            if (Semi == 0)
                QUERY += " AND (Product.Goods = 0 OR Product.Goods IS NULL)";
            if (Semi == 1)
                QUERY += " AND Product.Goods = 1";
            if (Buy == 0)
                QUERY += " AND (Product.Own = 0 OR Product.Own IS NULL)";
            if (Buy == 1)
                QUERY += " AND Product.Own = 1";

            MySqlCommand Command = new MySqlCommand(QUERY, Connection);
            object tmpSum = Command.ExecuteScalar();
            if (tmpSum == DBNull.Value)
                return 0;

            return Convert.ToDecimal(tmpSum);
        }

        /// <summary>
        /// Clears Goods and refills it with one ClassProductEx per Goods row that passes the
        /// filters, sorted by product name. A filter argument of 0, or an empty FullText, adds no
        /// condition. Kind 1 keeps products whose Goods flag is 0 or NULL, Kind 2 keeps those whose
        /// flag is 1, and other values add no filter. The list is cleared even when the connection
        /// is closed and false is returned.
        /// </summary>
        public override bool GoodsLoad(int StoreID, int Kind, int ProductID, int ParentID, string FullText, ClassList<ClassProductEx> Goods)
        {
            ClassLog.WriteEx("GoodsLoad Loading");
            Goods.Clear();
            if (Connection.State != ConnectionState.Open)
                return false;

            string QUERY = "SELECT Goods.*, Product.Name, Product.Description, Product.Weight, Product.PlateX, Product.PlateY, Product.Height, Product.Price, Product.Kind, Store.ID AS st_id, Store.Name AS st_name "
                     + "FROM Goods "
                     + "LEFT JOIN Product ON (Goods.ProductID = Product.ID) "
                     + "LEFT JOIN Store ON (Goods.StoreID = Store.ID) "
                     + "WHERE Goods.ID > 0";
            if (StoreID != 0)
            {
                // The store id goes to StoreSubset as text by reference, and whatever string
                // StoreSubset leaves becomes the list inside IN (...).
                string StoreIDs = StoreID.ToString();
                StoreSubset(StoreID, ref StoreIDs);
                QUERY += " AND Goods.StoreID IN (" + StoreIDs + ")";                
            }

            if (Kind == 1)
                QUERY += " AND (Product.Goods IS NULL OR Product.Goods = 0)";
            if (Kind == 2)
                QUERY += " AND Product.Goods = 1";
            // ParentID limits the result to products listed under that parent in ProductStruct.
            if (ParentID != 0)
                QUERY += " AND Product.ID IN (SELECT ProductID FROM ProductStruct WHERE ParentID = " + ParentID + ")";
            if (ProductID != 0)
                QUERY += " AND Product.ID = " + ProductID;
            if (FullText != "")
                QUERY += " AND (Product.Name LIKE @FullText OR Product.Description LIKE @FullText)";

            QUERY += " ORDER BY Product.Name";

            MySqlCommand Command = new MySqlCommand(QUERY, Connection);
            // The search text is bound as one parameter and wrapped in % on both sides, so it
            // matches anywhere in the name or the description.
            if (FullText != "")
                Command.Parameters.AddWithValue("@FullText", "%" + FullText + "%");
            Adapter.SelectCommand = Command;
            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                ClassProductEx Good = new ClassProductEx();
                // SN is 1-based and follows the list length, which holds because the list was
                // cleared at the start.
                Good.SN = Goods.Count + 1;
                // GoodID holds the Goods row ID and ID holds the product ID; the two stay separate
                // in every method of this file.
                Good.GoodID = (int)row["ID"];
                Good.ID = (int)row["ProductID"];
                if (!row.IsNull("Name"))
                    Good.Name = (string)row["Name"];
                if (!row.IsNull("Description"))
                    Good.Description = (string)row["Description"];
                if (!row.IsNull("Weight"))
                    Good.Weight = (decimal)row["Weight"];
                if (!row.IsNull("PlateX"))
                    Good.PlateX = (int)row["PlateX"];
                if (!row.IsNull("PlateY"))
                    Good.PlateY = (int)row["PlateY"];
                if (!row.IsNull("Height"))
                    Good.Height = (int)row["Height"];
                if (!row.IsNull("Price"))
                    Good.Price = Convert.ToSingle(row["Price"]);
                if (!row.IsNull("Kind"))
                    Good.Kind = (ClassProduct.eKind)row["Kind"];
                if (!row.IsNull("st_id"))
                    Good.Store.ID = (int)row["st_id"];
                if (!row.IsNull("st_name"))
                    Good.Store.Name = (string)row["st_name"];
                // Unlike the product fields, Qty is cast without a null check and must be a
                // non-null integer.
                Good.QtyStock = (int)row["Qty"];

                Goods.Add(Good);
            }

            ClassLog.WriteEx("GoodsLoad Loaded - " + dataSet.Tables[0].Rows.Count);
            return true;
        }

        /// <summary>
        /// Fills obj in place from the Goods row whose ID is obj.GoodID, joined with its product
        /// and store. Returns false when the connection is closed or no row matches. Product Price
        /// and Kind are not selected, so those fields keep their previous values. The command joins
        /// the shared Transaction, so it sees uncommitted changes made earlier in the caller's
        /// transaction.
        /// </summary>
        public override bool GoodLoad(ClassProductEx obj)
        {
            if (Connection.State != ConnectionState.Open)
                return false;

            MySqlCommand Command = new MySqlCommand("SELECT Goods.*, Product.Name, Product.Description, Product.Weight, Product.PlateX, Product.PlateY, Product.Height, Store.ID AS st_id, Store.Name AS st_name "
                 + "FROM Goods "
                 + "LEFT JOIN Product ON (Goods.ProductID = Product.ID) "
                 + "LEFT JOIN Store ON (Goods.StoreID = Store.ID) "
                 + "WHERE Goods.ID = @GoodID", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@GoodID", obj.GoodID);
            Adapter.SelectCommand = Command;
            DataSet dataSet = new DataSet();
            Adapter.Fill(dataSet);
            if (dataSet.Tables[0].Rows.Count == 0)
                return false;

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                obj.GoodID = (int)row["ID"];
                obj.ID = (int)row["ProductID"];
                if (!row.IsNull("Name"))
                    obj.Name = (string)row["Name"];
                if (!row.IsNull("Description"))
                    obj.Description = (string)row["Description"];
                if (!row.IsNull("Weight"))
                    obj.Weight = (decimal)row["Weight"];
                if (!row.IsNull("PlateX"))
                    obj.PlateX = (int)row["PlateX"];
                if (!row.IsNull("PlateY"))
                    obj.PlateY = (int)row["PlateY"];
                if (!row.IsNull("Height"))
                    obj.Height = (int)row["Height"];
                if (!row.IsNull("st_id"))
                    obj.Store.ID = (int)row["st_id"];
                if (!row.IsNull("st_name"))
                    obj.Store.Name = (string)row["st_name"];
                obj.QtyStock = (int)row["Qty"];
            }

            return true;
        }

        /// <summary>
        /// Добавление записи "Готовая продукция"
        /// </summary>
        /// <returns>0 - неудачное прошла, другое - ID записи</returns>
        public override int GoodAdd(ClassProductEx obj)
        {

            // Inserts a Goods row from obj and returns its new ID. A Store.ID of 0 is stored as
            // NULL, which gives goods without a store, and the quantity comes from QtyStock. An
            // insert error and a NULL identity both return 0, which the callers treat as failure.
            MySqlCommand Command = new MySqlCommand("INSERT INTO Goods " +
                "(StoreID, ProductID, Qty) " +
                "VALUES " +
                "(@StoreID, @ProductID, @Qty)", Connection);
            Command.Transaction = Transaction;
            if (obj.Store.ID != 0)
                Command.Parameters.AddWithValue("@StoreID", obj.Store.ID);
            else
                Command.Parameters.AddWithValue("@StoreID", DBNull.Value);
            Command.Parameters.AddWithValue("@ProductID", obj.ID);
            Command.Parameters.AddWithValue("@Qty", obj.QtyStock);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            Command.CommandText = "SELECT @@IDENTITY";
            object insertObject = Command.ExecuteScalar();
            if (insertObject == DBNull.Value)
                return 0;
            else
                return Convert.ToInt32(insertObject);
        }

        /// <summary>
        /// Does the same insert as the object overload but from plain values, and reports only
        /// success. StoreID 0 again becomes NULL, which GoodsMove relies on when goods are moved to
        /// no store.
        /// </summary>
        public override bool GoodAdd(int StoreID, int ProductID, int Qty)
        {

            MySqlCommand Command = new MySqlCommand("INSERT INTO Goods " +
                "(StoreID, ProductID, Qty) " +
                "VALUES " +
                "(@StoreID, @ProductID, @Qty)", Connection);
            Command.Transaction = Transaction;
            if (StoreID != 0)
                Command.Parameters.AddWithValue("@StoreID", StoreID);
            else
                Command.Parameters.AddWithValue("@StoreID", DBNull.Value);
            Command.Parameters.AddWithValue("@ProductID", ProductID);
            Command.Parameters.AddWithValue("@Qty", Qty);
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

        /// <summary>
        /// Изменение записи "Готовая продукция"
        /// </summary>
        public override bool GoodEdit(ClassProductEx obj)
        {
            ClassLog.WriteEx("GoodEdit Loading");

            // Writes StoreID, ProductID and Qty of row obj.GoodID as absolute values, so obj must
            // already hold the complete new state, as EventGoodAddCancel arranges after GoodLoad.
            // A Store.ID of 0 clears the store to NULL.
            MySqlCommand Command = new MySqlCommand("UPDATE Goods " +
                "SET StoreID = @StoreID, ProductID = @ProductID, Qty = @Qty " +
                "WHERE ID = @ID", Connection);
            Command.Transaction = Transaction;
            if (obj.Store.ID != 0)
                Command.Parameters.AddWithValue("@StoreID", obj.Store.ID);
            else
                Command.Parameters.AddWithValue("@StoreID", DBNull.Value);
            Command.Parameters.AddWithValue("@ProductID", obj.ID);
            Command.Parameters.AddWithValue("@Qty", obj.QtyStock);
            Command.Parameters.AddWithValue("@ID", obj.GoodID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch (Exception ee)
            {
                ClassLog.WriteEx(ee.Message);
                return false;
            }

            ClassLog.WriteEx("GoodEdit Loaded");
            return true;
        }

        /// <summary>
        /// Добавление кол-ва именно в свойство Qty
        /// </summary>
        /// <param name="ID">ID записи GoodID</param>
        /// <param name="Qty">Добавляемое кол-во</param>
        public override bool GoodAddQty(int ID, int Qty)
        {

            // Adds Qty to the stored value in SQL, so the change applies to the current database
            // quantity. A missing ID changes nothing and still returns true.
            MySqlCommand Command = new MySqlCommand("UPDATE Goods " +
                "SET Qty = Qty + @Qty " +
                "WHERE ID = @ID", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Qty", Qty);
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

        /// <summary>
        /// Вычитание кол-ва именно в свойство Qty
        /// </summary>
        /// <param name="ID">ID записи GoodID</param>
        /// <param name="Qty">Вычитаемое кол-во</param>
        public override bool GoodSubQty(int ID, int Qty)
        {
            // Subtracts in SQL with no lower bound. GoodsMove deletes the row instead when the
            // whole quantity leaves.
            MySqlCommand Command = new MySqlCommand("UPDATE Goods " +
                "SET Qty = Qty - @Qty " +
                "WHERE ID = @ID", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Qty", Qty);
            Command.Parameters.AddWithValue("@ID", ID);
            try
            {
                //если изменено не 1, значит все плохо, вертаем false
                if (Command.ExecuteNonQuery() != 1)
                    return false;
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Удаление записи из Готовой продукции
        /// </summary>
        /// <param name="ID">ID записи GoodID</param>
        public override bool GoodDelete(int ID)
        {
            ClassLog.WriteEx("GoodDelete Loading");

            // Removes one Goods row by its GoodID, and a missing ID still returns true. Errors are
            // logged and return false.
            MySqlCommand Command = new MySqlCommand("DELETE FROM Goods WHERE ID = @ID", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@ID", ID);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch (Exception ee)
            {
                ClassLog.WriteEx(ee.Message);
                return false;
            }

            ClassLog.WriteEx("GoodDelete Loaded");
            return true;
        }

        /// <summary>
        /// Удаление записей из Готовой продукции
        /// </summary>
        /// <param name="StoreID">0 - удалится все</param>
        public override bool GoodsDelete(int StoreID)
        {
            // A StoreID above zero limits the delete to one store, while 0 or a negative value
            // deletes every Goods row. Rows with a NULL store are removed only by the unfiltered
            // form.
            string QUERY = "DELETE FROM Goods";
            if (StoreID > 0)
                QUERY += " WHERE StoreID = @StoreID";

            MySqlCommand Command = new MySqlCommand(QUERY, Connection);
            Command.Transaction = Transaction;
            if (StoreID > 0)
                Command.Parameters.AddWithValue("@StoreID", StoreID);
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

        /// <summary>
        /// Поиск в Готовой продукции записи с кол-вом не меньше указанного, со склада или без. Выбирается запись с максимальным ID 
        /// </summary>
        /// <param name="obj">Номенклатура готовой продукции</param>
        /// <param name="Qty">Искомое кол-во готовой продукции</param>
        /// <param name="StoreID">id склада. 0 - не определен</param>
        /// <returns>0 - неудачное прошла, другое - уникальный ID записи</returns>
        public override int GoodFind(ClassProduct obj, int Qty, int StoreID = 0)
        {
            int Result = 0;

            // MAX(ID) picks the highest-ID row that qualifies, and with no match it is NULL and 0
            // is returned. Example: the product has rows 4 (Qty 10) and 9 (Qty 2); Qty 5 gives 4
            // and Qty 0 gives 9. StoreID 0 searches all rows of the product, including those
            // without a store.
            string QUERY = "SELECT MAX(ID) FROM Goods WHERE ProductID = @ProductID AND Qty >= @Qty";
            if (StoreID != 0)
                QUERY += " AND StoreID = @StoreID";

            MySqlCommand Command = new MySqlCommand(QUERY, Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@ProductID", obj.ID);
            Command.Parameters.AddWithValue("@Qty", Qty);
            if (StoreID != 0)
                Command.Parameters.AddWithValue("@StoreID", StoreID);
            object checkObject = Command.ExecuteScalar();
            if (checkObject != DBNull.Value)
                Result = Convert.ToInt32(checkObject);

            return Result;
        }

        /// <summary>
        /// Перемещение готового продукта
        /// </summary>
        /// <param name="obj">Записи ProductID, GoodID и свойств Qty, StoreID </param>
        /// <param name="newStore">Склад назначения. 0 - не определен</param>
        /// <param name="MoveQty">Кол-во для перемещения</param>
        public override bool GoodsMove(ClassProductEx obj, int newStore, int MoveQty)
        {
            // Adds to the destination first and then reduces the source, all in one transaction,
            // so a failure in either half undoes both. With newStore 0 there is no lookup, and a
            // new Goods row without a store is always created. Otherwise GoodFind with Qty 0
            // returns the product's highest-ID row in that store, and MoveQty is added to it.
            Transaction = Connection.BeginTransaction();

            bool Bool;

            //добавляем к складу, получателю MoveQty
            int CurrentGoodID = newStore != 0 ? GoodFind(obj, 0, newStore) : 0;
            if (CurrentGoodID == 0)
                Bool = GoodAdd(newStore, obj.ID, MoveQty);
            else
                Bool = GoodAddQty(CurrentGoodID, MoveQty);
            if (!Bool)
            {
                Transaction.Rollback();
                return false;
            }

            //вычитаем со склада, передателя MoveQty
            if (obj.QtyStock == MoveQty)
                Bool = GoodDelete(obj.GoodID);
            else
                Bool = GoodSubQty(obj.GoodID, MoveQty);
            // Bool now reflects the source step, which used obj.QtyStock as passed in and did not
            // read it again. Example: QtyStock 10 and MoveQty 4 subtract 4, while MoveQty 10
            // deletes the row. GoodSubQty fails unless exactly one row changed.
            if (!Bool)
            {
                Transaction.Rollback();
                return false;
            }

            Transaction.Commit();
            return true;
        }
        #endregion

        #region Event
        /// <summary>
        /// Ввод в эксплуатацию компонентов
        /// </summary>
        public override bool EventCompAdd(ClassComponentEx Comp)
        {
            // StockAdd places the quantity in the component's store, and RecAdd then writes a
            // Receipt journal record with Comp's Num and Price. Both run in the transaction opened
            // here, so a 0 from RecAdd also undoes the stock change.
            Transaction = Connection.BeginTransaction();

            if (!StockAdd(Comp.Store.ID, Comp.ID, Comp.Num, Comp.Price))
            {
                Transaction.Rollback();
                return false;
            }

            ClassRec Rec = new ClassRec();
            Rec.EventCode = ClassRec.enumEvent.Receipt;
            Rec.Comp = Comp;
            Rec.Num = Comp.Num;
            Rec.Price = Comp.Price;
            if (RecAdd(0, Rec, true) == 0)
            {
                Transaction.Rollback();
                return false;
            }

            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Вывод из эксплуатации компонентов
        /// </summary>
        /// <param name="Comp">Выдаваемый компонент</param>
        /// <param name="SubNum">Выдаваемое количество</param>
        public override bool EventSub(ClassComponentEx Comp, decimal SubNum)
        {
            // StockSub reduces record Comp.StockID by SubNum under the negative-stock rules, and
            // RecAdd then writes an Issue journal record priced at SalePrice, not the stock price.
            // A failure in either step rolls both back.
            Transaction = Connection.BeginTransaction();

            if (!StockSub(Comp.StockID, SubNum))
            {
                Transaction.Rollback();
                return false;
            }

            ClassRec Rec = new ClassRec();
            Rec.EventCode = ClassRec.enumEvent.Issue;
            Rec.Comp = Comp;
            Rec.Num = SubNum;
            Rec.Price = Comp.SalePrice;
            if (RecAdd(0, Rec, true) == 0)
            {
                Transaction.Rollback();
                return false;
            }

            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Отмена операции в журнале
        /// </summary>
        /// <param name="rec">Запись журнала. Когда отмена выдачи - Store это склад назначения</param>
        public override bool EventCancel(ClassRec rec)
        {
            // Reverses one journal record by applying the opposite stock change. Unlike the other
            // Event methods it opens no transaction; the stock helpers it calls run with whatever
            // the shared Transaction field holds. A record without a component returns false at
            // once.
            if (rec.Comp.ID == 0) return false;

            decimal tmpNum = rec.Num;


            //надо подгрузить компонент, а то там инфа может быть устаревшей (цена, например)
            ComponentLoad(rec.Comp);

            //переводим единицы измерения, если надо
            if (rec.Unit.ID != rec.Comp.Unit.ID)
            {
                // The journal quantity is in rec.Unit and is converted to the component's base
                // unit with the factor loaded for that unit pair. Example: rec.Num 2 with Koef
                // 1000 gives tmpNum 2000.
                ClassUnitK obj = new ClassUnitK();
                obj.BaseUnit.ID = rec.Comp.Unit.ID;
                obj.AltUnit.ID = rec.Unit.ID;

                UnitKoefLoad(obj);
                tmpNum *= obj.Koef;
            }

            bool Result = false;
            int tmpStockID;

            // Receipt and Restock are undone by finding the matching Stock record with StockIDFind
            // and subtracting from it; when none is found, Result stays false. An Issue is undone
            // by adding the quantity back to rec.Store at the journal price. Any other event code
            // returns false.
            switch (rec.EventCode)
            {
                //отказ от прихода
                case ClassRec.enumEvent.Receipt:
                    //найти в Stock ID записи с Comp и StoreID.
                    tmpStockID = StockIDFind(rec.Store.ID, rec.Comp.ID, tmpNum, rec.Price);
                    if (tmpStockID != 0)
                        Result = StockSub(tmpStockID, tmpNum);
                    break;

                //отказ от выдачи
                case ClassRec.enumEvent.Issue:
                    Result = StockAdd(rec.Store.ID, rec.Comp.ID, tmpNum, rec.Price);
                    break;

                //отказ от пополнения
                case ClassRec.enumEvent.Restock:
                    //найти в Stock ID записи с Comp и StoreID.
                    tmpStockID = StockIDFind(rec.Store.ID, rec.Comp.ID, tmpNum, rec.Price);
                    if (tmpStockID != 0)
                        Result = StockSub(tmpStockID, tmpNum);
                    break;
            }
            return Result;
        }

        /// <summary>
        /// Произведено в готовой продукции
        /// </summary>
        /// <param name="fGood">Информация о готовой продукции. Поля Product.ID, Qty и Store</param>
        public override bool EventGoodAdd(ClassFinishedGood fGood)
        {
            // Adds finished goods as a new Goods row. Only when Reason is 0 does it write a
            // production log entry and store that entry's ID in fGood.ID. With AutoSN on and
            // NeedSN nonzero, it creates one serial number per unit from Product.GetNewSN. Any
            // failing step calls Rollback, and EventProductRefresh fires only after a successful
            // commit.
            Transaction = Connection.BeginTransaction();

            ClassProductEx obj = new ClassProductEx();
            obj.ID = fGood.Product.ID;
            obj.QtyStock = fGood.Qty;
            obj.Store = fGood.Store;
            // GoodAdd always inserts, so existing rows of the same product and store are not
            // merged with it.
            if (GoodAdd(obj) == 0)
            {
                Transaction.Rollback();
                return false;
            }
            //если производство - занести информацию в Журнал выпуска
            if (fGood.Reason == 0)
            {
                fGood.ID = LogProductAdd(fGood);
                if (fGood.ID == 0)
                {
                    Transaction.Rollback();
                    return false;
                }
            }

            //если включен авто-серийник
            if (FormMain.Settings.AutoSN && fGood.Product.NeedSN != 0)
            {
                // Example: Qty 3 runs SNAdd three times; if the third call returns 0, Rollback
                // undoes everything done so far on the shared transaction.
                for (int i = 0; i < fGood.Qty; i++)
                {
                    ClassSN SN = new ClassSN();
                    SN.Product = fGood.Product;
                    SN.Data = fGood.Data;
                    SN.Person = fGood.Person;
                    SN.SerialNumber = SN.Product.GetNewSN();
                    SN.Store = fGood.Store;
                    if (SNAdd(SN) == 0)
                    {
                        Transaction.Rollback();
                        return false;
                    }
                }
            }

            Transaction.Commit();
            if (EventProductRefresh != null)
                EventProductRefresh();
            return true;

        }

        /// <summary>
        /// Производство готовой продукции отменено
        /// </summary>
        public override bool EventGoodAddCancel(ClassFinishedGood obj)
        {
            // Undoes a production by reducing or removing the highest-ID Goods row of the product
            // that holds at least obj.Qty in any store, then deleting the production log entry,
            // all in one transaction. Example: a row holding 10 with 4 cancelled is rewritten to 6
            // by GoodEdit, and a row holding exactly 4 is deleted. When no row qualifies, only the
            // log entry is deleted.
            Transaction = Connection.BeginTransaction();
            int tmpGoodID = GoodFind(obj.Product, obj.Qty);
            if (tmpGoodID != 0)
            {
                ClassProductEx GoodNew = new ClassProductEx();
                GoodNew.GoodID = tmpGoodID;
                GoodLoad(GoodNew);
                // The result of GoodLoad is not checked; a GoodEdit or GoodDelete failure rolls
                // back, as a LogProductDel failure does.
                bool Bool;
                if (GoodNew.QtyStock > obj.Qty)
                {
                    GoodNew.QtyStock -= obj.Qty;
                    Bool = GoodEdit(GoodNew);
                }
                else
                {
                    Bool = GoodDelete(tmpGoodID);
                }
                if (!Bool)
                {
                    Transaction.Rollback();
                    return false;
                }
            }

            if (!LogProductDel(obj))
            {
                Transaction.Rollback();
                return false;
            }

            Transaction.Commit();
            if (EventProductRefresh != null)
                EventProductRefresh();
            return true;
        }

        /// <summary>
        /// Отгрузка готовой продукции
        /// </summary>
        public override bool EventGoodIssue(ClassShipmentGood obj)
        {
            // Ships goods from obj.Product's Goods row: a smaller quantity reduces the row, and a
            // quantity equal to or above the stock deletes it; a shipment log entry is then added.
            // obj.Product.QtyStock is lowered in memory before the write and stays lowered if the
            // transaction is rolled back.
            ClassLog.WriteEx("EventGoodIssue Loading");

            Transaction = Connection.BeginTransaction();

            bool Bool;
            // The comparison uses the caller's QtyStock and does not read it again, and GoodEdit
            // then writes the reduced value as an absolute quantity.
            if (obj.Qty < obj.Product.QtyStock)
            {
                obj.Product.QtyStock -= obj.Qty;
                Bool = GoodEdit(obj.Product);
            }
            else
            {
                Bool = GoodDelete(obj.Product.GoodID);
            }
            if (!Bool)
            {
                Transaction.Rollback();
                return false;
            }

            if (LogShipmentAdd(obj) == 0)
            {
                Transaction.Rollback();
                return false;
            }

            Transaction.Commit();
            if (EventProductRefresh != null)
                EventProductRefresh();

            ClassLog.WriteEx("EventGoodIssue Loaded");
            return true;
        }

        /// <summary>
        /// Возврат покупателем готовой продукции
        /// </summary>
        public override bool EventGoodIssueCancel(ClassShipmentGood obj)
        {
            // A customer return adds the returned quantity back as a new Goods row for
            // obj.Product's store, NULL when Store.ID is 0, and does not merge it into an existing
            // row. The shipment log entry is then removed. obj.Product.QtyStock is overwritten
            // with the returned quantity.
            Transaction = Connection.BeginTransaction();

            obj.Product.QtyStock = obj.Qty;
            if (GoodAdd(obj.Product) == 0)
            {
                Transaction.Rollback();
                return false;
            }

            if (!LogShipmentDel(obj))
            {
                Transaction.Rollback();
                return false;
            }

            Transaction.Commit();
            if (EventProductRefresh != null)
                EventProductRefresh();
            return true;
        }

        #endregion
        #endregion
    }

}

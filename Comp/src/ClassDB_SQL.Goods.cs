using System;
using System.Data;
using System.Data.SqlClient;

using System.Windows.Forms;

namespace Comp
{
    public partial class ClassDB_SQL : ClassDB
    {
        //--STOCK-----------------------------------------------------------------
        //--
        //--Функция вносит изменения в реквизиты остатка на складе
        //--Функция возвращает значение true или false
        //--Функция принимает идентификатор остатка
        //--Функция принимает флаг необходимости увеличения кол-ва или уменьшения
        //--Функция принимает дельту кол-ва
        //--Функция принимает цену, если цену менять не нужно, то цена = 0
        public override bool StockUpdate(int ID, bool Plus, decimal DeltaNum, float Price)
        {
            ClassLog.WriteEx("StockUpdate Loading");
            string Query = "UPDATE Stock";
            if (Plus)
            {
                Query += " SET [Num] = [Num] + @Num";
            }
            else
            {
                Query += " SET [Num] = [Num] - @Num";
            }
            // A float price of 0 is the "keep price" signal. A real zero price therefore cannot be
            // written through this overload.
            if (Price > 0)
            {
                Query += ", [Price] = @Price";
            }
            Query += " WHERE [ID] = @ID";
            SqlCommand ItemSQL = new SqlCommand(Query, Connection);
            ItemSQL.Transaction = Transaction;
            ItemSQL.Parameters.AddWithValue("@Num", DeltaNum);
            // @Price is added only when the SET clause references it. The parameter list must
            // follow the same Price > 0 test as the query text.
            if (Price > 0) ItemSQL.Parameters.AddWithValue("@Price", Price);
            ItemSQL.Parameters.AddWithValue("@ID", ID);
            try
            {
                ItemSQL.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.WriteEx(ex.Message);
                // Errors are swallowed and reported as false. The caller is responsible for
                // rolling back the open transaction.
                return false;
            }
            ClassLog.WriteEx("StockUpdate Loaded");
            return true;
        }

        /// <summary>
        /// Absolute overwrite of Num and Price for one stock row, keyed by Comp.StockID rather than
        /// the component ID.
        /// </summary>
        public override bool StockUpdate(ClassComponentEx Comp)
        {
            ClassLog.WriteEx("StockUpdate Loading");
            string Query = "UPDATE Stock SET [Num] = @Num, [Price] = @Price" +
                " WHERE [ID] = @ID";
            SqlCommand ItemSQL = new SqlCommand(Query, Connection);
            ItemSQL.Transaction = Transaction;
            ItemSQL.Parameters.AddWithValue("@Num", Comp.Num);
            ItemSQL.Parameters.AddWithValue("@Price", Comp.Price);
            ItemSQL.Parameters.AddWithValue("@ID", Comp.StockID);
            try
            {
                ItemSQL.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.WriteEx(ex.Message);
                return false;
            }
            ClassLog.WriteEx("StockUpdate Loaded");
            return true;
        }

        /// <summary>
        /// Reprices every stock row of the component across all stores, without filtering by store.
        /// </summary>
        public override bool StockUpdate(int CompID, float NewPrice)
        {
            ClassLog.WriteEx("StockUpdate Loading");
            string Query = "UPDATE Stock SET [Price] = @Price"
                + " WHERE [Comp] = @CompID";
            SqlCommand ItemSQL = new SqlCommand(Query, Connection);
            ItemSQL.Transaction = Transaction;
            ItemSQL.Parameters.AddWithValue("@Price", NewPrice);
            ItemSQL.Parameters.AddWithValue("@CompID", CompID);
            try
            {
                ItemSQL.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.WriteEx(ex.Message);
                return false;
            }
            ClassLog.WriteEx("StockUpdate Loaded");
            return true;
        }

        //--
        //--Функция устанавливает дату инвентаризации диапазона объектов остатков
        //--Функция возвращает значение true или false
        //--Функция принимает идентификатор склада, 0 - без фильтрации по складу
        //--Функция принимает идентификатор комплектующего, или комплекта
        //--Функция принимает фэйковую дату, диапазон объектов получения
        public override bool StockInventoryUpdate(int StoreID, int CompID, DateTime Data)
        {
            string Query = "UPDATE [Stock] SET [Data] = @Data";
            // [ID] > 0 is an always-true anchor, so each optional filter below can be appended
            // with AND.
            Query += " WHERE [ID] > 0";
            if (StoreID != 0)
            {
                Query += " AND [Store] = @StoreID";
            }
            if (CompID != 0)
            {
                Query += " AND [Comp] = @CompID";
            }
            SqlCommand ItemSQL = new SqlCommand(Query, Connection);
            ItemSQL.Transaction = Transaction;
            ItemSQL.Parameters.AddWithValue("@Data", Data);
            // Parameters are added under the same nonzero conditions as the clauses that use them.
            // The two must change together.
            if (StoreID != 0)
            {
                ItemSQL.Parameters.AddWithValue("@StoreID", StoreID);
            }
            if (CompID != 0)
            {
                ItemSQL.Parameters.AddWithValue("@CompID", CompID);
            }
            try
            {
                ItemSQL.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        //--
        //--Функция удаляет запись в журнале Остатки
        //--Функция возвращает значение true или false
        //--Функция принимает идентификатор журнала
        public override bool StockDelete(int ID)
        {
            ClassLog.WriteEx("StockDelete Loading");
            SqlCommand ItemSQL = new SqlCommand("DELETE FROM Stock WHERE [ID] = @ID", Connection);
            ItemSQL.Transaction = Transaction;
            ItemSQL.Parameters.AddWithValue("@ID", ID);
            try
            {
                ItemSQL.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.WriteEx(ex.Message);
                return false;
            }
            ClassLog.WriteEx("StockDelete Loaded");
            return true;
        }

        //--
        //--Добавление нового объекта остатка
        //--Функция возвращает значение true или false
        //--Функция принимает идентификатор склада на который проводится оприходование
        //--Функция принимает идентификатор комплектующего, или комплекта
        //--Функция принимает кол-во комплектующих, или комплектов
        //--Функция принимает цену прихода
        public override bool StockAddPriceLast(int StoreID, int CompID, decimal Num, float Price)
        {
            // Looks for an existing row for this store and component. Only the first row returned
            // is updated. Otherwise a new row is inserted.
            SqlCommand ItemSQL = new SqlCommand("SELECT * FROM Stock WHERE [Store] = @Store AND [Comp] = @Comp", Connection);
            ItemSQL.Transaction = Transaction;
            ItemSQL.Parameters.AddWithValue("@Store", StoreID);
            ItemSQL.Parameters.AddWithValue("@Comp", CompID);
            Adapter.SelectCommand = ItemSQL;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            if (ds.Tables[0].Rows.Count > 0)
            {
                int ID = (int)ds.Tables[0].Rows[0]["ID"];
                // The existing row gains Num. A positive Price replaces its stored price, so the
                // row carries the last receipt price.
                if (!StockUpdate(ID, true, Num, Price)) return false;
                else
                {
                    return true;
                }
            }
            else
            {
                // StockInsert returns 0 on failure, which is reported as false.
                if (StockInsert(StoreID, CompID, Num, Price) == 0) return false;
            }
            return true;
        }

        //--
        //--Функция производит списание остатков
        //--Функция возвращает значение true или false
        //--Функция принимает идентификатор остатка
        //--Функция принимает кол-во комплектующих или комплектов для списания
        public override bool StockSub(int StockID, decimal SubNum)
        {
            ClassLog.WriteEx("StockSub Loading");
            // StockNum is read inside the caller's transaction state, before any write, and serves
            // as the baseline for the checks below.
            Decimal PrevStockNum = StockNum(StockID);
            bool Res = false;
            if (!FormMain.Settings.AllowNegativeStocks)     //Если нельзя минусовать
            {
                // Without negative stocks, a row is decremented only when more than SubNum remains
                // or when ResPosFind reports a hit for the row; an exact match deletes the row
                // instead. Example: 10 on hand, SubNum 4 leaves 6; SubNum 10 deletes the row.
                if (PrevStockNum > SubNum || ResPosFind(StockID))
                {
                    Res = StockUpdate(StockID, false, SubNum, 0);                 //Изменяем кол-во
                }
                else if (PrevStockNum == SubNum)
                {
                    Res = StockDelete(StockID);                           //Удаляем позицию остатка
                }
                // Res stays false when SubNum exceeds the stock and ResPosFind is false, so an
                // over-issue returns false with nothing written.
                if (!Res)
                {
                    return false;
                }
                // The quantity is read back after the write. A result below zero returns false so
                // the caller can roll back the whole transaction.
                PrevStockNum = StockNum(StockID);
                if (PrevStockNum < 0)
                {
                    return false;
                }
            }
            else
            {
                // With negative stocks allowed, every amount other than an exact match is
                // decremented, so the row can go below zero. Example: 3 on hand, SubNum 5 leaves
                // -2.
                if (PrevStockNum != SubNum || ResPosFind(StockID))
                {
                    Res = StockUpdate(StockID, false, SubNum, 0);                 //Изменяем кол-во
                }
                else if (PrevStockNum == SubNum)
                {
                    Res = StockDelete(StockID);                           //Удаляем позицию остатка
                }
                if (!Res)
                {
                    return false;
                }
                Decimal ResultStockNum = StockNum(StockID);
                // The read-back must equal the previous quantity minus SubNum. Example: 10 - 4
                // must read 6. After the delete branch, the result is whatever StockNum returns
                // for a missing row, and it must equal zero.
                if (PrevStockNum - SubNum != ResultStockNum)
                {
                    return false;
                }
            }
            ClassLog.WriteEx("StockSub Loaded");
            return true;
        }

        //--
        //--Перемещение комплектующих между складами
        //--Функция возвращает значение true или false
        //--Функция принимает идентификатор склада, на который производится перемещение
        //--Функция принимает класс комплектующего
        //--Функция принимает кол-во оприходованных комплектующих
        public override bool StockMove(int newStoreID, ClassComponentEx obj, decimal Num)
        {
            // This method opens its own transaction. StockSub and StockAdd write through the
            // shared Transaction field, so both legs commit or roll back together.
            Transaction = Connection.BeginTransaction();
            if (!StockSub(obj.StockID, Num))
            {
                Transaction.Rollback();
                return false;
            }
            // The target row is credited at the source row's price, so moved stock keeps its
            // receipt price.
            if (!StockAdd(newStoreID, obj.ID, Num, obj.Price))
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        //--------ИЗДЕЛИЯ---------------------------------------------------------
        //--
        //--Фукция возвращает общее количество готовых етделий
        //--В случае возникновения ошибки, функция возвращает значение ниже 0
        //--Функция принимает фильтр по идентификатору комплекта
        public override int GoodsQty(int ProductID = 0)
        {
            string Query = "SELECT SUM(Qty) FROM Goods";
            if (ProductID > 0)
            {
                // ProductID is an int, so concatenating it into the SQL text cannot inject SQL. A
                // filter of zero or less sums every row.
                Query += " WHERE ProductID = " + ProductID.ToString();
            }
            SqlCommand ItemSQL = new SqlCommand(Query, Connection);
            Object Res = ItemSQL.ExecuteScalar();
            // SUM over no rows returns NULL, and that is reported as 0 rather than as an error.
            if (Res == DBNull.Value) return 0;
            return Convert.ToInt32(Res);
        }

        //--
        //--Фукция возвращает общее сумму готовых етделий по цене прихода с НДС
        //--В случае возникновения ошибки, функция возвращает значение 0
        //--Функция принимает фильтр, где 0-игнор, 1 - полуфабрикаты вкл., -1 полуфабрикаты откл..
        public override decimal GoodsAmount(int Semi = -1, int Buy = -1)
        {
            // LEFT JOIN keeps goods with no product row. Product.Price is then NULL, and SUM skips
            // those rows.
            string Query = "SELECT SUM(Goods.Qty * Product.Price) FROM Goods LEFT JOIN Product ON (Goods.ProductID = Product.ID) WHERE Goods.ID > 0";
            // A value of 0 includes NULL flags together with explicit 0; 1 requires an explicit 1;
            // any other value applies no filter.
            if (Semi == 0) Query += " AND (Product.Goods = 0 OR Product.Goods IS NULL)";
            if (Semi == 1) Query += " AND Product.Goods = 1";
            if (Buy == 0) Query += " AND (Product.Own = 0 OR Product.Own IS NULL)";
            if (Buy == 1) Query += " AND Product.Own = 1";
            SqlCommand ItemSQL = new SqlCommand(Query, Connection);
            Object Res = ItemSQL.ExecuteScalar();
            if (Res == DBNull.Value) return 0;
            return Convert.ToDecimal(Res);
        }

        //--
        //--Функция записывает в массив готовые изделия
        //--Функция возвращает значение true или false в зависимости от результата
        //--Фуновия принимает ID склада, если 0 - то без фильтрации
        //--Фуновия принимает 0 - Все, 1 - Полуфабрикаты, 2 - Изделия
        //--Функция принимает идентификатор комплекта, 0 - без фильтрации
        //--Функция принимает идентификатор комплекта-родителя, 0 - без фильтрации
        //--Функция принимает слово или фразу для полнотекстового поиска
        //--Функция принимает массив 
        public override bool GoodsLoad(int StoreID, int Kind, int ProductID, int ParentID, string FullText, ClassList<ClassProductEx> Goods)
        {
            Goods.Clear();
            if (Connection.State != System.Data.ConnectionState.Open) return false;
            string Query = "SELECT Goods.*, Product.Name, Product.Description, Product.Weight, Product.PlateX, Product.PlateY, Product.Height, Product.Price, Product.Kind, Store.ID AS st_id, Store.Name AS st_name FROM Goods" +
                " LEFT JOIN Product ON (Goods.ProductID = Product.ID)" +
                " LEFT JOIN Store ON (Goods.StoreID = Store.ID)" +
                " WHERE Goods.ID > 0";
            if (StoreID != 0)
            {
                // StoreSubset may widen ss to a comma-separated list of store IDs, which is
                // inlined into IN (...).
                string ss = StoreID.ToString();
                StoreSubset(StoreID, ref ss);
                Query += " AND Goods.StoreID IN (" + ss + ")";
            }
            if (Kind == 1)
            {
                Query += " AND (Product.Goods IS NULL OR Product.Goods = 0)";
            }
            if (Kind == 2)
            {
                Query += " AND Product.Goods = 1";
            }
            if (ParentID != 0)
            {
                Query += " AND Product.ID IN (SELECT ProductID FROM ProductStruct WHERE ParentID = " + ParentID.ToString() + ")";
            }
            if (ProductID != 0)
            {
                Query += " AND Product.ID = " + ProductID.ToString();
            }
            // The search text is passed as a parameter with % wrappers, so it matches as a
            // substring of name or description.
            if (FullText != "")
            {
                Query += " AND (Product.Name LIKE @FullText OR Product.Description LIKE @FullText)";
            }
            Query += " ORDER BY Product.Name";
            SqlCommand ItemSQL = new SqlCommand(Query, Connection);
            if (FullText != "")
            {
                ItemSQL.Parameters.AddWithValue("@FullText", "%" + FullText + "%");
            }
            Adapter.SelectCommand = ItemSQL;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                ClassProductEx obj = new ClassProductEx();
                // SN is a 1-based running index within this load, not a stored value.
                obj.SN = Goods.Count + 1;
                obj.GoodID = (int)r["ID"];
                obj.ID = (int)r["ProductID"];
                if (!r.IsNull("Name")) obj.Name = (string)r["Name"];
                if (!r.IsNull("Description")) obj.Description = (string)r["Description"];
                if (!r.IsNull("Weight")) obj.Weight = (decimal)r["Weight"];
                if (!r.IsNull("PlateX")) obj.PlateX = (int)r["PlateX"];
                if (!r.IsNull("PlateY")) obj.PlateY = (int)r["PlateY"];
                if (!r.IsNull("Height")) obj.Height = (int)r["Height"];
                if (!r.IsNull("Price")) obj.Price = Convert.ToSingle(r["Price"]);
                if (!r.IsNull("Kind")) obj.Kind = (ClassProduct.eKind)r["Kind"];
                if (!r.IsNull("st_id")) obj.Store.ID = (int)r["st_id"];
                if (!r.IsNull("st_name")) obj.Store.Name = (string)r["st_name"];
                // Qty is stored as int and widened to decimal for QtyStock.
                obj.QtyStock = (int)r["Qty"];
                Goods.Add(obj);
            }
            return true;
        }

        //--
        //--Функция записывает реквизиты готового изделия
        //--Функция возвращает значение true или false
        //--Функция принимает класс готового изделия
        public override bool GoodLoad(ClassProductEx obj)
        {
            if (Connection.State != System.Data.ConnectionState.Open) return false;
            SqlCommand ItemSQL = new SqlCommand(
                "SELECT Goods.*, Product.Name, Product.Description, Product.Weight, Product.PlateX, Product.PlateY, Product.Height, Store.ID AS st_id, Store.Name AS st_name FROM Goods" +
                    " LEFT JOIN Product ON (Goods.ProductID = Product.ID)" +
                    " LEFT JOIN Store ON (Goods.StoreID = Store.ID)" +
                    " WHERE Goods.ID = @GoodID"
                , Connection);
            ItemSQL.Transaction = Transaction;
            ItemSQL.Parameters.AddWithValue("@GoodID", obj.GoodID);
            Adapter.SelectCommand = ItemSQL;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            // An unknown GoodID leaves obj untouched and returns false.
            if (ds.Tables[0].Rows.Count == 0)
            {
                return false;
            }
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                obj.GoodID = (int)r["ID"];
                obj.ID = (int)r["ProductID"];
                if (!r.IsNull("Name")) obj.Name = (string)r["Name"];
                if (!r.IsNull("Description")) obj.Description = (string)r["Description"];
                if (!r.IsNull("Weight")) obj.Weight = (decimal)r["Weight"];
                if (!r.IsNull("PlateX")) obj.PlateX = (int)r["PlateX"];
                if (!r.IsNull("PlateY")) obj.PlateY = (int)r["PlateY"];
                if (!r.IsNull("Height")) obj.Height = (int)r["Height"];
                if (!r.IsNull("st_id")) obj.Store.ID = (int)r["st_id"];
                if (!r.IsNull("st_name")) obj.Store.Name = (string)r["st_name"];
                obj.QtyStock = (int)r["Qty"];
            }
            return true;
        }

        //--
        //--Функция добавляет новое готовое изделие
        //--В случае возникновения ошибки, функция возвращает значение 0
        //--Функция принимает класс готового изделия
        public override int GoodAdd(ClassProductEx obj)
        {
            SqlCommand ItemSQL = new SqlCommand(
                "INSERT INTO Goods (StoreID, ProductID, Qty) VALUES (@StoreID, @ProductID, @Qty); SELECT SCOPE_IDENTITY()", Connection);
            ItemSQL.Transaction = Transaction;
            // A store ID of 0 is written as NULL, so goods can exist without a store.
            if (obj.Store.ID != 0) ItemSQL.Parameters.AddWithValue("@StoreID", obj.Store.ID); else ItemSQL.Parameters.AddWithValue("@StoreID", System.DBNull.Value);
            ItemSQL.Parameters.AddWithValue("@ProductID", obj.ID);
            ItemSQL.Parameters.AddWithValue("@Qty", obj.QtyStock);
            try
            {
                // SCOPE_IDENTITY returns the new row's ID. Any exception turns into 0, which
                // callers treat as failure.
                return Convert.ToInt32(ItemSQL.ExecuteScalar());
            }
            catch
            {
                return 0;
            }
        }

        //--
        //--Функция добавляет новое готовое изделие
        //--Функция возвращает значение true или false
        //--Функция принимает идентификатор склада
        //--Функция принимает идентификатор комплекта
        //--Функция принимает кол-во
        public override bool GoodAdd(int StoreID, int ProductID, int Qty)
        {
            SqlCommand ItemSQL = new SqlCommand(
                "INSERT INTO Goods (StoreID, ProductID, Qty) VALUES (@StoreID, @ProductID, @Qty)", Connection);
            ItemSQL.Transaction = Transaction;
            if (StoreID != 0) ItemSQL.Parameters.AddWithValue("@StoreID", StoreID); else ItemSQL.Parameters.AddWithValue("@StoreID", System.DBNull.Value);
            ItemSQL.Parameters.AddWithValue("@ProductID", ProductID);
            ItemSQL.Parameters.AddWithValue("@Qty", Qty);
            try
            {
                ItemSQL.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        //--
        //--Функция редактирует запись о готовом изделии
        //--Функция возвращает значение true или false
        //--Функция принимает класс готового изделия
        public override bool GoodEdit(ClassProductEx obj)
        {
            SqlCommand ItemSQL = new SqlCommand(
                "UPDATE Goods SET StoreID = @StoreID, ProductID = @ProductID, Qty = @Qty WHERE ID = @ID", Connection);
            ItemSQL.Transaction = Transaction;
            if (obj.Store.ID != 0) ItemSQL.Parameters.AddWithValue("@StoreID", obj.Store.ID); else ItemSQL.Parameters.AddWithValue("@StoreID", System.DBNull.Value);
            ItemSQL.Parameters.AddWithValue("@ProductID", obj.ID);
            ItemSQL.Parameters.AddWithValue("@Qty", obj.QtyStock);
            ItemSQL.Parameters.AddWithValue("@ID", obj.GoodID);
            try
            {
                ItemSQL.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        //--
        //--Функция добавляет значение кол-ва к существующей записи остатков
        //--Функция возвращает значение true или false
        //--Функция принимает идентификатор записи
        //--Функция принимает кол-во
        public override bool GoodAddQty(int ID, int Qty)
        {
            SqlCommand ItemSQL = new SqlCommand(
                "UPDATE Goods SET Qty = Qty + @Qty WHERE ID = @ID", Connection);
            ItemSQL.Transaction = Transaction;
            ItemSQL.Parameters.AddWithValue("@Qty", Qty);
            ItemSQL.Parameters.AddWithValue("@ID", ID);
            try
            {
                ItemSQL.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        //--
        //--Функция вычитает значение кол-ва к существующей записи остатков
        //--Функция возвращает значение true или false
        //--Функция принимает идентификатор записи
        //--Функция принимает кол-во
        public override bool GoodSubQty(int ID, int Qty)
        {
            ClassLog.WriteEx("GoodSubQty Loading");
            SqlCommand ItemSQL = new SqlCommand(
                "UPDATE Goods SET Qty = Qty - @Qty WHERE ID = @ID", Connection);
            ItemSQL.Transaction = Transaction;
            ItemSQL.Parameters.AddWithValue("@Qty", Qty);
            ItemSQL.Parameters.AddWithValue("@ID", ID);
            try
            {
                int Res = ItemSQL.ExecuteNonQuery();
                // Success requires exactly one row affected, so a missing ID fails here. No lower
                // bound on Qty is checked, so the quantity may go negative.
                if (Res != 1)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                ClassLog.WriteEx(ex.Message);
                return false;
            }
            ClassLog.WriteEx("GoodSubQty Loaded");
            return true;
        }

        //--
        //--Функция удаляет запись о готовом изделии
        //--Функция возвращает значение true или false
        //--Функция принимает идентификатор готового изделия
        public override bool GoodDelete(int ID)
        {
            ClassLog.WriteEx("GoodDelete Loading");
            SqlCommand ItemSQL = new SqlCommand("DELETE FROM Goods WHERE ID = @ID", Connection);
            ItemSQL.Transaction = Transaction;
            ItemSQL.Parameters.AddWithValue("@ID", ID);
            try
            {
                ItemSQL.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.WriteEx(ex.Message);
                return false;
            }
            ClassLog.WriteEx("GoodDelete Loaded");
            return true;
        }

        //--
        //--Функция удаляет всю номенклатуру из записей изделий, без удаления записей остатков
        //--Функция возвращает значение true или false
        //--Функция принимает идентификатор склада, 0 - всех складов
        public override bool GoodsDelete(int StoreID)
        {
            string Query = "DELETE FROM Goods";
            // A StoreID of zero or less deletes every Goods row.
            if (StoreID > 0)
            {
                Query += " WHERE StoreID = @StoreID";
            }
            SqlCommand ItemSQL = new SqlCommand(Query, Connection);
            ItemSQL.Transaction = Transaction;
            if (StoreID > 0)
            {
                ItemSQL.Parameters.AddWithValue("@StoreID", StoreID);
            }
            try
            {
                ItemSQL.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        //--
        //--Функция производит поиск записи о готовом изделии
        //--Функция возвращает идентификатор записи, с кол-вом не меньше поискового, или 0 в случае не найденной записи
        //--Функция принимает класс комплектующего
        //--Функция принимает кол-во
        //--Функция принимает идентификатор склада, 0 - без фильтрации по складу
        public override int GoodFind(ClassProduct obj, int Qty, int StoreID = 0)
        {
            int Res = 0;
            // MAX(ID) picks the newest matching row that holds at least Qty. No match yields NULL,
            // which is returned as 0.
            string Query = "SELECT MAX (ID) FROM Goods WHERE ProductID = @ProductID AND Qty >= @Qty";
            if (StoreID != 0)
            {
                Query += " AND StoreID = @StoreID";
            }
            SqlCommand ItemSQL = new SqlCommand(Query, Connection);
            ItemSQL.Transaction = Transaction;
            ItemSQL.Parameters.AddWithValue("@ProductID", obj.ID);
            ItemSQL.Parameters.AddWithValue("@Qty", Qty);
            if (StoreID != 0)
            {
                ItemSQL.Parameters.AddWithValue("@StoreID", StoreID);
            }
            Object objRes = ItemSQL.ExecuteScalar();
            if (objRes != DBNull.Value) Res = Convert.ToInt32(objRes);
            return Res;
        }

        //--
        //--Перемещение изделий между складами
        //--Функция возвращает значение true или false
        //--Функция принимает класс изделия
        //--Функция принимает идентификатор склада, на который производится перемещение
        //--Функция принимает кол-во перемещаемых изделий
        public override bool GoodsMove(ClassProductEx obj, int newStore, int MoveQty)
        {
            Transaction = Connection.BeginTransaction();

            // A Qty of 0 finds any row of this product on the target store, so the move merges
            // into an existing row when there is one. With no target store nothing is looked up.
            int GoodID = newStore != 0 ? GoodFind(obj, 0, newStore) : 0;
            bool Res;
            if (GoodID == 0)//Если нет записи
            {
                Res = GoodAdd(newStore, obj.ID, MoveQty);//Вносим запись
            }
            else//Если есть, обновляем запись
            {
                Res = GoodAddQty(GoodID, MoveQty);
            }
            if (!Res)
            {
                Transaction.Rollback();
                return false;
            }
            // Moving the whole quantity deletes the source row, while a partial move decrements
            // it. The target is credited first, so either failure rolls back both.
            if (obj.QtyStock == MoveQty)                //Если перемещаеться остаток
            {
                Res = GoodDelete(obj.GoodID);           //Удаляем запись комлектующего
            }
            else
            {
                Res = GoodSubQty(obj.GoodID, MoveQty);  //Иначе вычитаем частичный остаток
            }
            if (!Res)
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        //--EVENT-----------------------------------------------------------
        //--
        //--Функция производит оприходование комплектующего на склад
        //--Функция возвращает значение true или false
        //--Функция принимает класс комплектующего
        public override bool EventCompAdd(ClassComponentEx Comp)
        {
            Transaction = Connection.BeginTransaction();
            if (!StockAdd(Comp.Store.ID, Comp.ID, Comp.Num, Comp.Price))
            {
                Transaction.Rollback();
                return false;
            }
            ClassRec rec = new ClassRec();
            rec.EventCode = ClassRec.enumEvent.Receipt;
            rec.Comp = Comp;
            rec.Num = Comp.Num;
            rec.Price = Comp.Price; 
            // The receipt record is written in the same transaction as the stock, so a stock
            // change is never committed without its record.
            if (RecAdd(0, rec, true) == 0)
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        //--
        //--Функция производит списание комплектующего
        //--Функция возвращает значение true или false
        //--Функция принимает класс комплектующего
        //--Функция принимает кол-во списываемых компонентов
        public override bool EventSub(ClassComponentEx Comp, decimal SubNum)
        {
            Transaction = Connection.BeginTransaction();
            if (!StockSub(Comp.StockID, SubNum))
            {
                Transaction.Rollback();
                return false;
            }
            ClassRec rec = new ClassRec();
            rec.EventCode = ClassRec.enumEvent.Issue;
            rec.Comp = Comp;
            rec.Num = SubNum;
            // The issue record carries the sale price, while the receipt above records the
            // purchase price.
            rec.Price = Comp.SalePrice;
            if (RecAdd(0, rec, true) == 0)
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        //--
        //--Функция вносит обратные записи в Остатках
        //--Функция возвращает значение true или false
        //--Функция принимает класс документа отменяемой проводки
        public override bool EventCancel(ClassRec rec)
        {
            // Records without a component cannot be reversed. This method opens no transaction and
            // relies on the caller's.
            if (rec.Comp.ID == 0)
            {
                return false;
            }
            decimal Num = rec.Num;
            ComponentLoad(rec.Comp);
            // When the record was posted in a different unit, the quantity is converted with the
            // loaded factor. Example: 2 units with Koef 10 become 20 base units.
            if (rec.Unit.ID != rec.Comp.Unit.ID)
            {
                ClassUnitK obj = new ClassUnitK();
                obj.BaseUnit.ID = rec.Comp.Unit.ID;
                obj.AltUnit.ID = rec.Unit.ID;
                UnitKoefLoad(obj);
                Num = Num * obj.Koef;
            }
            bool Res = false;
            int StockID = 0;
            // A receipt or restock is reversed by subtracting from the matched row, and an issue
            // by adding back. If no matching row is found, or the event is of another kind, Res
            // stays false.
            switch (rec.EventCode)
            {
                case ClassRec.enumEvent.Receipt:
                    //Функция только ищет запись в остатках, флаг последней цены её не добавляет
                    StockID = StockIDFind(rec.Store.ID, rec.Comp.ID, Num, rec.Price);
                    if (StockID != 0)
                    {
                        Res = StockSub(StockID, Num);
                    }
                    break;
                case ClassRec.enumEvent.Issue:
                    Res = StockAdd(rec.Store.ID, rec.Comp.ID, Num, rec.Price);
                    break;
                case ClassRec.enumEvent.Restock:
                    //Функция только ищет запись в остатках, флаг последней цены её не добавляет
                    StockID = StockIDFind(rec.Store.ID, rec.Comp.ID, Num, rec.Price);
                    if (StockID != 0)
                    {
                        Res = StockSub(StockID, Num);
                    }
                    break;
            }
            return Res;
        }

        //Изделия-----------------------------------
        //--
        //--Функция регистрации прихода изделий
        //--Функция возвращает значение true или false
        //--Функция принимает класс готового изделия
        public override bool EventGoodAdd(ClassFinishedGood fGood)
        {
            Transaction = Connection.BeginTransaction();
            ClassProductEx obj = new ClassProductEx();
            obj.ID = fGood.Product.ID;
            obj.QtyStock = fGood.Qty;
            obj.Store = fGood.Store;
            if (GoodAdd(obj) == 0)
            {
                Transaction.Rollback();
                return false;
            }
            // A product log entry is written only when Reason is 0, and the log ID is stored back
            // in fGood.ID.
            if (fGood.Reason == 0)
            {
                fGood.ID = LogProductAdd(fGood);
                if (fGood.ID == 0)
                {
                    Transaction.Rollback();
                    return false;
                }
            }
            if (FormMain.Settings.AutoSN && fGood.Product.NeedSN != 0)
            {
                // One serial number is generated per unit received, and all of them share the
                // transaction with the goods row.
                for (int i = 0; i < fGood.Qty; i++)
                {
                    ClassSN rec = new ClassSN();
                    rec.Product = fGood.Product;
                    rec.Data = fGood.Data;
                    rec.Person = fGood.Person;
                    rec.SerialNumber = fGood.Product.GetNewSN();
                    rec.Store = fGood.Store;
                    if (SNAdd(rec) == 0)
                    {
                        Transaction.Rollback();
                        return false;
                    }
                }
            }
            Transaction.Commit();
            // The refresh event fires only after a commit, so listeners never see rolled-back
            // data.
            if (EventProductRefresh != null) EventProductRefresh();
            return true;
        }

        //--
        //--Функция отмены регистрации прихода изделий
        //--Функция возвращает значение true или false
        //--Функция принимает класс готового изделия
        public override bool EventGoodAddCancel(ClassFinishedGood obj)
        {
            Transaction = Connection.BeginTransaction();
            // This looks for any store's newest row holding at least the cancelled quantity. A
            // failed goods edit or log deletion rolls everything back.
            bool res = true;
            int id = GoodFind(obj.Product, obj.Qty);
            if (id != 0)
            {
                ClassProductEx pex = new ClassProductEx();
                pex.GoodID = id;
                GoodLoad(pex);
                if (pex.QtyStock > obj.Qty)
                {
                    pex.QtyStock -= obj.Qty;
                    res = GoodEdit(pex);
                }
                else res = GoodDelete(id);
            }
            if (!res || !LogProductDel(obj))
            {
                Transaction.Rollback();
                return false;
            }
            else
            {
                Transaction.Commit();
                if (EventProductRefresh != null) EventProductRefresh();
                return true;
            }
        }

        //--
        //--Функция регистрации расхода изделий
        //--Функция возвращает значение true или false
        //--Функция принимает класс расхода изделий
        public override bool EventGoodIssue(ClassShipmentGood obj)
        {
            Transaction = Connection.BeginTransaction();
            bool res;
            // Issuing the whole stock or more deletes the row. Otherwise obj.Product.QtyStock is
            // reduced in place, and stays reduced even if a rollback follows.
            if (obj.Qty < obj.Product.QtyStock)
            {
                obj.Product.QtyStock -= obj.Qty;
                res = GoodEdit(obj.Product);
            }
            else res = GoodDelete(obj.Product.GoodID);
            if (!res)
            {
                Transaction.Rollback();
                return res;
            }
            if (LogShipmentAdd(obj) == 0)
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            if (EventProductRefresh != null) EventProductRefresh();
            return true;
        }

        //--
        //--Функция отмены регистрации расхода изделий
        //--В случае возникновения ошибки, функция возвращает значение false
        //--Функция принимает класс расхода изделий
        public override bool EventGoodIssueCancel(ClassShipmentGood obj)
        {
            Transaction = Connection.BeginTransaction();
            // The cancelled shipment is re-added as a new Goods row holding the shipped quantity,
            // not merged into an existing row.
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
            if (EventProductRefresh != null) EventProductRefresh();
            return true;
        }

        //--
        //--Разобрать на комплектующие
        //--Функция возвращает значение false в случае возникновения ошибки, в противном случае, true
        //--Функция принимает класс разбираемого изделия
        public override bool EventGoodDisassembleParts(ClassProductEx obj)
        {
            Transaction = Connection.BeginTransaction();
            bool res;
            // obj.Qty is the amount to disassemble and QtyStock is what the row holds. The source
            // row is decremented or deleted first.
            if (obj.Qty < obj.QtyStock)
            {
                obj.QtyStock -= obj.Qty;
                res = GoodEdit(obj);
            }
            else res = GoodDelete(obj.GoodID);
            if (!res)
            {
                Transaction.Rollback();
                return res;
            }
            foreach (ClassBOM o in obj.GetBOM())
            {
                // Each BOM component is credited to its own store at the BOM price.
                res = StockAdd(o.Comp.Store.ID, o.Comp.ID, o.Num, o.Price);
                if (!res)
                {
                    Transaction.Rollback();
                    return res;
                }
            }
            foreach (ClassStructure o in obj.GetESI(false))
            {
                // The product itself is skipped, so the product's own line from GetESI is not
                // re-added as a good.
                if (obj.ID != o.Product.ID)
                {
                    ClassProductEx objPex = new ClassProductEx();
                    objPex.ID = o.Product.ID;
                    // Example: disassembling 3 units of a product containing 2 of a subassembly
                    // adds a row with 6 of that subassembly, with no store.
                    objPex.QtyStock = obj.Qty * o.Qty;
                    if (GoodAdd(objPex) == 0)
                    {
                        Transaction.Rollback();
                        return false;
                    }
                }
            }
            Transaction.Commit();
            return true;
        }

        //--
        //--Разобрать на комплектующие
        //--Функция возвращает значение false в случае возникновения ошибки, в противном случае, true
        //--Функция принимает класс разбираемого изделия
        public override bool EventGoodDisassembleFull(ClassProductEx obj)
        {
            Transaction = Connection.BeginTransaction();
            bool res;
            if (obj.Qty < obj.QtyStock)
            {
                obj.QtyStock -= obj.Qty;
                res = GoodEdit(obj);
            }
            else res = GoodDelete(obj.GoodID);
            if (!res)
            {
                Transaction.Rollback();
                return res;
            }
            // The full variant expands the quantity into its components through GetESI_BOM using
            // obj.Qty, and adds no intermediate goods.
            foreach (ClassBOM o in obj.GetESI_BOM(false, obj.Qty, 0))
            {
                res = StockAdd(o.Comp.Store.ID, o.Comp.ID, o.Num, o.Price);
                if (!res)
                {
                    Transaction.Rollback();
                    return res;
                }
            }
            Transaction.Commit();
            return true;
        }
        //--EVENT-----------------------------------------------------------
        //--END--EVENT-------------------------------------------------------

        //--QUERY-----------------------------------------------------------
        //--
        //--Функция производит произвольный запрос - выборку данных
        //--Функция возвращает таблицу выборки
        //--Функция принимает строку запроса
        public override DataTable ExecuteSQLQuery(string SQL)
        {
            // The SQL text runs as given, outside any transaction. A failure is logged and returns
            // null instead of a table.
            SqlCommand ItemSQL = new SqlCommand(SQL, Connection);
            Adapter.SelectCommand = ItemSQL;
            DataSet ds = new DataSet();
            try
            {
                Adapter.Fill(ds);
            }
            catch (Exception ex)
            {
                ClassLog.WriteEx(ex.Message);
                return null;
            }
            return ds.Tables[0];
        }

        //--
        //--Функция производит произвольный запрос - команду
        //--Функция возвращает значение true или false
        //--Функция принимает строку запроса
        public override bool ExecuteSQLCommand(string SQL)
        {
            SqlCommand ItemSQL = new SqlCommand(SQL, Connection);
            Adapter.SelectCommand = ItemSQL;
            try
            {
                // The command runs without the current transaction.
                ItemSQL.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }
        //--QUERY-----------------------------------------------------------
        //--END-QUERY-------------------------------------------------------

        //Правила-----------------------------------------------------------
        //--
        //--Функция загружает данные о правиле серийного номера
        //--Функция возвращает значение true или false
        //--Функция принимает номер правила
        //--Функция принимает список правил
        public override bool RulesLoad(int Rule, ClassList<ClassRule> Records)
        {
            Records.Clear();
            if (Connection.State != System.Data.ConnectionState.Open) return false;
            SqlCommand ItemSQL = new SqlCommand(
                "SELECT * FROM Rules WHERE [Rule] = @Rule ORDER BY Position", Connection);
            ItemSQL.Parameters.AddWithValue("@Rule", Rule);
            Adapter.SelectCommand = ItemSQL;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                ClassRule obj = new ClassRule();
                obj.ID = (int)r["ID"];
                obj.Rule = (int)r["Rule"];
                obj.Position = (int)r["Position"];
                // Attribute is cast without a null check, so a NULL value throws here. Prefix and
                // Suffix may be NULL.
                obj.Attribute = (string)r["Attribute"];
                if (!r.IsNull("Prefix")) obj.Prefix = (string)r["Prefix"];
                if (!r.IsNull("Suffix")) obj.Suffix = (string)r["Suffix"];
                Records.Add(obj);
            }
            return true;
        }

        //--
        //--Функция добавляет запись о атрибуте в правило серийного номера
        //--В случае возникновения ошибки, функция возвращает значение 0
        //--Функция принимает класс правила серийного номера
        public override int RuleAdd(ClassRule obj)
        {
            SqlCommand ItemSQL = new SqlCommand(
                "INSERT INTO Rules ([Rule], Position, Attribute, Prefix, Suffix) VALUES (@Rule, @Position, @Attribute, @Prefix, @Suffix)", Connection);
            ItemSQL.Transaction = Transaction;
            ItemSQL.Parameters.AddWithValue("@Rule", obj.Rule);
            ItemSQL.Parameters.AddWithValue("@Position", obj.Position);
            ItemSQL.Parameters.AddWithValue("@Attribute", obj.Attribute);
            ItemSQL.Parameters.AddWithValue("@Prefix", obj.Prefix);
            ItemSQL.Parameters.AddWithValue("@Suffix", obj.Suffix);
            // @ID is bound but the INSERT does not use it.
            ItemSQL.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                ItemSQL.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }
            // @@IDENTITY is read on the same connection after the insert. A trigger insert could
            // change that value, which SCOPE_IDENTITY would not.
            ItemSQL.CommandText = "SELECT @@IDENTITY";
            Object objRes = ItemSQL.ExecuteScalar();
            if (objRes == DBNull.Value) return 0;
            return Convert.ToInt32(objRes);
        }

        //--
        //--Функция редактирует запись о позиции в правиле
        //--Функция возвращает значение true или false
        //--Функция принимает класс правила серийного номера
        public override bool RuleEdit(ClassRule obj)
        {
            SqlCommand ItemSQL = new SqlCommand(
                "UPDATE Rules SET Position = @Position, Attribute = @Attribute, Prefix = @Prefix, Suffix = @Suffix WHERE ID = @ID", Connection);
            ItemSQL.Parameters.AddWithValue("@Position", obj.Position);
            ItemSQL.Parameters.AddWithValue("@Attribute", obj.Attribute);
            ItemSQL.Parameters.AddWithValue("@Prefix", obj.Prefix);
            ItemSQL.Parameters.AddWithValue("@Suffix", obj.Suffix);
            ItemSQL.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                ItemSQL.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        //--
        //--Функция удаляет запись правила
        //--Функция возвращает значение true или false
        //--Функция принимает идентификатор записи
        public override bool RuleDel(int ID)
        {
            SqlCommand ItemSQL = new SqlCommand("DELETE FROM Rules WHERE ID = @ID", Connection);
            ItemSQL.Parameters.AddWithValue("@ID", ID);
            try
            {
                ItemSQL.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        //--
        //--Функция производит очистку таблицы Rules
        //--В случае возникновения ошибки, функция возвращает значение false
        public override bool RulesDel()
        {
            // Clears every rule outside any transaction, and cannot be undone by a rollback.
            SqlCommand ItemSQL = new SqlCommand("DELETE FROM Rules", Connection);
            try
            {
                ItemSQL.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        //--Операции--Operation--------------------------------------------------
        //--
        //--Функция производит загрузку данных о операциях
        //--Функция возвращает значение true или false
        //--Функция принимает массив операций
        public override bool OperationsLoad(ClassList<ClassOperation> Operations)
        {
            Operations.Clear();
            if (Connection.State != System.Data.ConnectionState.Open) return false;
            SqlCommand ItemSQL = new SqlCommand(
                "SELECT * FROM [Operation] ORDER BY [Parent], [Name]", Connection);
            Adapter.SelectCommand = ItemSQL;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                ClassOperation obj = new ClassOperation();
                obj.ID = (int)r["ID"];
                obj.Name = (string)r["Name"];
                if (!r.IsNull("Code")) obj.Code = (string)r["Code"];
                if (!r.IsNull("Parent")) obj.Parent = (int)r["Parent"];
                Operations.Add(obj);
            }
            return true;
        }
    }
}

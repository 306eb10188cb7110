/*
 * Reads and writes stock movement records in the Rec table and current stock balances in the Stock
 * table through SqlClient. Every method shares the class's Connection. The readers that use a
 * DataSet go through the shared Adapter, replacing its SelectCommand each time. RecsDel, RecAdd
 * and StockInsert run inside the shared Transaction, and StockCompCount, StockNum, StockMaxPrice
 * and StockFind join it so they can read rows written in it. For most ID parameters, 0 means "no
 * filter" or "store NULL". The loaders append to the lists the caller passes in and never clear
 * them.
 */
#region Used namespaces
using MySql.Data.MySqlClient;  // Подключаем MySQL провайдер данных
using Npgsql;                  //подключение для работы с PostgreSQL
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;   // Подключаем MS SQL провайдер данных
using System.Windows.Forms;
#endregion

namespace Comp
{
    public partial class ClassDB_SQL
    {
        #region Rec

        //Возвращает количество полученного на приходном ордере
        public override int RecsGetQtyReceivedOnBatch(int BatchID, int CompID, int ItemID = 0)
        {
            Int32 ret = 0;             

            // The WHERE on Orders.BatchID drops every row whose LEFT JOIN found no order, so only
            // records linked to an order of that batch are summed.
            string sql = "SELECT SUM(Rec.Num) FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Orders ON (Doc.OrderID = Orders.ID) WHERE Orders.BatchID = @BatchID";

            // A CompID or ItemID of 0 adds no condition, so the sum then covers every component or
            // item in the batch.
            if (CompID != 0)
                sql += " AND Rec.Comp = @CompID";

            if (ItemID != 0)
                sql += " AND Rec.ItemID = @ItemID";

            SqlCommand command = new SqlCommand(sql, Connection);

            command.Parameters.AddWithValue("@BatchID", BatchID);

            if (CompID != 0)
                command.Parameters.AddWithValue("@CompID", CompID);

            if (ItemID != 0)
                command.Parameters.AddWithValue("@ItemID", ItemID);


            // SUM yields one row even when nothing matches, with a NULL value that arrives as
            // DBNull; that case returns 0. A non-whole sum is rounded by Convert.ToInt32 to the
            // nearest integer, with halves going to the even number: 2.5 gives 2 and 3.5 gives 4.
            object result = command.ExecuteScalar();

            if (result != DBNull.Value)
                ret = Convert.ToInt32(result);

            return ret;
        }
                

        //Возвращает количество полученного по заказам
        public override decimal RecsGetQtyReceivedOnOrders(int CompID, int ClientID = 0)
        {
            // Only orders whose State is 2 are counted. One supplier order can link to several
            // customer orders through LinkOrder, so the same Rec row can appear more than once in
            // this result.
            string sql = "SELECT Rec.ID, Rec.Num FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Orders ON (Doc.OrderID = Orders.ID) LEFT JOIN LinkOrder ON (Orders.ID = LinkOrder.SuppOrderID) LEFT JOIN CustomerOrder ON (LinkOrder.CustOrderID = CustomerOrder.ID) WHERE Orders.State = 2 AND Rec.Comp = @CompID";

            if (ClientID != 0)
                sql += " AND CustomerOrder.CustomerID = @ClientID";

            // Sorting by Rec.ID puts repeated copies of a record next to each other, and the loop
            // below depends on that to count each record once.
            sql += " ORDER BY Rec.ID";
               

            SqlCommand command = new SqlCommand(sql, Connection);

            command.Parameters.AddWithValue("@CompID", CompID);

            if (ClientID != 0)
                command.Parameters.AddWithValue("@ClientID", ClientID);           

            Adapter.SelectCommand = command; DataSet dataSet = new DataSet(); Adapter.Fill(dataSet);

            // ND holds the ID of the last record added, so a row is added only when its ID differs
            // from the one before it.
            int ND = 0; decimal ret = 0;

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                // For example, rows (5, 10), (5, 10), (7, 3) give 10 + 3 = 13, because the second
                // row for record 5 is skipped.
                if (ND != (Int32)row["ID"])
                {
                    ND = (Int32)row["ID"]; ret += (decimal)row["Num"];
                }
            }

            return ret;
        }

        
        public override bool RecsLoadOnOrder(int ProdOrderID, int DocKind, List<ClassRec> Recs)
        {            
            // A closed connection returns false before any query runs, and Recs is left unchanged.
            if (Connection.State != ConnectionState.Open) return false;

            

            // Records are selected through their document's ProdOrderID. A DocKind of 0 keeps
            // documents of every kind, and the ORDER BY groups the output by component and then by
            // item.
            string sql = "SELECT Rec.*, Component.Name, Component.Code FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Component ON (Rec.Comp = Component.ID) WHERE Doc.ProdOrderID = @ProdOrderID";    

            if (DocKind != 0)
                sql += " AND Doc.Kind = @DocKind";

            sql += " ORDER BY Rec.Comp, Rec.ItemID";

            SqlCommand command = new SqlCommand(sql, Connection);
            command.Parameters.AddWithValue("@ProdOrderID", ProdOrderID);

            if (DocKind != 0)
                command.Parameters.AddWithValue("@DocKind", DocKind);

            Adapter.SelectCommand = command; DataSet dataSet = new DataSet(); Adapter.Fill(dataSet);

            // Each row is appended to Recs, so anything the caller already put in the list is kept
            // before the new records.
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {                
                                  
                ClassRec obj = new ClassRec();
                if (!row.IsNull("Comp"))
                    obj.Comp.ID = (Int32)row["Comp"];
                // Num is read without a null check, while Comp, ItemID, Name and Code are set only
                // when the column has a value.
                obj.Num = (decimal)row["Num"];
                if (!row.IsNull("ItemID"))
                    obj.Item = new ClassProduct() { ID = (int)row["ItemID"] };

                if (!row.IsNull("Name"))
                    obj.Comp.Name = (string)row["Name"];

                if (!row.IsNull("Code"))
                    obj.Comp.Code = (string)row["Code"];

                Recs.Add(obj);
            }
                        
            return true;
        }

        
        // Удалить записи документа или компонента
        public override bool RecsDel(ClassFilterRec Filter)
        {
            string sql = "DELETE FROM Rec";

            // If both DocID and CompID are set, both conditions must match. If neither is set,
            // every Rec row is deleted.
            if (Filter.DocID != 0)
                sql += " WHERE [Doc] = @Doc";

            if (Filter.CompID != 0)
                sql += (Filter.DocID != 0 ? " AND" : " WHERE") + " [Comp] = @Comp";
                    

            SqlCommand command = new SqlCommand(sql, Connection);

            // The delete joins the shared Transaction, so it is committed or rolled back together
            // with the caller's other writes.
            command.Transaction = Transaction;

            if (Filter.DocID != 0)
                command.Parameters.AddWithValue("@Doc", Filter.DocID);

            if (Filter.CompID != 0)
                command.Parameters.AddWithValue("@Comp", Filter.CompID);

            try
            {
                command.ExecuteNonQuery();
            }
            catch
            {
                // On failure the shared transaction is rolled back here, which undoes everything
                // done in it so far, not just this delete, and false is returned.
                Transaction.Rollback();
                return false;
            }

            return true;
        }

        // Загрузить цену и поставщика для компонента
        public override bool RecLoadForPrice(int ComponentID, int ProviderID, ClassRec obj)
        {
            // A closed connection returns false and leaves obj unchanged.
            if (Connection.State != ConnectionState.Open) return false;

            // Only documents of Kind 1 with a positive Price are considered. A ProviderID of 0
            // allows any provider.
            string sql = "SELECT Rec.*, Doc.Data, Doc.Provider, Providers.Name, Curr.Symbol FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Curr ON (Rec.CurrID = Curr.ID) LEFT JOIN Providers ON (Doc.Provider = Providers.ID) WHERE [Comp] = @Comp AND Doc.Kind = 1 AND [Price] > 0";

            if (ProviderID != 0)
                sql += " AND Providers.ID = @Provider";

                // Sorting by descending Rec.ID puts the record with the highest ID first, and only
                // that row is used.
                sql += " ORDER BY Rec.ID DESC";

            SqlCommand command = new SqlCommand(sql, Connection);

            command.Parameters.AddWithValue("@Comp", ComponentID);

            if (ProviderID != 0)
                command.Parameters.AddWithValue("@Provider", ProviderID);


            Adapter.SelectCommand = command; DataSet dataSet = new DataSet(); Adapter.Fill(dataSet);

            // If no record matches, false is returned and obj is not touched.
            if (dataSet.Tables[0].Rows.Count == 0)
                return false;

            DataRow row = dataSet.Tables[0].Rows[0];

            obj.Price = Convert.ToSingle(row["Price"]);
            // The fields below are assigned only when their column is not NULL, so a NULL keeps
            // whatever value obj already held.
            if (!row.IsNull("Name"))
                obj.Comp.ProviderName = (string)row["Name"];
            if (!row.IsNull("TaxRate"))
                obj.TaxRate = (int)row["TaxRate"];

            if (!row.IsNull("CurrID"))
                obj.Curr.ID = (int)row["CurrID"];
            if (!row.IsNull("Symbol"))
                obj.Curr.Symbol = (string)row["Symbol"];

            return true;
        }

        // Добавить запись
        public override int RecAdd(int DocID, ClassRec Rec, bool IsNow = true)
        {
            // Entry and exit of RecAdd are written to ClassLog; a failed insert logs the exception
            // message instead of the closing line.
            ClassLog.WriteEx("RecAdd Loading");

            string sql = "INSERT INTO Rec ([Doc], [Comp], [Num], [Price], [Store], [DT], [Event], [UserID], [CurrID], [TaxRate], [UnitID], ItemID, StatusID) VALUES (@Doc, @Comp, @Num, @Price, @Store, @DT, @Event, @UserID, @CurrID, @TaxRate, @UnitID, @ItemID, @StatusID)";

            SqlCommand command = new SqlCommand(sql, Connection);

            command.Transaction = Transaction;

            // A DocID of 0 or a component ID of 0 is stored as NULL rather than as the number 0.
            if (DocID != 0) 
                command.Parameters.AddWithValue("@Doc", DocID); 
                else command.Parameters.AddWithValue("@Doc", DBNull.Value);

            if (Rec.Comp.ID != 0)            
                command.Parameters.AddWithValue("@Comp", Rec.Comp.ID);             
                else command.Parameters.AddWithValue("@Comp", DBNull.Value);
            
            command.Parameters.AddWithValue("@Num", Rec.Num);
            command.Parameters.AddWithValue("@Price", Rec.Price);

            // The store comes from the component first. If that is 0, it comes from the item, but
            // only when the item is a ClassProductEx with a non-zero StoreID; otherwise it is
            // NULL.
            if (Rec.Comp.Store.ID != 0)
                command.Parameters.AddWithValue("@Store", Rec.Comp.Store.ID);
                else if (Rec.Item != null && Rec.Item is ClassProductEx && ((ClassProductEx)Rec.Item).StoreID != 0)
                    command.Parameters.AddWithValue("@Store", ((ClassProductEx)Rec.Item).StoreID);
                    else command.Parameters.AddWithValue("@Store", DBNull.Value);

            // With IsNow the current local time is stored; otherwise Rec.DT is used. Either value
            // is sent as text in the pattern year-month-day then 24-hour hours:minutes:seconds.
            if (IsNow)
                command.Parameters.AddWithValue("@DT", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                else command.Parameters.AddWithValue("@DT", Rec.DT.ToString("yyyy-MM-dd HH:mm:ss"));
            
                command.Parameters.AddWithValue("@Event", (int)Rec.EventCode);
                // The user is taken from FormMain's active user, not from Rec, so that user must
                // be set before this call.
                command.Parameters.AddWithValue("@UserID", FormMain.DBase.Users.ActiveUser.ID);

            if (Rec.Curr.ID != 0)            
                command.Parameters.AddWithValue("@CurrID", Rec.Curr.ID);             
                else command.Parameters.AddWithValue("@CurrID", DBNull.Value);

            command.Parameters.AddWithValue("@TaxRate", Rec.TaxRate);

            // The record's own unit wins and the component's unit is the fallback. For example,
            // Rec.Unit.ID 0 and Comp.Unit.ID 3 store 3, and 0 for both stores NULL.
            int unitid = Rec.Unit.ID; if (unitid == 0) unitid = Rec.Comp.Unit.ID;

            if (unitid != 0)
            {
                command.Parameters.AddWithValue("@UnitID", unitid);
            }
            else command.Parameters.AddWithValue("@UnitID", DBNull.Value);

            // ItemID is stored only when ProductKind is non-zero and an item with a non-zero ID is
            // attached; otherwise NULL is stored.
            if (Rec.ProductKind != 0 && Rec.Item != null && Rec.Item.ID != 0)
            {
                command.Parameters.AddWithValue("@ItemID", Rec.Item.ID);
            }
            else command.Parameters.AddWithValue("@ItemID", DBNull.Value);

            if (Rec.Status != 0)
            {
                command.Parameters.AddWithValue("@StatusID", Rec.Status);
            }
            else command.Parameters.AddWithValue("@StatusID", DBNull.Value);

            // A failed insert is logged and returns 0; as in StockInsert, the transaction is
            // rolled back by the caller, not here.
            try
            {        
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.WriteEx(ex.Message);
                return 0;
            }

            // The same command, with its connection and transaction, is reused to read the
            // identity value just generated. That value becomes the new record ID, and 0 means the
            // insert failed.
            command.CommandText = "SELECT @@IDENTITY";

            object result = command.ExecuteScalar();

            if (result == DBNull.Value)
            return 0;

            int ret = Convert.ToInt32(result);

            ClassLog.WriteEx("RecAdd Loaded");

            return ret;
        }

        // Изменить количество записи
        public override bool RecEditQty(int ID, decimal Qty)
        {
            // This command is not given the shared Transaction; with SqlClient, running it while a
            // local transaction is pending on the connection throws, and the method then returns
            // false.
            string sql = "UPDATE Rec SET Num = @Qty WHERE ID = @ID";

            SqlCommand command = new SqlCommand(sql, Connection);

            command.Parameters.AddWithValue("@Qty", Qty);
            command.Parameters.AddWithValue("@ID", ID);

            try
            {
                // Any exception is swallowed and reported as false. Updating an ID that does not
                // exist still returns true.
                command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        // Изменить цену записи
        public override bool RecEditPrice(int ID, float Price)
        {
            string sql = "UPDATE Rec SET Price = @Price WHERE ID = @ID";

            SqlCommand command = new SqlCommand(sql, Connection);
            
            // The price is sent as a float parameter, matching the float type that RecLoadForPrice
            // reads back with Convert.ToSingle.
            command.Parameters.AddWithValue("@Price", Price);
            command.Parameters.AddWithValue("@ID", ID);

            try
            {
                command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
      
        }

        // Удалить пользователя из проводок
        public override bool RecsClearUser(int UserID)
        {
            // The records are kept, and only their link to the user is set to NULL.
            string sql = "UPDATE [Rec] SET [UserID] = NULL WHERE [UserID] = @UserID";

            SqlCommand command = new SqlCommand(sql, Connection);

            command.Parameters.AddWithValue("@UserID", UserID);
            

            try
            {
                command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        
        // Удалить запись
        public override bool RecDel(int ID)
        {
            // Like RecEditQty, this runs outside the shared Transaction, and true is returned even
            // when no row has that ID.
            string sql = "DELETE FROM [Rec] WHERE [ID] = @ID";

            SqlCommand command = new SqlCommand(sql, Connection);
            
            command.Parameters.AddWithValue("@ID", ID);

            try
            {
                command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        // Очистить таблицу приходов, расходов и перемещений
        public override bool RecsDelAll()
        {
            // This has no WHERE clause, so it removes every record from Rec.
            string sql = "DELETE FROM [Rec]";

            SqlCommand command = new SqlCommand(sql, Connection);
            
            

            try
            {
                command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        #endregion

        #region Stock Qantities

        // Количество компонентов
        public override int StockComps()
        {
            // GROUP BY gives one row per distinct Comp value, so the number of rows returned is
            // the number of distinct components in Stock. All rows with a NULL Comp form one
            // group, and an empty table gives 0.
            string sql = "SELECT COUNT (*) FROM Stock GROUP BY [Comp]";

            SqlCommand command = new SqlCommand(sql, Connection);

            Adapter.SelectCommand = command;

            DataSet dataSet = new DataSet(); Adapter.Fill(dataSet);


            return dataSet.Tables[0].Rows.Count;
        }

        // Количество всех компонентов на всех складах
        public override int StockCount()
        {
            string sql = "SELECT SUM ([Num]) FROM Stock"; int ret = 0;

            // The total is rounded to an int in the same way as in RecsGetQtyReceivedOnBatch, and
            // an empty table gives 0.
            object result = new SqlCommand(sql, Connection).ExecuteScalar();
            
            if (result != DBNull.Value)
                ret = Convert.ToInt32(result);

            return ret;
        }

        // Количество компонентов на конкретном складе
        public override int StockCount(int StoreID)
        {
            // The store is passed as a parameter. A store with no stock rows gives 0.
            string sql = "SELECT SUM ([Num]) FROM Stock WHERE [Store] = @Store"; int ret = 0;

            SqlCommand command = new SqlCommand(sql, Connection);
            command.Parameters.AddWithValue("@Store", StoreID);

            object result = command.ExecuteScalar();

            if (result != DBNull.Value)
                ret = Convert.ToInt32(result);

            return ret;
        }
        
        // Количество компонента
        public override decimal StockCompCount(int CompID, int StoreID)
        {
            decimal ret = 0;

            string sql = "SELECT SUM ([Num]) FROM [Stock] WHERE [Comp] = @CompID";

            // A non-zero StoreID is widened to a list that starts with that ID and is passed by
            // ref to StoreSubset, which may extend it. The resulting text is placed directly
            // inside IN (...).
            if (StoreID != 0)
            {
                string list = StoreID.ToString();
                StoreSubset(StoreID, ref list);

                sql = sql + " AND Store IN (" + list + ")";
            }

            // The shared Transaction is attached so the sum can run while a transaction is pending
            // and can include stock written in it.
            SqlCommand command = new SqlCommand(sql, Connection)
            {
                Transaction = Transaction
            };

            command.Parameters.AddWithValue("@CompID", CompID);

            object result = command.ExecuteScalar();

            // Unlike StockCount, the result keeps its decimal fraction.
            if (result != DBNull.Value)
                ret = Convert.ToDecimal(result);

            return ret;
        }
     
        public override decimal StockNum(int StockID)
        {
            ClassLog.WriteEx("StockNum Loading");

            decimal ret = 0;

            // A missing row makes ExecuteScalar return null, not DBNull. Convert.ToDecimal(null)
            // then gives 0, so an unknown StockID also yields 0.
            string sql = "SELECT [Num] FROM [Stock] WHERE [ID] = @StockID";

            SqlCommand command = new SqlCommand(sql, Connection) {  Transaction = Transaction  };

            command.Parameters.AddWithValue("@StockID", StockID);

            try
            {
                object result = command.ExecuteScalar();

                if (result != DBNull.Value)
                    ret = Convert.ToDecimal(result);
            }
            catch (Exception ex)
            {
                // Errors are logged and reported as a quantity of 0, so a caller cannot tell a
                // failure from an empty stock row.
                ClassLog.WriteEx(ex.Message);

                return 0;
            }

            ClassLog.WriteEx("StockNum Loaded");

            return ret;
        }

       // Общая сумма по всему складу
        public override int StockSumma()
        {
            // The value of all stock is the sum of Num times Price over every row. It is rounded
            // to an int, with halves going to the even number, and an empty table gives 0.
            string sql = "SELECT SUM ([Num] * [Price]) FROM Stock"; int ret = 0;
       
            object result = new SqlCommand(sql, Connection).ExecuteScalar();

            if (result != DBNull.Value)
                ret = Convert.ToInt32(result);

            return ret;
        }

        // Максимальная цена на конкретный компонент
        public override float StockMaxPrice(int CompID)
        {
            // It runs in the shared Transaction. A component with no stock rows gives DBNull and
            // returns 0.
            string sql = "SELECT MAX ([Price]) FROM [Stock] WHERE [Comp] = @Comp"; float ret = 0;

            SqlCommand command = new SqlCommand(sql, Connection) {  Transaction = Transaction  };
            
            command.Parameters.AddWithValue("@Comp", CompID);

            object result = command.ExecuteScalar();

            if (result != DBNull.Value)
                ret = Convert.ToSingle(result);

            return ret;
        }

        // Найти на складе компонент с заданной ценой и количеством
        public override int StockIDFind(int StoreID, int CompID, decimal Num, float Price)
        {
            // It looks for a stock row in the store with the same price and at least Num on hand,
            // and takes the highest ID. For example, rows 3 with Num 5 and 8 with Num 2, searched
            // with Num 4, return 3. No match gives NULL and returns 0.
            string sql = "SELECT MAX ([ID]) FROM [Stock] WHERE [Store] = @StoreID AND [Comp] = @CompID AND [Num] >= @Num AND [Price] = @Price"; Int32 ret = 0;

            SqlCommand command = new SqlCommand(sql, Connection);

            command.Parameters.AddWithValue("@StoreID", StoreID);
            command.Parameters.AddWithValue("@CompID", CompID);
            command.Parameters.AddWithValue("@Num", Num);
            command.Parameters.AddWithValue("@Price", Price);

            object result = command.ExecuteScalar();

            if (result != DBNull.Value)
                ret = Convert.ToInt32(result);

            return ret;
        }
      // Найти на складе компонент по цене
        public override int StockFind(int StoreID, int CompID, float Price)
        {
            // Without an aggregate, ExecuteScalar returns the ID from the first row if several
            // rows match. With no match it returns null, which Convert.ToInt32 turns into 0.
            string sql = "SELECT ID FROM Stock WHERE [Store] = @StoreID AND [Comp] = @CompID AND [Price] = @Price"; int ret = 0;

            SqlCommand command = new SqlCommand(sql, Connection) {  Transaction = Transaction  };
            
            command.Parameters.AddWithValue("@StoreID", StoreID);
            command.Parameters.AddWithValue("@CompID", CompID);
            command.Parameters.AddWithValue("@Price", Price);

            object result = command.ExecuteScalar();

            if (result != DBNull.Value)
                ret = Convert.ToInt32(result);

            return ret;
        }

        #endregion

        #region Items

        // Загрузить остатки со склада
        public override bool StocksLoadByFilter(ClassFilter Filter, BindingList<ClassComponentEx> Stocks, bool FlagNoPhoto = false)
        {
            ClassLog.WriteEx("StocksLoadByFilter Loading (ID = " + Filter.CompID.ToString() + ")");

            if (Connection.State != ConnectionState.Open) return false;

            // The query starts from Component and LEFT JOINs Stock, so a component with no stock
            // rows still appears once, with NULL stock columns.
            string sql = "SELECT Stock.ID AS sid, Stock.Num AS s_num, Stock.Price AS s_price, Stock.Data, Component.ID AS cid, Component.Name AS c_name, Component.Code AS c_code, Component.Store AS c_store, Component.PriceMethod AS c_pm, Component.PriceValue AS c_pv, Component.MinQty,"; 

            // The Photo column is selected only when the configuration allows preview images and
            // FlagNoPhoto is false. The row loop checks whether the column exists before reading
            // it.
            if (!FormMain.Conf.NoPreviewImages)
            {
                if (!FlagNoPhoto)
                    sql += " Component.Photo,";
            }

            sql += " Component.Description AS c_des, Component.PartNumber AS c_pn, Component.Multiple, Component.DataSheet, Component.SParID, Component.QRCode, Component.Val0, Component.Val1, Component.Val2, Component.Val3, Component.Val4, Component.Val5, Body.ID AS bid, Body.Name AS b_name, Manufact.Name AS m_name, Groups.ID AS gid, Groups.Name g_name, Unit.ID AS uid, Unit.Symbol AS u_sym, Store.ID AS st_id, Store.Name AS s_name, ResPos.Qty, Reserve.State, Status.ID AS stat_id, Status.Name AS st_name, Symbol.ID AS sym_id, Symbol.Name AS sym_name FROM Component LEFT JOIN Stock ON (Stock.Comp = Component.ID) LEFT JOIN Body ON (Component.Body = Body.ID) LEFT JOIN Manufact ON (Component.Manufact = Manufact.ID) LEFT JOIN Groups ON (Component.[Group] = Groups.ID) LEFT JOIN Unit ON (Component.UnitID = Unit.ID) LEFT JOIN Status ON (Component.StatusID = Status.ID) LEFT JOIN Symbol ON (Component.SymbolID = Symbol.ID) LEFT JOIN Store ON (Stock.Store = Store.ID) LEFT JOIN ResPos ON (Stock.ID = ResPos.StockID) LEFT JOIN Reserve ON (ResPos.ResID = Reserve.ID) WHERE Component.ID > 0";

            // If negative stock is allowed, an empty filter adds no condition on quantity, and any
            // other filter keeps rows with Num other than 0, which also drops components with no
            // stock. If negative stock is not allowed, an empty filter keeps Num of 0 or more or
            // NULL, and any other filter keeps only Num greater than 0.
            if (FormMain.Settings.AllowNegativeStocks)
            {
                if (!Filter.IsNull) sql += " AND Stock.Num <> 0";
            }
            else
            {
                if (Filter.IsNull) sql += " AND (Stock.Num >= 0 OR Stock.Num IS NULL)";
                    else sql += " AND Stock.Num > 0";
            }


            if (Filter.IsName) sql += " AND Component.Name LIKE @CompName";

            // Component, group and store IDs are int values, written into the SQL as digits rather
            // than passed as parameters.
            if (Filter.IsComp) sql += " AND Component.ID = " + Filter.CompID.ToString();

            if (Filter.IsGroup)
            {
                // With GroupSubset, a GroupID of 0 adds no group condition. Otherwise the group
                // list is built the same way as the store list in StockCompCount.
                if (Filter.GroupSubset)
                {
                    if (Filter.GroupID != 0)
                    {
                        string list = Filter.GroupID.ToString();
                        GroupSubset(Filter.GroupID, ref list);

                        sql = sql + " AND Groups.ID IN (" + list + ")";
                    }
                }
                else sql += " AND Groups.ID = " + Filter.GroupID.ToString();
            }

            if (Filter.IsStore)
            {
                if (Filter.StoreSubset)
                {
                    if (Filter.StoreID != 0)
                    {
                        string list = Filter.StoreID.ToString();
                        StoreSubset(Filter.StoreID, ref list);

                        sql = sql + " AND Stock.Store IN (" + list + ")";
                    }
                }
                else sql += " AND Stock.Store = " + Filter.StoreID.ToString();
            }

            // The full-text term is matched against name, code, part number and description, and
            // any one match is enough.
            if (Filter.IsFullText) sql = sql + " AND (Component.Name LIKE @FullText OR Component.Code LIKE @FullText OR Component.PartNumber LIKE @FullText OR Component.Description LIKE @FullText)";

            // Every ordering ends with Stock.ID. The rows for one stock entry share its group and
            // component names, so they always end up next to each other, which the merge at the
            // end of the loop depends on.
            if (Filter.SortOrder == ClassFilter.Sort.ByGroup)
            {
                sql += " ORDER BY Groups.Name, Component.Name, Stock.ID";
            } else if (Filter.SortOrder == ClassFilter.Sort.ByName)
            {
                sql += " ORDER BY Component.Name, Stock.ID";
            } else { sql += " ORDER BY Stock.ID"; }


            SqlCommand command = new SqlCommand(sql, Connection);

            // The search text is wrapped in % so LIKE matches it anywhere inside the column.
            if (Filter.IsName) command.Parameters.AddWithValue("@CompName", "%" + Filter.CompName + "%");

            if (Filter.IsFullText) command.Parameters.AddWithValue("@FullText", "%" + Filter.FullText + "%");

            Adapter.SelectCommand = command;

            DataSet dataSet = new DataSet();

            try
            {
                // If the query fails, the error is logged and false is returned before anything is
                // added to Stocks.
                Adapter.Fill(dataSet);
            }
            catch (Exception ex)
            {
                ClassLog.WriteEx(ex.Message);
                return false;                
            }            

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                ClassComponentEx obj = new ClassComponentEx();
                // Numbering continues after the entries already in Stocks, and rows merged into an
                // earlier entry do not use up a number.
                obj.SN = Stocks.Count + 1;

                if (!row.IsNull("sid"))
                    obj.StockID = (int)row["sid"];

                obj.ID = (Int32)row["cid"];
                obj.Name = (string)row["c_name"];

                if (!row.IsNull("c_des"))
                    obj.Description = (string)row["c_des"];

                if (!row.IsNull("c_code"))
                    obj.Code = (string)row["c_code"];

                if (!row.IsNull("c_pn"))
                    obj.PartNumber = (string)row["c_pn"];

                if (!row.IsNull("gid"))
                    obj.Group.ID = (int)row["gid"];

                if (!row.IsNull("g_name"))
                    obj.Group.Name = (string)row["g_name"];

                if (!row.IsNull("uid"))
                    obj.Unit.ID = (int)row["uid"];

                if (!row.IsNull("u_sym"))
                    obj.Unit.Symbol = (string)row["u_sym"];

                if (!row.IsNull("c_store"))
                    obj.PrioritySection = (Int32)row["c_store"];

                if (!row.IsNull("bid"))
                    obj.Body.ID = (int)row["bid"];

                if (!row.IsNull("b_name"))
                    obj.Body.Name = (string)row["b_name"];

                if (!row.IsNull("m_name"))
                    obj.ManufactName = (string)row["m_name"];

                if (!row.IsNull("s_num"))
                    obj.Num = Convert.ToDecimal(row["s_num"]);

                if (!row.IsNull("s_price"))
                    obj.Price = Convert.ToSingle(row["s_price"]);

                if (!row.IsNull("c_pm"))
                    obj.PriceMethod = (ClassComponent.ePriceMethod)row["c_pm"];

                if (!row.IsNull("c_pv"))
                    obj.PriceValue = (float)Convert.ToSingle(row["c_pv"]);

                if (!row.IsNull("st_id"))
                    obj.Store.ID = (Int32)row["st_id"];

                if (!row.IsNull("s_name"))
                    obj.Store.Name = (string)row["s_name"];

                if (!row.IsNull("MinQty"))
                    obj.MinQty = (Int32)row["MinQty"];

                if (!row.IsNull("Multiple"))
                    obj.Multiple = (Int32)row["Multiple"];

                if (!row.IsNull("DataSheet"))
                    obj.DataSheet = (string)row["DataSheet"];

                if (dataSet.Tables[0].Columns.Contains("Photo"))
                    if (!row.IsNull("Photo"))
                        obj.Img.olePhoto = (byte[])row["Photo"];

                if (!row.IsNull("SParID"))
                    obj.SParID = (Int32)row["SParID"];

                if (!row.IsNull("Val0")) obj.Val0 = (string)row["Val0"];
                if (!row.IsNull("Val1")) obj.Val1 = (string)row["Val1"];
                if (!row.IsNull("Val2")) obj.Val2 = (string)row["Val2"];
                if (!row.IsNull("Val3")) obj.Val3 = (string)row["Val3"];
                if (!row.IsNull("Val4")) obj.Val4 = (string)row["Val4"];
                if (!row.IsNull("Val5")) obj.Val5 = (string)row["Val5"];

                if (!row.IsNull("QRCode")) obj.QRCode = (string)row["QRCode"];

                if (!row.IsNull("stat_id")) obj.Status.ID = (Int32)row["stat_id"];
                if (!row.IsNull("st_name")) obj.Status.Name = (string)row["st_name"];

                if (!row.IsNull("sym_id")) obj.Symbol.ID = (Int32)row["sym_id"];
                if (!row.IsNull("sym_name")) obj.Symbol.Name = (string)row["sym_name"];

                if (!row.IsNull("Data"))
                    obj.InventoryDate = (DateTime) row["Data"];

                if (!row.IsNull("Qty"))
                    obj.ReservedQty = Convert.ToDecimal(row["Qty"]);

                // The ReservedQty of a reservation whose State is greater than 1 is reset to 0, so
                // only reservations with State 1 or lower, or with no reservation at all, count.
                int state = 0; if (!row.IsNull("State")) state = (Int32)row["State"];

                if (state > 1)
                {
                    obj.ReservedQty = 0;
                }

                // Each reservation position produces its own joined row. Consecutive rows with the
                // same positive StockID are therefore folded into one entry by adding up their
                // reserved quantities. For example, stock 12 with positions of Qty 3 (State 1) and
                // Qty 2 (State 3) gives one entry with ReservedQty 3. Components with no stock
                // never merge, because their StockID is not set from the row.
                if (Stocks.Count > 0 && Stocks[Stocks.Count-1].StockID == obj.StockID && obj.StockID > 0)
                {
                    Stocks[Stocks.Count - 1].ReservedQty += obj.ReservedQty;
                }      
                else
                {
                    Stocks.Add(obj);
                }
            }

            ClassLog.WriteEx("StocksLoadByFilter (Rows = " + dataSet.Tables[0].Rows.Count.ToString() + ") Loaded");

            return true;
        }

        
       

        // Загрузить компоненты с минимальным остатком
        public override bool StocksLoadAllComps(BindingList<ClassComponentEx> Stocks)
        {
            if (Connection.State != ConnectionState.Open) return false;

            // Only components with a MinQty above 0 are loaded, and each one appears once per
            // stock row, or once if it has none. Component.* brings in the component's own Store
            // column, which is read as PrioritySection; the stock's store comes from s_id.
            string sql = "SELECT Stock.ID AS sid, Stock.Num, Stock.Price, Component.*, Body.Name AS b_name, Manufact.Name AS m_name, Groups.Name AS g_name, Unit.Symbol, Store.ID AS s_id, Store.Name AS s_name FROM Component LEFT JOIN [Stock] ON (Component.ID = Stock.Comp) LEFT JOIN Body ON (Component.Body = Body.ID) LEFT JOIN Manufact ON (Component.Manufact = Manufact.ID) LEFT JOIN Groups ON (Component.[Group] = Groups.ID) LEFT JOIN Unit ON (Component.UnitID = Unit.ID) LEFT JOIN Store ON (Stock.Store = Store.ID) WHERE [MinQty] > 0 ORDER BY Component.Name";

            SqlCommand command = new SqlCommand(sql, Connection);

            Adapter.SelectCommand = command;

            DataSet dataSet = new DataSet();

            // Unlike StocksLoadByFilter, an exception from Fill is not caught here and goes to the
            // caller.
            Adapter.Fill(dataSet);

            // Here SN counts from 1 on every call, no matter how many entries Stocks already
            // holds.
            int i = 0;
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                i++;

                ClassComponentEx obj = new ClassComponentEx();
                obj.SN = i;

                if (!row.IsNull("sid"))
                    obj.StockID = (int)row["sid"];

                obj.ID = (Int32)row["ID"];
                obj.Name = (string)row["Name"];

                if (!row.IsNull("Group"))
                    obj.Group.ID = (Int32)row["Group"];
                if (!row.IsNull("g_name"))
                    obj.Group.Name = (string)row["g_name"];

                if (!row.IsNull("UnitID"))
                    obj.Unit.ID = (Int32)row["UnitID"];
                if (!row.IsNull("Symbol"))
                    obj.Unit.Symbol = (string)row["Symbol"];

                if (!row.IsNull("Store"))
                    obj.PrioritySection = (int)row["Store"];

                if (!row.IsNull("b_name"))
                    obj.Body.Name = (string)row["b_name"];
                if (!row.IsNull("m_name"))
                    obj.ManufactName = (string)row["m_name"];

                if (!row.IsNull("Num"))
                    obj.Num = Convert.ToDecimal(row["Num"]);

                if (!row.IsNull("Price"))
                    obj.Price = Convert.ToSingle(row["Price"]);

                if (!row.IsNull("PriceMethod"))
                    obj.PriceMethod = (ClassComponent.ePriceMethod)row["PriceMethod"];

                if (!row.IsNull("PriceValue"))
                    obj.PriceValue = (float)Convert.ToSingle(row["PriceValue"]);

                if (!row.IsNull("s_id"))
                    obj.Store.ID = (Int32)row["s_id"];
                if (!row.IsNull("s_name"))
                    obj.Store.Name = (string)row["s_name"];

                if (!row.IsNull("MinQty"))
                    obj.MinQty = (Int32)row["MinQty"];

                if (!row.IsNull("PartNumber"))
                    obj.PartNumber = (string)row["PartNumber"];

                // Photo comes in through Component.*, so it is always selected and read here,
                // regardless of the preview setting.
                if (!row.IsNull("Photo"))
                    obj.Img.olePhoto = (byte[])row["Photo"];

                Stocks.Add(obj);
            }

            
            return true;
        }

        // Очистить таблицу Stock
        public override bool StocksDel()
        {
            // This has no WHERE clause, so it removes every stock balance. It runs outside the
            // shared Transaction, and any error is returned as false.
            string sql = "DELETE FROM Stock";

            SqlCommand command = new SqlCommand(sql, Connection);

                       

            try
            {
                command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }


        // Добавить товар на склад
        public override int StockInsert(int StoreID, int CompID, decimal Num, float Price)
        {
            string sql = "INSERT INTO Stock ([Store], [Comp], [Num], [Price]) VALUES (@Store, @Comp, @Num, @Price)";

            SqlCommand command = new SqlCommand(sql, Connection);

            // As in RecAdd, this runs in the current Transaction. If the insert fails, the method
            // returns 0 and the caller that owns the transaction rolls it back.
            command.Transaction = Transaction;
            
            command.Parameters.AddWithValue("@Store", StoreID);
            command.Parameters.AddWithValue("@Comp", CompID);
            command.Parameters.AddWithValue("@Num", Num);
            command.Parameters.AddWithValue("@Price", Price);


            try
            {
                command.ExecuteNonQuery();
            }
            catch
            {
                return 0;                
            }
            // The identity value read on the same command becomes the new Stock ID. 0 means either
            // the insert failed or no identity value came back.
            command.CommandText = "SELECT @@IDENTITY";

            object result = command.ExecuteScalar();
            
            if (result == DBNull.Value) 
                return 0;

            return Convert.ToInt32(result);
        }
               

        #endregion
    }
}

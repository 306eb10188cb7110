/*
 * Reads, writes and deletes documents in the Doc table, with their record lines and the stock
 * changes those lines cause, through the connection, adapter and Transaction field the class
 * shares. DocsLoad builds a filtered SELECT whose joins depend on the event and maps each row into
 * a ClassDoc. DocLoad refills one document by ID. DocAddFull starts a transaction, inserts the
 * document with DocAdd, then for each line calls RecAdd and adjusts stock through StockAdd,
 * StockSub, GoodAdd, GoodSubQty or GoodDelete, rolling back on the first failure. DocAdd and
 * DocEdit bind their commands to whatever transaction the Transaction field holds, while DocDel
 * and DocsDel start their own transaction and call RecsDel before deleting Doc rows. The DocFind
 * overloads and RecsCount are lookups that return an ID or a count, with 0 meaning nothing found.
 */
using System;
using System.Linq;
using System.Data;
using System.ComponentModel;
using MySql.Data.MySqlClient;

namespace Comp
{
    public partial class ClassDB_MySQL : ClassDB
    {
        /// <summary>
        /// Fills Docs with the documents matching Filter, newest first, and returns true. It
        /// returns false when the connection is not open or the query throws, and in both cases
        /// Docs is left empty. Filter.Event chooses both the set of joins and which columns are
        /// copied into each ClassDoc.
        /// </summary>
        public override bool DocsLoad(ClassFilterRec Filter, BindingList<ClassDoc> Docs)
        {
            ClassLog.WriteEx($"DocsLoad Loading");
            String query = "";
            // Docs is cleared before the connection check, so a caller that gets false still sees
            // an empty list rather than stale rows.
            Docs.Clear();
            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }
            // Receipt and Posting join supplier and order data. Issue, Restock, Moving and Request
            // join product, batch and kit data. Any other event leaves query empty, so the SQL
            // begins with " WHERE", Fill throws, and the catch below returns false.
            switch (Filter.Event)
            {
                case (ClassRec.enumEvent.Receipt):
                case (ClassRec.enumEvent.Posting):
                    // PosQty and Amount are correlated subqueries over this document's Rec lines.
                    // For example, lines of 2 × 10 and 3 × 5 give PosQty 2 and Amount 35. A
                    // document with no lines gets PosQty 0 and Amount NULL.
                    query = "SELECT Doc.*, " +
                        "Providers.Name, Providers.Address, Providers.INN, " +
                        "Providers.KPP, Providers.VAT, " +
                        "Orders.Num AS o_num, Orders.Data AS o_data, " +
                        "(SELECT COUNT(ID) FROM Rec WHERE Doc.ID = Rec.Doc) AS PosQty, " +
                        "(SELECT SUM(Num * Price) FROM Rec WHERE Doc.ID = Rec.Doc) AS Amount " +
                        "FROM Doc " +
                        "LEFT JOIN Providers ON (Doc.Provider = Providers.ID) " +
                        "LEFT JOIN Orders ON (Doc.OrderID = Orders.ID)";
                    break;
                case (ClassRec.enumEvent.Issue):
                case (ClassRec.enumEvent.Restock):
                case (ClassRec.enumEvent.Moving):
                case (ClassRec.enumEvent.Request):
                    query = "SELECT Doc.*, " +
                        "Product.Name, Product.Description, " +
                        "Batch.ID AS bid, Batch.Num AS b_num, " +
                        "Kit.Name AS k_name, " +
                        "(SELECT COUNT(ID) FROM Rec WHERE Doc.ID = Rec.Doc) AS PosQty, " +
                        "(SELECT SUM(Num * Price) FROM Rec WHERE Doc.ID = Rec.Doc) AS Amount " +
                        "FROM Doc " +
                        "LEFT JOIN Product ON (Doc.Product = Product.ID) " +
                        "LEFT JOIN Batch ON (Doc.Batch = Batch.ID) " +
                        "LEFT JOIN Kit ON (Doc.ProdOrderID = Kit.ID)";
                    break;
            }
            // The event value is bound as @Kind and compared with Doc.Kind, so the event enum
            // values must match the stored document kinds numerically.
            query += " WHERE Doc.Kind = @Kind";
            if (Filter.IsPeriod)
            {
                // The upper bound is exclusive and @End is the day after DTEnd. A period from day
                // 1 to day 3 therefore includes every time on day 3 and stops at midnight at the
                // start of day 4.
                query += " AND (Doc.Data >= @Begin AND Doc.Data < @End)";
            }
            // Filter.Provider must not be null. An ID of 0 or below means no supplier filter.
            if (Filter.Provider.ID > 0)
            {
                query += " AND Doc.Provider = @Provider";
            }
            // For Receipt, OrderID is matched against Doc.OrderID. For Issue it is matched against
            // Doc.ProdOrderID. For other events no clause is added here.
            if (Filter.OrderID > 0)
            {
                switch (Filter.Event)
                {
                    case (ClassRec.enumEvent.Receipt):
                        query += " AND Doc.OrderID = @OrderID";
                        break;
                    case (ClassRec.enumEvent.Issue):
                        query += " AND Doc.ProdOrderID = @OrderID";
                        break;
                }
            }
            // DocN is read as a String, so within one date the numbers sort as text, not as
            // integers.
            query += " ORDER BY Doc.Data DESC, Doc.DocN DESC";
            //
            MySqlCommand Command = new MySqlCommand(query, Connection);
            // Each value is added under the same condition that appended its placeholder, so the
            // SQL and its parameters stay in step.
            Command.Parameters.AddWithValue("@Kind", Filter.Event);
            if (Filter.IsPeriod)
            {
                // Only the date part of DTBegin is used, so the period starts at midnight whatever
                // time DTBegin holds.
                Command.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                // AddDays(1).Date turns the inclusive end day into an exclusive midnight bound.
                // For example, DTEnd at 15:30 becomes 00:00 at the start of the next day.
                Command.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
            }
            if (Filter.Provider.ID > 0)
            {
                Command.Parameters.AddWithValue("@Provider", Filter.Provider.ID);
            }
            if (Filter.OrderID > 0)
            {
                Command.Parameters.AddWithValue("@OrderID", Filter.OrderID);
            }
            //
            Adapter.SelectCommand = Command;
            // Only Fill is guarded. On an exception the message is logged and false is returned,
            // with Docs already cleared.
            DataSet ds = new DataSet();
            try
            {
                Adapter.Fill(ds);
            }
            catch (Exception ex)
            {
                ClassLog.WriteEx(ex.Message);
                return false;
            }
            // Each row becomes a new ClassDoc. ID, Kind, Data and DocN are cast without null
            // checks, so those columns must never be NULL.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ClassDoc obj = new ClassDoc();
                obj.ID = (int)dr["ID"];
                obj.Kind = (ClassDoc.enumKind)dr["Kind"];
                obj.Data = (DateTime)dr["Data"];
                obj.DocN = (String)dr["DocN"];
                //
                switch (Filter.Event)
                {
                    // Only Receipt copies the supplier, order, invoice and document-date fields.
                    // Posting rows are read with the same joins, but they match no case here and
                    // get only the common fields below.
                    case (ClassRec.enumEvent.Receipt):
                        {
                            // Each optional column is checked with IsNull before its cast, because
                            // a direct cast of DBNull throws. An unmatched LEFT JOIN leaves these
                            // columns NULL.
                            if (!dr.IsNull("Provider"))
                            {
                                obj.Provider.ID = (int)dr["Provider"];
                            }
                            if (!dr.IsNull("Name"))
                            {
                                obj.Provider.Name = (String)dr["Name"];
                            }
                            if (!dr.IsNull("Address"))
                            {
                                obj.Provider.Address = (String)dr["Address"];
                            }
                            if (!dr.IsNull("INN"))
                            {
                                obj.Provider.INN = (String)dr["INN"];
                            }
                            if (!dr.IsNull("KPP"))
                            {
                                obj.Provider.KPP = (String)dr["KPP"];
                            }
                            if (!dr.IsNull("VAT"))
                            {
                                // Convert.ToBoolean accepts a numeric value such as 0 or 1 as well
                                // as a bool, where a direct cast of a boxed number would throw.
                                obj.Provider.VAT = Convert.ToBoolean(dr["VAT"]);
                            }
                            if (!dr.IsNull("OrderID"))
                            {
                                obj.Order.ID = (int)dr["OrderID"];
                            }
                            if (!dr.IsNull("o_num"))
                            {
                                obj.Order.Num = (String)dr["o_num"];
                            }
                            if (!dr.IsNull("o_data"))
                            {
                                obj.Order.Data = (DateTime)dr["o_data"];
                            }
                            if (!dr.IsNull("Invoice"))
                            {
                                obj.Invoice = (String)dr["Invoice"];
                            }
                            if (!dr.IsNull("ComInv"))
                            {
                                obj.ComInv = (String)dr["ComInv"];
                            }
                            if (!dr.IsNull("DocDate"))
                            {
                                obj.DocDate = (DateTime)dr["DocDate"];
                            }
                            break;
                        }
                    case (ClassRec.enumEvent.Issue):
                    case (ClassRec.enumEvent.Restock):
                    case (ClassRec.enumEvent.Moving):
                    case (ClassRec.enumEvent.Request):
                        {
                            // For these events the Name column comes from the Product join,
                            // whereas for Receipt it comes from Providers. Its meaning therefore
                            // depends on the event.
                            if (!dr.IsNull("Product"))
                            {
                                obj.Product.ID = (int)dr["Product"];
                            }
                            if (!dr.IsNull("Name"))
                            {
                                obj.Product.Name = (String)dr["Name"];
                            }
                            if (!dr.IsNull("Description"))
                            {
                                obj.Product.Description = (String)dr["Description"];
                            }
                            break;
                        }
                }
                // The fields from here on are copied for every event, whichever SELECT shape was
                // used.
                if (!dr.IsNull("Note"))
                {
                    obj.Note = (String)dr["Note"];
                }
                // Columns.Contains protects columns that one of the two SELECT shapes does not
                // return, such as bid, b_num and k_name. Reading a column that is not in the table
                // throws, so the check must stay ahead of IsNull.
                if (ds.Tables[0].Columns.Contains("ReleasedID") && !dr.IsNull("ReleasedID"))
                {
                    obj.ReleasedPerson.ID = (int)dr["ReleasedID"];
                }
                if (ds.Tables[0].Columns.Contains("ReceivedID") && !dr.IsNull("ReceivedID"))
                {
                    obj.ReceivedPerson.ID = (int)dr["ReceivedID"];
                }
                if (ds.Tables[0].Columns.Contains("WhomID") && !dr.IsNull("WhomID"))
                {
                    obj.WhomPerson.ID = (int)dr["WhomID"];
                }
                if (ds.Tables[0].Columns.Contains("RequestedID") && !dr.IsNull("RequestedID"))
                {
                    obj.RequestedPerson.ID = (int)dr["RequestedID"];
                }
                if (ds.Tables[0].Columns.Contains("AllowedID") && !dr.IsNull("AllowedID"))
                {
                    obj.AllowedPerson.ID = (int)dr["AllowedID"];
                }
                if (ds.Tables[0].Columns.Contains("bid") && !dr.IsNull("bid"))
                {
                    obj.Batch.ID = (int)dr["bid"];
                }
                if (ds.Tables[0].Columns.Contains("b_num") && !dr.IsNull("b_num"))
                {
                    obj.Batch.Num = (String)dr["b_num"];
                }
                if (ds.Tables[0].Columns.Contains("ProdOrderID") && !dr.IsNull("ProdOrderID"))
                {
                    obj.ProdOrder.ID = (int)dr["ProdOrderID"];
                }
                if (ds.Tables[0].Columns.Contains("k_name") && !dr.IsNull("k_name"))
                {
                    obj.ProdOrder.Name = (String)dr["k_name"];
                }
                // COUNT never yields NULL, so PosQty needs no null check. Convert.ToInt32 narrows
                // the 64-bit count MySQL returns.
                obj.PosQty = Convert.ToInt32(dr["PosQty"]);
                // Amount is NULL for a document without lines, and then obj.Amount keeps its
                // default. Convert.ToSingle turns whatever numeric type SUM returns into a float.
                if (!dr.IsNull("Amount"))
                {
                    obj.Amount = Convert.ToSingle(dr["Amount"]);
                }
                //
                Docs.Add(obj);
            }
            // The logged row count equals the number of documents added to Docs, since every row
            // is added.
            ClassLog.WriteEx($"DocsLoad (Rows = {ds.Tables[0].Rows.Count}) Loaded");
            return true;
        }

        /// <summary>
        /// Refreshes obj in place from the Doc row whose ID equals obj.ID, adding the supplier name
        /// and the order number and date. It returns false if the connection is closed or no row
        /// matches. Fill is not wrapped here, so a query error reaches the caller. Product, person,
        /// note and invoice fields are not touched and keep whatever obj already held.
        /// </summary>
        public override bool DocLoad(ClassDoc obj)
        {
            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }
            MySqlCommand Command = new MySqlCommand(
                "SELECT Doc.*, " +
                "Providers.Name, Orders.Num AS o_num, Orders.Data AS o_data " +
                "FROM Doc " +
                "LEFT JOIN Providers ON (Doc.Provider = Providers.ID) " +
                "LEFT JOIN Orders ON (Doc.OrderID = Orders.ID) " +
                "WHERE Doc.ID = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", obj.ID);
            Adapter.SelectCommand = Command;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            // When no row matches, obj is returned unchanged apart from nothing being read.
            if (ds.Tables[0].Rows.Count == 0)
            {
                return false;
            }
                //
                DataRow dr = ds.Tables[0].Rows[0];
                obj.ID = (int)dr["ID"];
                obj.Kind = (ClassDoc.enumKind)dr["Kind"];
                obj.Data = (DateTime)dr["Data"];
                obj.DocN = (String)dr["DocN"];
            //
            if (!dr.IsNull("Provider"))
            {
                obj.Provider.ID = (int)dr["Provider"];
            }
            if (!dr.IsNull("Name"))
            {
                obj.Provider.Name = (String)dr["Name"];
            }
            if (!dr.IsNull("OrderID"))
            {
                obj.Order.ID = (int)dr["OrderID"];
            }
            if (!dr.IsNull("o_num"))
            {
                obj.Order.Num = (String)dr["o_num"];
            }
            if (!dr.IsNull("o_data"))
            {
                obj.Order.Data = (DateTime)dr["o_data"];
            }
            return true;
        }

        /// <summary>
        /// Removes every document. It starts a transaction in the shared Transaction field, calls
        /// RecsDel with a default filter to delete record lines, then deletes all Doc rows. It
        /// commits on success and rolls back if the DELETE throws.
        /// </summary>
        public override bool DocsDel()
        {
            Transaction = Connection.BeginTransaction();
            //
            ClassFilterRec Filter = new ClassFilterRec();
            //условия удаления всех записей
            if (!RecsDel(Filter))
            {
                return false;
            }
            //
            MySqlCommand Command = new MySqlCommand("DELETE FROM Doc", Connection);
            // The DELETE is bound to the same transaction that the line deletion ran in, so a
            // rollback reaches it too.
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
            return true;
        }

        /// <summary>
        /// Saves a document with its record lines and applies the stock movement each line implies,
        /// all in one transaction. It opens the connection if needed. On the first failing insert
        /// or stock step it rolls back and returns false.
        /// </summary>
        public override bool DocAddFull(ClassDoc Doc, BindingList<ClassRec> Recs)
        {
            if (!IsDBOpen() && !Open())
            {
                ClassLog.WriteEx("DocAddFull DB not open");
                return false;
            }
            Transaction = Connection.BeginTransaction();
            // A nonzero ID means the document already exists. In that case only the lines and
            // their stock changes are added to it.
            if (Doc.ID == 0)
            {
                //Документ
                Doc.ID = DocAdd(Doc);
                if (Doc.ID == 0)
                {
                    ClassLog.WriteEx("DocAddFull DocAdd Transaction Rollback");
                    Transaction.Rollback();
                    return false;
                }
            }
            // Qty is reassigned before each use, so no value carries over from one line to the
            // next.
            decimal Qty = 0;
            for (int i = 0; i < Recs.Count; i++)
            {
                // For incoming kinds, the store is copied before RecAdd so the saved line records
                // the same store that stock is added to below.
                if (Doc.Kind == ClassDoc.enumKind.Input || Doc.Kind == ClassDoc.enumKind.Restock || Doc.Kind == ClassDoc.enumKind.Posting)
                {
                    if (Recs[i].Comp.Store.ID == 0 && Doc.Store.ID != 0)
                        Recs[i].Comp.Store.ID = Doc.Store.ID; //ставим склад в Rec из Doc
                }
                // RecAdd returns 0 on failure. Everything inserted so far, including a new
                // document, is then rolled back.
                if (RecAdd(Doc.ID, Recs[i], true) == 0)
                {
                    ClassLog.WriteEx("DocAddFull RecAdd Transaction Rollback");
                    Transaction.Rollback();
                    return false;
                }
                bool Res = true;
                switch (Doc.Kind)
                {
                    case (ClassDoc.enumKind.Input):
                    case (ClassDoc.enumKind.Restock):
                    case (ClassDoc.enumKind.Posting):
                        int StockID = 0;
                        // Because empty line stores were already filled from the document, the
                        // else branch is reached only when both store IDs are 0, which gives
                        // StockID 0.
                        if (Recs[i].Comp.Store.ID != 0)
                        {
                            StockID = Recs[i].Comp.Store.ID; //если контрагент имеет склад, то добавляем туда
                        }
                        else
                        {
                            //если контрагент не имеет склада,
                            // добавляем за выбранного склада в Doc
                            StockID = Doc.Store.ID;    
                        }
                        // ProductKind 0 goes through StockAdd, using the quantity from GetUnitQty
                        // and the line price. Any other kind goes through GoodAdd with Num cast to
                        // int, which truncates a fractional value such as 2.7 to 2.
                        if (Recs[i].ProductKind == 0)
                        {
                            Qty = Recs[i].GetUnitQty();
                            Res = StockAdd(StockID, Recs[i].Comp.ID, Qty, Recs[i].Price);
                        }
                        else
                        {
                            Res = GoodAdd(StockID, Recs[i].Item.ID, (int)Recs[i].Num);
                        }
                        break;
                    case (ClassDoc.enumKind.Output):
                        // Output removes quantity from the component's stock row, identified by
                        // Comp.StockID rather than by a store ID.
                        if (Recs[i].ProductKind == 0)
                        {
                            Qty = Recs[i].Num;
                            // When the line's unit differs from the component's unit, Num is
                            // multiplied by Unit.Koef. For example, 3 of a unit with Koef 12
                            // removes 36.
                            if (Recs[i].Unit.ID != Recs[i].Comp.Unit.ID)
                            {
                                Qty *= Recs[i].Unit.Koef;
                            }
                            Res = StockSub(Recs[i].Comp.StockID, Qty);
                        }
                        else
                        {
                            // Item must be a ClassProductEx. Otherwise the as cast gives null and
                            // reading QtyStock throws.
                            ClassProductEx Good = (Recs[i].Item as ClassProductEx);
                            // Taking fewer items than QtyStock reduces the goods record. Taking as
                            // many or more deletes it. With QtyStock 5, Num 3 calls GoodSubQty
                            // with 3, while Num 5 or 7 calls GoodDelete.
                            if (Recs[i].Num < Good.QtyStock)
                            {
                                Res = GoodSubQty(Good.GoodID, (int)Recs[i].Num);
                            }
                            else
                            {
                                Res = GoodDelete(Good.GoodID);
                            }
                        }
                        break;
                    case (ClassDoc.enumKind.Moving):
                        if (Recs[i].ProductKind == 0)
                        {
                            Qty = Recs[i].Num;
                            if (Recs[i].Unit.ID != Recs[i].Comp.Unit.ID)
                            {
                                Qty *= Recs[i].Unit.Koef;
                            }
                            // Moving subtracts the converted Qty from the source stock row, then
                            // adds the same Qty to Doc.Store.ID at the line price. The && skips
                            // the add when the subtraction failed.
                            Res = StockSub(Recs[i].Comp.StockID, Qty);
                            Res = Res && StockAdd(Doc.Store.ID, Recs[i].Comp.ID, Qty, Recs[i].Price);
                        }
                        else
                        {
                            // Goods are moved the same way: reduce or delete the source record
                            // using the rule above, then add Num items at the document's store.
                            ClassProductEx Good = (Recs[i].Item as ClassProductEx);
                            if (Recs[i].Num < Good.QtyStock)
                            {
                                Res = GoodSubQty(Good.GoodID, (int)Recs[i].Num);
                            }
                            else
                            {
                                Res = GoodDelete(Good.GoodID);
                            }
                            Res = Res && GoodAdd(Doc.Store.ID, Recs[i].Item.ID, (int)Recs[i].Num);
                        }
                        break;
                }
                // Any failed stock step rolls back the document and every line and stock change
                // made so far in this call.
                if (!Res)
                {
                    ClassLog.WriteEx("DocAddFull Stock Transaction Rollback");
                    Transaction.Rollback();
                    return false;
                }
            }
            // Commit is reached only after every line has been stored and applied. An empty Recs
            // list commits just the document insert.
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Inserts one Doc row using the current Transaction field and returns its new ID. It
        /// returns 0 when the insert throws or no identity comes back.
        /// </summary>
        public override int DocAdd(ClassDoc Doc)
        {
            MySqlCommand Command = new MySqlCommand(
                "INSERT INTO Doc (" +
                "Kind, Data, DocN, Provider, Product, Note, " +
                "Batch, OrderID, ReleasedID, ReceivedID, ProdOrderID, " +
                "Invoice, ComInv, DocDate, WhomID, RequestedID, AllowedID" +
                ") VALUES (" +
                "@Kind, @Data, @DocN, @Provider, @Product, @Note, " +
                "@Batch, @OrderID, @ReleasedID, @ReceivedID, @ProdOrderID, " +
                "@Invoice, @ComInv, @DocDate, @WhomID, @RequestedID, @AllowedID" +
                ")", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Kind", Doc.Kind);
            Command.Parameters.AddWithValue("@Data", Doc.Data);
            Command.Parameters.AddWithValue("@DocN", Doc.DocN);
            // An ID of 0 is written as NULL rather than 0, so the LEFT JOINs in DocsLoad and
            // DocLoad find no matching row. The same rule applies to every optional reference
            // below.
            if (Doc.Provider.ID != 0)
            {
                Command.Parameters.AddWithValue("@Provider", Doc.Provider.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("@Provider", DBNull.Value);
            }
            if (Doc.Product.ID != 0)
            {
                Command.Parameters.AddWithValue("@Product", Doc.Product.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("@Product", DBNull.Value);
            }
            //
            Command.Parameters.AddWithValue("@Note", Doc.Note);
            if (Doc.Batch.ID != 0)
            {
                Command.Parameters.AddWithValue("@Batch", Doc.Batch.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("@Batch", DBNull.Value);
            }
            //
            if (Doc.Order.ID != 0)
            {
                Command.Parameters.AddWithValue("@OrderID", Doc.Order.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("@OrderID", DBNull.Value);
            }
            if (Doc.ReleasedPerson.ID != 0)
            {
                Command.Parameters.AddWithValue("@ReleasedID", Doc.ReleasedPerson.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("@ReleasedID", DBNull.Value);
            }
            if (Doc.ReceivedPerson.ID != 0)
            {
                Command.Parameters.AddWithValue("@ReceivedID", Doc.ReceivedPerson.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("@ReceivedID", DBNull.Value);
            }
            if (Doc.ProdOrder.ID != 0)
            {
                Command.Parameters.AddWithValue("@ProdOrderID", Doc.ProdOrder.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("@ProdOrderID", DBNull.Value);
            }
            //
            Command.Parameters.AddWithValue("@Invoice", Doc.Invoice);
            Command.Parameters.AddWithValue("@ComInv", Doc.ComInv);
            // DocDate is nullable. When set, only its date part is stored, so any time of day is
            // dropped.
            if (Doc.DocDate != null)
            {
                Command.Parameters.AddWithValue("@DocDate", ((DateTime)Doc.DocDate).Date);
            }
            else
            {
                Command.Parameters.AddWithValue("@DocDate", DBNull.Value);
            }
            //
            if (Doc.WhomPerson.ID != 0)
            {
                Command.Parameters.AddWithValue("@WhomID", Doc.WhomPerson.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("@WhomID", DBNull.Value);
            }
            if (Doc.RequestedPerson.ID != 0)
            {
                Command.Parameters.AddWithValue("@RequestedID", Doc.RequestedPerson.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("@RequestedID", DBNull.Value);
            }
            if (Doc.AllowedPerson.ID != 0)
            {
                Command.Parameters.AddWithValue("@AllowedID", Doc.AllowedPerson.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("@AllowedID", DBNull.Value);
            }
            //
            try
            {
                Command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.WriteEx($"DocAdd Exception {ex.Message}");
                return 0;
            }
            //
            Command.CommandText = "SELECT @@IDENTITY";
            // SELECT @@IDENTITY on the same connection returns the last auto-increment value
            // generated there, which is the row just inserted. The Transaction binding carries
            // over to this reused command.
            Object rc = Command.ExecuteScalar();
            // A DBNull result is treated as failure and returns 0, which DocAddFull uses as its
            // rollback signal.
            if (rc == DBNull.Value)
            {
                return 0;
            }
            return Convert.ToInt32(rc);
        }

        /// <summary>
        /// Updates the Doc row with Doc.ID using the current Transaction field. Kind is never
        /// changed. Input also updates Provider and OrderID, and Issue and Restock also update
        /// Product. For other kinds those columns keep their stored values. Any exception returns
        /// false without logging.
        /// </summary>
        public override bool DocEdit(ClassDoc Doc)
        {
            String sql = "UPDATE Doc SET Data = @Data, DocN = @DocN,";
            switch (Doc.Kind)
            {
                case (ClassDoc.enumKind.Input):
                    sql += " Provider = @Provider, OrderID = @OrderID,";
                    break;
                case (ClassDoc.enumKind.Issue):
                case (ClassDoc.enumKind.Restock):
                    sql += " Product = @Product,";
                    break;
            }
            sql += " Note = @Note, Batch = @Batch, ReleasedID = @ReleasedID, ReceivedID = @ReceivedID," +
                " ProdOrderID = @ProdOrderID, Invoice = @Invoice, ComInv = @ComInv, DocDate = @DocDate," +
                " WhomID = @WhomID, RequestedID = @RequestedID, AllowedID = @AllowedID WHERE ID = @ID";
            MySqlCommand Command = new MySqlCommand(sql, Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@Data", Doc.Data);
            Command.Parameters.AddWithValue("@DocN", Doc.DocN);
            // This switch mirrors the one that built the SET list, so exactly the placeholders
            // added to the SQL get values.
            switch (Doc.Kind)
            {
                case (ClassDoc.enumKind.Input):
                    if (Doc.Provider.ID != 0)
                    {
                        Command.Parameters.AddWithValue("@Provider", Doc.Provider.ID);
                    }
                    else
                    {
                        Command.Parameters.AddWithValue("@Provider", DBNull.Value);
                    }
                    if (Doc.Order.ID != 0)
                    {
                        Command.Parameters.AddWithValue("@OrderID", Doc.Order.ID);
                    }
                    else
                    {
                        Command.Parameters.AddWithValue("@OrderID", DBNull.Value);
                    }
                    break;
                case (ClassDoc.enumKind.Issue):
                case (ClassDoc.enumKind.Restock):
                    if (Doc.Product.ID != 0)
                    {
                        Command.Parameters.AddWithValue("@Product", Doc.Product.ID);
                    }
                    else
                    {
                        Command.Parameters.AddWithValue("@Product", DBNull.Value);
                    }
                    break;
                default:
                    break;
            }
            //
            Command.Parameters.AddWithValue("@Note", Doc.Note);
            // Zero IDs become NULL, following the same rule as DocAdd.
            if (Doc.Batch.ID != 0)
            {
                Command.Parameters.AddWithValue("@Batch", Doc.Batch.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("@Batch", DBNull.Value);
            }
            if (Doc.ReleasedPerson.ID != 0)
            {
                Command.Parameters.AddWithValue("@ReleasedID", Doc.ReleasedPerson.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("@ReleasedID", DBNull.Value);
            }
            if (Doc.ReceivedPerson.ID != 0)
            {
                Command.Parameters.AddWithValue("@ReceivedID", Doc.ReceivedPerson.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("@ReceivedID", DBNull.Value);
            }
            if (Doc.ProdOrder.ID != 0)
            {
                Command.Parameters.AddWithValue("@ProdOrderID", Doc.ProdOrder.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("@ProdOrderID", DBNull.Value);
            }
            Command.Parameters.AddWithValue("@Invoice", Doc.Invoice);
            Command.Parameters.AddWithValue("@ComInv", Doc.ComInv);
            // As in DocAdd, only the date part of a set DocDate is written.
            if (Doc.DocDate != null)
            {
                Command.Parameters.AddWithValue("@DocDate", ((DateTime)Doc.DocDate).Date);
            }
            else
            {
                Command.Parameters.AddWithValue("@DocDate", DBNull.Value);
            }
            //
            if (Doc.WhomPerson.ID != 0)
            {
                Command.Parameters.AddWithValue("@WhomID", Doc.WhomPerson.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("@WhomID", DBNull.Value);
            }
            if (Doc.RequestedPerson.ID != 0)
            {
                Command.Parameters.AddWithValue("@RequestedID", Doc.RequestedPerson.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("@RequestedID", DBNull.Value);
            }
            if (Doc.AllowedPerson.ID != 0)
            {
                Command.Parameters.AddWithValue("@AllowedID", Doc.AllowedPerson.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("@AllowedID", DBNull.Value);
            }
            //
            Command.Parameters.AddWithValue("@ID", Doc.ID);
            try
            {
                // An UPDATE that matches no row does not throw, so an unknown ID still returns
                // true.
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes one document inside a new transaction held in the Transaction field. It removes
        /// its order links, then its record lines through RecsDel, then the Doc row itself. It
        /// commits only after all of these steps.
        /// </summary>
        public override bool DocDel(int DocID)
        {
            Transaction = Connection.BeginTransaction();
            //Удаление связей документа с заказами
            LinkDocOrderDelByDoc(DocID);
            //
            ClassFilterRec Filter = new ClassFilterRec();
            // Setting DocID limits RecsDel to this document's lines, unlike the default filter
            // DocsDel uses.
            Filter.DocID = DocID;
            //условия удаления
            if (!RecsDel(Filter))
            {
                return false;
            }
            //
            MySqlCommand Command = new MySqlCommand("DELETE FROM Doc WHERE ID = @ID", Connection);
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("@ID", DocID);
            try
            {
                // The row is deleted only after its lines, so no Rec rows are left pointing at a
                // missing document when this succeeds.
                Command.ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Returns the ID of a document linked to OrderID that has a line for CompID, or 0 when
        /// none exists. The implicit join gives one row per matching line. With no ORDER BY, when
        /// several documents match, the first row returned is used.
        /// </summary>
        public override int DocFind(int OrderID, int CompID)
        {
            MySqlCommand Command = new MySqlCommand("SELECT Doc.* FROM Doc, Rec" +
                " WHERE Doc.OrderID = @OrderID AND Rec.Comp = @CompID AND Rec.Doc = Doc.ID", Connection);
            Command.Parameters.AddWithValue("@OrderID", OrderID);
            Command.Parameters.AddWithValue("@CompID", CompID);
            Adapter.SelectCommand = Command;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            if (ds.Tables[0].Rows.Count == 0)
            {
                return 0;
            }
            return (int)ds.Tables[0].Rows[0]["ID"];
        }

        /// <summary>
        /// Finds a document by kind, date and number. DATE(Data) drops the stored time and
        /// Data.Date drops the argument's time, so a document saved at 14:00 is found with any time
        /// on that day. It returns 0 when none matches and the first row when several do.
        /// </summary>
        public override int DocFind(ClassDoc.enumKind Kind, DateTime Data, String DocN)
        {
            MySqlCommand Command = new MySqlCommand("SELECT * FROM Doc" +
                " WHERE Kind = @Kind AND DATE(Data) = @Data AND DocN = @DocN", Connection);
            Command.Parameters.AddWithValue("@Kind", (int)Kind);
            Command.Parameters.AddWithValue("@Data", Data.Date);
            Command.Parameters.AddWithValue("@DocN", DocN);
            Adapter.SelectCommand = Command;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);
            if (ds.Tables[0].Rows.Count == 0)
            {
                return 0;
            }
            return (int)ds.Tables[0].Rows[0]["ID"];
        }

        /// <summary>
        /// Counts Rec lines, optionally only those whose document has the given Kind. A Kind of 0
        /// or below counts every line, including lines whose Doc row is missing, because the LEFT
        /// JOIN keeps them. With the filter, such lines have a NULL Kind and are left out.
        /// </summary>
        public override int RecsCount(int Kind)
        {
            String sql = "SELECT COUNT(Rec.ID) FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID)";
            if (Kind > 0)
            {
                sql += " WHERE Kind = @Kind";
            }
            MySqlCommand Command = new MySqlCommand(sql, Connection);
            if (Kind > 0)
            {
                Command.Parameters.AddWithValue("@Kind", Kind);
            }
            // COUNT always returns one row. Convert.ToInt32 narrows the 64-bit result, and the
            // DBNull check maps an empty result to 0.
            Object rc = Command.ExecuteScalar();
            if (rc == DBNull.Value)
            {
                return 0;
            }
            return Convert.ToInt32(rc);
        }
    }
}

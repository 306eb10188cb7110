/*
 * Runs SQL Server commands for the user log, documents and their lines. All of them share one
 * Connection. Writes that belong to a larger operation take the shared Transaction field.
 * DocAddFull, DocDel and DocsDel begin that transaction themselves, then call DocAdd, RecAdd,
 * RecsDel and the stock and goods helpers, which join it; the outer method commits or rolls back.
 * Reads set the shared Adapter's SelectCommand and fill a fresh DataSet. After an insert, the new
 * row's key is read by running SELECT @@IDENTITY on the same command. Most writes report failure
 * by returning 0 or false; several reads let exceptions propagate.
 */
using System.Data.SqlClient;
using System.Data;
using System.ComponentModel;
using System;

namespace Comp
{
	public partial class ClassDB_SQL : ClassDB
	{
		#region ACTIONS
		/// <summary>
		/// Writes one audit row and returns its new ID. It returns 0 when logging is switched off
		/// in FormMain.Conf, when the insert fails, or when no identity comes back.
		/// </summary>
		public override int UserLogAdd(ClassUserLog.eAction Action, int CompID = 0, string Note = "", int UserID = 0,
			DateTime? DT = null)
		{
			if (!FormMain.Conf.UserLog)
				return 0;

			// A UserID of 0 means the current user. If nobody is logged in, 0 is stored as given.
			if (UserID == 0 && FormMain.DBase.Users.ActiveUser != null)
				UserID = FormMain.DBase.Users.ActiveUser.ID;
			// DT is nullable so that "now" can be taken at call time; a DateTime cannot be a
			// constant default.
			if (DT == null)
				DT = DateTime.Now;

			// Keeps only the first 100 characters. For example, a 130-character note is cut to
			// characters 0 to 99.
			if (Note.Length > 100)
				Note = Note.Remove(100);

			SqlCommand command = new SqlCommand("INSERT INTO [UserLog] ([DT], [UserID], [Action], [CompID], [Note]) VALUES " +
				"(@DT, @UserID, @Action, @CompID, @Note)", Connection);

			// The time is sent as text in yyyy-MM-dd HH:mm:ss form. Fractions of a second are
			// dropped, and the server converts the string to the column's type.
			command.Parameters.AddWithValue("@DT", DT.Value.ToString("yyyy-MM-dd HH:mm:ss"));
			command.Parameters.AddWithValue("@UserID", UserID);
			command.Parameters.AddWithValue("@Action", (int)Action);

			// A CompID of 0 is stored as NULL, so the log row refers to no component.
			if (CompID != 0)
				command.Parameters.AddWithValue("@CompID", CompID);
			else
				command.Parameters.AddWithValue("@CompID", DBNull.Value);

			command.Parameters.AddWithValue("@Note", Note);

			// An insert failure is swallowed and reported as 0, the same value as "logging
			// disabled".
			try
			{
				command.ExecuteNonQuery();
			}
			catch { return 0; }

			// The same command is reused, and its parameters stay attached but are unused.
			// @@IDENTITY gives the last identity generated on this connection, here the UserLog
			// row just inserted. This call is outside the try block, so its errors propagate.
			command.CommandText = "SELECT @@IDENTITY";

			object result = command.ExecuteScalar();          //  Received new id of log
			if (result == DBNull.Value)
				return 0;

			return System.Convert.ToInt32(result);
		}

		/// <summary>
		/// Clears the component reference in every log row that points at CompID, keeping the rows
		/// themselves. It joins whatever shared Transaction is current and returns false on any
		/// failure.
		/// </summary>
		public override bool UserLogModify(int CompID)
		{
			SqlCommand command = new SqlCommand("UPDATE [UserLog] SET [CompID] = NULL WHERE [CompID] = @CompID", Connection);
			command.Transaction = Transaction;
			command.Parameters.AddWithValue("@CompID", CompID);

			try
			{
				command.ExecuteNonQuery();
			}
			catch { return false; }

			return true;
		}

		/// <summary>
		/// Removes every UserLog row; returns false if the delete throws.
		/// </summary>
		public override bool UserLogDelAll()
		{
			SqlCommand command = new SqlCommand("DELETE FROM [UserLog]", Connection);

			try
			{
				command.ExecuteNonQuery();
			}
			catch { return false; }

			return true;
		}
		#endregion

		#region DOCS
		/// <summary>
		/// Counts documents of one kind. COUNT(DocN) skips rows whose DocN is NULL.
		/// </summary>
		public override int DocsCount(ClassDoc.enumKind Kind)
		{
			SqlCommand command = new SqlCommand("SELECT COUNT(DocN) FROM Doc WHERE Kind = @Kind", Connection);
			command.Parameters.AddWithValue("@Kind", (int)Kind);

			object result = command.ExecuteScalar();
			if (result == DBNull.Value)
				return 0;

			return Convert.ToInt32(result);
		}

		/// <summary>
		/// Proposes the next number by taking the DocN of the most recently inserted document of
		/// this kind (highest ID), parsing it and adding one. A last DocN of "41" gives 42. A
		/// non-numeric value fails the parse and gives 1, and so does a table with no documents of
		/// that kind: ExecuteScalar yields null, TryParse fails and Number stays 0.
		/// </summary>
		public override int DocsGetAutoNo(ClassDoc.enumKind Kind)
		{
			int Number = 0;
			SqlCommand command = new SqlCommand("SELECT TOP 1 [DocN] FROM [Doc] WHERE [Kind] = @Kind ORDER BY [ID] DESC", Connection);
			command.Parameters.AddWithValue("@Kind", (int)Kind);

			object result = command.ExecuteScalar();
			if (result != DBNull.Value)
				int.TryParse((string)result, out Number);

			Number++;

			return Number;
		}

		/// <summary>
		/// Refills Docs with the documents matching Filter, newest first. The joined columns depend
		/// on Filter.Event. Receipt and Posting add provider and order data; Issue, Restock, Moving
		/// and Request add product, batch and kit data. Both shapes add PosQty (line count) and
		/// Amount (sum of Num × Price). Docs is cleared before anything else, so on a false return
		/// the caller sees an empty list.
		/// </summary>
		public override bool DocsLoad(ClassFilterRec Filter, BindingList<ClassDoc> Docs)
		{
			ClassLog.WriteEx("DocsLoad Loading");

			string QueryWhere = "";

			Docs.Clear();

			if (Connection.State != ConnectionState.Open)
				return false;

			switch (Filter.Event)
			{
				case ClassRec.enumEvent.Receipt:
				case ClassRec.enumEvent.Posting:
					QueryWhere = "SELECT Doc.*, Providers.Name, Providers.Address, Providers.INN, Providers.KPP, Providers.VAT, " +
						"Orders.Num AS o_num, Orders.Data AS o_data, " +
						"(SELECT COUNT(ID) FROM Rec WHERE Doc.ID = Rec.Doc) AS PosQty, " +
						"(SELECT SUM(Num * Price) FROM Rec WHERE Doc.ID = Rec.Doc) AS Amount " +
						"FROM Doc " +
						"LEFT JOIN Providers ON (Doc.Provider = Providers.ID) " +
						"LEFT JOIN Orders ON (Doc.OrderID = Orders.ID)"; break;
				case ClassRec.enumEvent.Issue:
				case ClassRec.enumEvent.Restock:
                case ClassRec.enumEvent.Moving:
                case ClassRec.enumEvent.Request:
					QueryWhere = "SELECT Doc.*, Product.Name, Product.Description, " +
						"Batch.ID AS bid, Batch.Num AS b_num, Kit.Name AS k_name, " +
						"(SELECT COUNT(ID) FROM Rec WHERE Doc.ID = Rec.Doc) AS PosQty, " +
						"(SELECT SUM(Num * Price) FROM Rec WHERE Doc.ID = Rec.Doc) AS Amount " +
						"FROM Doc " +
						"LEFT JOIN Product ON (Doc.Product = Product.ID) " +
						"LEFT JOIN Batch ON (Doc.Batch = Batch.ID) " +
						"LEFT JOIN Kit ON (Doc.ProdOrderID = Kit.ID)"; break;
			}

			// Filter.Event is bound as @Kind at the parameter step, so event values and
			// document-kind values must use the same numbering.
			QueryWhere += " WHERE Doc.Kind = @Kind";

			// The end bound is exclusive and set to midnight after DTEnd. DTBegin on the 3rd at
			// 15:00 and DTEnd on the 5th at 09:00 give the range [3rd 00:00, 6th 00:00), so whole
			// days count on both ends.
			if (Filter.IsPeriod)
				QueryWhere += " AND (Doc.Data >= @Begin AND Doc.Data < @End)";
			if (Filter.Provider.ID > 0)
				QueryWhere += " AND Doc.Provider = @Provider";
			// OrderID matches Doc.OrderID for receipts and Doc.ProdOrderID for issues. For any
			// other event no condition is added, and the @OrderID parameter bound below goes
			// unused by the SQL.
			if (Filter.OrderID > 0)
				switch (Filter.Event)
				{
					case ClassRec.enumEvent.Receipt:
						QueryWhere += " AND Doc.OrderID = @OrderID";
						break;
					case ClassRec.enumEvent.Issue:
						QueryWhere += " AND Doc.ProdOrderID = @OrderID";
						break;
				}

			QueryWhere += " ORDER BY Doc.Data DESC, Doc.DocN DESC";

			SqlCommand command = new SqlCommand(QueryWhere, Connection);

			command.Parameters.AddWithValue("@Kind", Filter.Event);

			if (Filter.IsPeriod)
			{
				command.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
				command.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
			}
			if (Filter.Provider.ID > 0)
				command.Parameters.AddWithValue("@Provider", Filter.Provider.ID);
			if (Filter.OrderID > 0)
				command.Parameters.AddWithValue("@OrderID", Filter.OrderID);

			// The shared Adapter's SelectCommand is replaced on every call, so this must not
			// overlap another fill.
			Adapter.SelectCommand = command;

			DataSet loadDataSet = new DataSet();

			try
			{
				Adapter.Fill(loadDataSet);
			}
			catch (Exception e)
			{
				ClassLog.WriteEx(e.Message);
				return false;
			}

			// ID, Kind, Data and DocN are cast without null checks, so these columns must be
			// filled for every row.
			foreach (DataRow Row in loadDataSet.Tables[0].Rows)
			{
				ClassDoc Doc = new ClassDoc();

				Doc.ID = (int)Row["ID"];
				Doc.Kind = (ClassDoc.enumKind)Row["Kind"];
				Doc.Data = (DateTime)Row["Data"];
				Doc.DocN = (string)Row["DocN"];

				// Only Receipt copies the provider, order, invoice and document-date fields.
				// Posting rows get just the common fields below.
				switch (Filter.Event)
				{
					case ClassRec.enumEvent.Receipt:
						if (!Row.IsNull("Provider"))
							Doc.Provider.ID = (int)Row["Provider"];
						if (!Row.IsNull("Name"))
							Doc.Provider.Name = (string)Row["Name"];
						if (!Row.IsNull("Address"))
							Doc.Provider.Address = (string)Row["Address"];
						if (!Row.IsNull("INN"))
							Doc.Provider.INN = (string)Row["INN"];
						if (!Row.IsNull("KPP"))
							Doc.Provider.KPP = (string)Row["KPP"];
						if (!Row.IsNull("VAT"))
							Doc.Provider.VAT = (bool)Row["VAT"];
						if (!Row.IsNull("OrderID"))
							Doc.Order.ID = (int)Row["OrderID"];
						if (!Row.IsNull("o_num"))
							Doc.Order.Num = (string)Row["o_num"];
						if (!Row.IsNull("o_data"))
							Doc.Order.Data = (DateTime)Row["o_data"];
						if (!Row.IsNull("Invoice"))
							Doc.Invoice = (string)Row["Invoice"];
						if (!Row.IsNull("ComInv"))
							Doc.ComInv = (string)Row["ComInv"];
						if (!Row.IsNull("DocDate"))
							Doc.DocDate = (DateTime)Row["DocDate"];
						break;

					case ClassRec.enumEvent.Issue:
					case ClassRec.enumEvent.Restock:
                    case ClassRec.enumEvent.Moving:
                    case ClassRec.enumEvent.Request:
						if (!Row.IsNull("Product"))
							Doc.Product.ID = (int)Row["Product"];
						if (!Row.IsNull("Name"))
							Doc.Product.Name = (string)Row["Name"];
						if (!Row.IsNull("Description"))
							Doc.Product.Description = (string)Row["Description"];
						break;
				}

				if (!Row.IsNull("Note"))
					Doc.Note = (string)Row["Note"];
				// The Columns.Contains guards let one mapping serve both query shapes; bid, b_num
				// and k_name exist only in the product-side query.
				if (loadDataSet.Tables[0].Columns.Contains("ReleasedID") && !Row.IsNull("ReleasedID"))
					Doc.ReleasedPerson.ID = (int)Row["ReleasedID"];
				if (loadDataSet.Tables[0].Columns.Contains("ReceivedID") && !Row.IsNull("ReceivedID"))
					Doc.ReceivedPerson.ID = (int)Row["ReceivedID"];
				if (loadDataSet.Tables[0].Columns.Contains("WhomID") && !Row.IsNull("WhomID"))
					Doc.WhomPerson.ID = (int)Row["WhomID"];
				if (loadDataSet.Tables[0].Columns.Contains("RequestedID") && !Row.IsNull("RequestedID"))
					Doc.RequestedPerson.ID = (int)Row["RequestedID"];
				if (loadDataSet.Tables[0].Columns.Contains("AllowedID") && !Row.IsNull("AllowedID"))
					Doc.AllowedPerson.ID = (int)Row["AllowedID"];

				if (loadDataSet.Tables[0].Columns.Contains("bid") && !Row.IsNull("bid"))
					Doc.Batch.ID = (int)Row["bid"];
				if (loadDataSet.Tables[0].Columns.Contains("b_num") && !Row.IsNull("b_num"))
					Doc.Batch.Num = (string)Row["b_num"];
				if (loadDataSet.Tables[0].Columns.Contains("ProdOrderID") && !Row.IsNull("ProdOrderID"))
					Doc.ProdOrder.ID = (int)Row["ProdOrderID"];
				if (loadDataSet.Tables[0].Columns.Contains("k_name") && !Row.IsNull("k_name"))
					Doc.ProdOrder.Name = (string)Row["k_name"];

				// PosQty comes from COUNT and is never NULL. Amount is NULL when a document has no
				// lines, and Doc.Amount then keeps its default. Convert.ToSingle narrows the sum
				// to float.
				Doc.PosQty = (int)Row["PosQty"];
				if (!Row.IsNull("Amount"))
					Doc.Amount = Convert.ToSingle(Row["Amount"]);

				Docs.Add(Doc);
			}

			ClassLog.WriteEx("DocsLoad (Rows = " + loadDataSet.Tables[0].Rows.Count.ToString() + ") Loaded");
			return true;
		}

		/// <summary>
		/// Reloads one document by obj.ID into the same object. It fills the common fields, the
		/// provider ID and name, and the order fields; fields missing from the row are left as they
		/// were. It returns false when the connection is closed or no row matches. Fill is not
		/// wrapped, so SQL errors propagate.
		/// </summary>
		public override bool DocLoad(ClassDoc obj)
		{
			if (Connection.State != ConnectionState.Open)
				return false;

			SqlCommand command = new SqlCommand("SELECT Doc.*, Providers.Name, Orders.Num AS o_num, Orders.Data AS o_data " +
				"FROM Doc " +
				"LEFT JOIN Providers ON (Doc.Provider = Providers.ID) " +
				"LEFT JOIN Orders ON (Doc.OrderID = Orders.ID) WHERE Doc.ID = @ID", Connection);
			command.Parameters.AddWithValue("@ID", obj.ID);

			Adapter.SelectCommand = command;

			DataSet loadDataSet = new DataSet();

			Adapter.Fill(loadDataSet);

			if (loadDataSet.Tables[0].Rows.Count == 0)
				return false;

			DataRow Row = loadDataSet.Tables[0].Rows[0];

			obj.ID = (int)Row["ID"];
			obj.Kind = (ClassDoc.enumKind)Row["Kind"];
			obj.Data = (DateTime)Row["Data"];
			obj.DocN = (string)Row["DocN"];
			if (!Row.IsNull("Provider"))
				obj.Provider.ID = (int)Row["Provider"];
			if (!Row.IsNull("Name"))
				obj.Provider.Name = (string)Row["Name"];
			if (!Row.IsNull("OrderID"))
				obj.Order.ID = (int)Row["OrderID"];
			if (!Row.IsNull("o_num"))
				obj.Order.Num = (string)Row["o_num"];
			if (!Row.IsNull("o_data"))
				obj.Order.Data = (DateTime)Row["o_data"];

			return true;
		}

		/// <summary>
		/// Deletes all lines and then all documents in one transaction, so no Rec row is left
		/// pointing at a deleted Doc. A failure on the document delete rolls back and returns
		/// false.
		/// </summary>
		public override bool DocsDel()
		{
			Transaction = Connection.BeginTransaction();

			ClassFilterRec Filter = new ClassFilterRec();
			// An empty filter is passed, so RecsDel covers all lines. If it fails, RecsDel has
			// already rolled back the transaction.
			if (!RecsDel(Filter))
				return false;

			SqlCommand command = new SqlCommand("DELETE FROM Doc", Connection);
			command.Transaction = Transaction;
			try
			{
				command.ExecuteNonQuery();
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
		/// Saves a document with its lines and applies their stock effects in one transaction. If
		/// any step fails, the method rolls back and returns false, so either everything is stored
		/// or nothing is. A document with ID 0 is inserted first, and the new ID is written back
		/// into Doc.
		/// </summary>
		public override bool DocAddFull(ClassDoc Doc, BindingList<ClassRec> Recs)
		{
			ClassLog.WriteEx("DocAddFull Loading");

			// The connection is opened on demand before the transaction begins, because
			// BeginTransaction needs an open connection.
			if (!IsDBOpen())
				if (!Open())
					return false;

			Transaction = Connection.BeginTransaction();

			if (Doc.ID == 0)
			{
				Doc.ID = DocAdd(Doc);

				if (Doc.ID == 0)
				{
					Transaction.Rollback();
					return false;
				}
			}

			decimal QtyStockin = 0;

			for (int i = 0; i < Recs.Count; i++)
            {
				// For incoming kinds, a line with no store inherits the document's store before
				// RecAdd, so the saved line records it.
				if (Doc.Kind == ClassDoc.enumKind.Input || Doc.Kind == ClassDoc.enumKind.Restock || Doc.Kind == ClassDoc.enumKind.Posting)
				{
					if (Recs[i].Comp.Store.ID == 0 && Doc.Store.ID != 0)
						Recs[i].Comp.Store.ID = Doc.Store.ID;
				}

				if (RecAdd(Doc.ID, Recs[i], true) == 0)
                {
					Transaction.Rollback();
					return false;
                }

				bool Result = true;

				switch (Doc.Kind)
				{
					case ClassDoc.enumKind.Input:
					case ClassDoc.enumKind.Restock:
					case ClassDoc.enumKind.Posting:
						// After the inheritance step above this fallback only matters when both
						// IDs are 0, in which case StoreID stays 0.
						int StoreID = 0;

						if (Recs[i].Comp.Store.ID != 0)
							StoreID = Recs[i].Comp.Store.ID;
						else
							StoreID = Doc.Store.ID;

						// ProductKind 0 marks a component. Its quantity goes through GetUnitQty
						// and is added to stock with the line price. Anything else is added as
						// goods, with Num truncated to int.
						if (Recs[i].ProductKind == 0)
						{
							QtyStockin = Recs[i].GetUnitQty();
							Result = StockAdd(StoreID, Recs[i].Comp.ID, QtyStockin, Recs[i].Price);
						}
						else
							Result = GoodAdd(StoreID, Recs[i].Item.ID, (int)Recs[i].Num);
						break;

					// Stock is reduced in the component's base unit. A line of 3 in a unit with
					// Koef 10 that differs from the component's unit subtracts 30 from
					// Comp.StockID.
					case ClassDoc.enumKind.Output:
						if (Recs[i].ProductKind == 0)
						{
							QtyStockin = Recs[i].Num;
							if (Recs[i].Unit.ID != Recs[i].Comp.Unit.ID)
								QtyStockin *= Recs[i].Unit.Koef;

							Result = StockSub(Recs[i].Comp.StockID, QtyStockin);
						}
						else
						{
							// Item must be a ClassProductEx here. Taking fewer than QtyStock
							// lowers the count; taking all of it, for example Num 5 of QtyStock 5,
							// deletes the good record instead.
							ClassProductEx ProductEx = Recs[i].Item as ClassProductEx;
							if (Recs[i].Num < ProductEx.QtyStock)
								Result = GoodSubQty(ProductEx.GoodID, (int)Recs[i].Num);
							else
								Result = GoodDelete(ProductEx.GoodID);
						}
						break;

                    // Moving takes stock from the line's current source and places it in
                    // Doc.Store.ID. Quantity is converted the same way as for Output.
                    case ClassDoc.enumKind.Moving:
                        if (Recs[i].ProductKind == 0)
                        {
                            QtyStockin = Recs[i].Num;
                            if (Recs[i].Unit.ID != Recs[i].Comp.Unit.ID)
                                QtyStockin *= Recs[i].Unit.Koef;

                            // The add runs only if the subtraction succeeded; either failure rolls
                            // the transaction back.
                            Result = StockSub(Recs[i].Comp.StockID, QtyStockin);
                            if (Result)
                                Result = StockAdd(Doc.Store.ID, Recs[i].Comp.ID, QtyStockin, Recs[i].Price);
                        }
                        else
                        {
                            ClassProductEx ProductEx = Recs[i].Item as ClassProductEx;

                            if (Recs[i].Num < ProductEx.QtyStock)
                                Result = GoodSubQty(ProductEx.GoodID, (int)Recs[i].Num);
                            else
                                Result = GoodDelete(ProductEx.GoodID);

                            // As with components, GoodAdd runs only if the removal succeeded.
                            if (Result)
                                Result = GoodAdd(Doc.Store.ID, Recs[i].Item.ID, (int)Recs[i].Num);
                        }
                        break;
                }

				// Any failed stock or goods step undoes the document, all lines saved so far and
				// earlier stock changes.
				if (!Result)
				{
					Transaction.Rollback();
					return false;
				}
			}

			Transaction.Commit();
			ClassLog.WriteEx("DocAddFull Loaded");
			return true;
		}

		/// <summary>
		/// Inserts one document row and returns its new ID, or 0 on failure. It joins the current
		/// Transaction, so inside DocAddFull the row is undone by that method's rollback. Reference
		/// IDs of 0 are stored as NULL, and DocDate is stored without its time part.
		/// </summary>
		public override int DocAdd(ClassDoc Doc)
		{
			ClassLog.WriteEx("DocAdd Loading");

			SqlCommand command = new SqlCommand("INSERT INTO Doc " +
				"([Kind], [Data], [DocN], [Provider], [Product], [Note], [Batch], [OrderID], [ReleasedID], [ReceivedID], [ProdOrderID], Invoice, ComInv, DocDate, WhomID, RequestedID, AllowedID) " +
				"VALUES " +
				"(@Kind, @Data, @DocN, @Provider, @Product, @Note, @Batch, @OrderID, @ReleasedID, @ReceivedID, @ProdOrderID, @Invoice, @ComInv, @DocDate, @WhomID, @RequestedID, @AllowedID)", Connection);
			command.Transaction = Transaction;

			command.Parameters.AddWithValue("@Kind", Doc.Kind);
			command.Parameters.AddWithValue("@Data", Doc.Data);
			command.Parameters.AddWithValue("@DocN", Doc.DocN);

			if (Doc.Provider.ID != 0)
				command.Parameters.AddWithValue("@Provider", Doc.Provider.ID);
			else
				command.Parameters.AddWithValue("@Provider", DBNull.Value);

			if (Doc.Product.ID != 0)
				command.Parameters.AddWithValue("@Product", Doc.Product.ID);
			else
				command.Parameters.AddWithValue("@Product", DBNull.Value);

			command.Parameters.AddWithValue("@Note", Doc.Note);

			if (Doc.Batch.ID != 0)
				command.Parameters.AddWithValue("@Batch", Doc.Batch.ID);
			else
				command.Parameters.AddWithValue("@Batch", DBNull.Value);

			if (Doc.Order.ID != 0)
				command.Parameters.AddWithValue("@OrderID", Doc.Order.ID);
			else
				command.Parameters.AddWithValue("@OrderID", DBNull.Value);

			if (Doc.ReleasedPerson.ID != 0)
				command.Parameters.AddWithValue("@ReleasedID", Doc.ReleasedPerson.ID);
			else
				command.Parameters.AddWithValue("@ReleasedID", DBNull.Value);

			if (Doc.ReceivedPerson.ID != 0)
				command.Parameters.AddWithValue("@ReceivedID", Doc.ReceivedPerson.ID);
			else
				command.Parameters.AddWithValue("@ReceivedID", DBNull.Value);

			if (Doc.ProdOrder.ID != 0)
				command.Parameters.AddWithValue("@ProdOrderID", Doc.ProdOrder.ID);
			else
				command.Parameters.AddWithValue("@ProdOrderID", DBNull.Value);

			command.Parameters.AddWithValue("@Invoice", Doc.Invoice);
			command.Parameters.AddWithValue("@ComInv", Doc.ComInv);

			if (Doc.DocDate != null)
				command.Parameters.AddWithValue("@DocDate", Doc.DocDate.Value.Date);
			else
				command.Parameters.AddWithValue("@DocDate", DBNull.Value);

			if (Doc.WhomPerson.ID != 0)
				command.Parameters.AddWithValue("@WhomID", Doc.WhomPerson.ID);
			else
				command.Parameters.AddWithValue("@WhomID", DBNull.Value);

			if (Doc.RequestedPerson.ID != 0)
				command.Parameters.AddWithValue("@RequestedID", Doc.RequestedPerson.ID);
			else
				command.Parameters.AddWithValue("@RequestedID", DBNull.Value);

			if (Doc.AllowedPerson.ID != 0)
				command.Parameters.AddWithValue("@AllowedID", Doc.AllowedPerson.ID);
			else
				command.Parameters.AddWithValue("@AllowedID", DBNull.Value);

			try
			{
				command.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				ClassLog.WriteEx(e.Message);
				return 0;
			}

			// This runs in the same transaction and connection, so @@IDENTITY returns the Doc row
			// just inserted.
			command.CommandText = "SELECT @@IDENTITY";

			object result = command.ExecuteScalar();          // Get the ID of the newly record
			if (result == DBNull.Value)
				return 0;

			int Index = System.Convert.ToInt32(result);
			ClassLog.WriteEx("DocAdd Loaded");
			return Index;
		}

		/// <summary>
		/// Updates a document by ID. Provider and OrderID are written only for Input, and Product
		/// only for Output and Restock; other kinds keep those columns as stored. This switch and
		/// the parameter switch below must list the same kinds, or a placeholder would be left
		/// without a value and the update would fail.
		/// </summary>
		public override bool DocEdit(ClassDoc Doc)
		{
			string QueryText = "UPDATE Doc SET [Data] = @Data, [DocN] = @DocN,";

			switch (Doc.Kind)
			{
				case ClassDoc.enumKind.Input:
					QueryText += " [Provider] = @Provider, [OrderID] = @OrderID,";
					break;

				case ClassDoc.enumKind.Output:
				case ClassDoc.enumKind.Restock:
					QueryText += " [Product] = @Product,";
					break;
			}

			QueryText += " [Note] = @Note, [Batch] = @Batch, [ReleasedID] = @ReleasedID, [ReceivedID] = @ReceivedID, [ProdOrderID] = @ProdOrderID, Invoice = @Invoice, ComInv = @ComInv, DocDate = @DocDate, WhomID = @WhomID, RequestedID = @RequestedID, AllowedID = @AllowedID WHERE [ID] = @ID";

			SqlCommand command = new SqlCommand(QueryText, Connection);
			command.Transaction = Transaction;

			command.Parameters.AddWithValue("@Data", Doc.Data);
			command.Parameters.AddWithValue("@DocN", Doc.DocN);

			switch (Doc.Kind)
			{
				case ClassDoc.enumKind.Input:
					if (Doc.Provider.ID != 0)
						command.Parameters.AddWithValue("@Provider", Doc.Provider.ID);
					else
						command.Parameters.AddWithValue("@Provider", DBNull.Value);

					if (Doc.Order.ID != 0)
						command.Parameters.AddWithValue("@OrderID", Doc.Order.ID);
					else
						command.Parameters.AddWithValue("@OrderID", DBNull.Value);
					break;

				case ClassDoc.enumKind.Output:
				case ClassDoc.enumKind.Restock:
					if (Doc.Product.ID != 0)
						command.Parameters.AddWithValue("@Product", Doc.Product.ID);
					else
						command.Parameters.AddWithValue("@Product", DBNull.Value);
					break;
			}

			command.Parameters.AddWithValue("@Note", Doc.Note);

			if (Doc.Batch.ID != 0)
				command.Parameters.AddWithValue("@Batch", Doc.Batch.ID);
			else
				command.Parameters.AddWithValue("@Batch", DBNull.Value);

			if (Doc.ReleasedPerson.ID != 0)
				command.Parameters.AddWithValue("@ReleasedID", Doc.ReleasedPerson.ID);
			else
				command.Parameters.AddWithValue("@ReleasedID", DBNull.Value);

			if (Doc.ReceivedPerson.ID != 0)
				command.Parameters.AddWithValue("@ReceivedID", Doc.ReceivedPerson.ID);
			else
				command.Parameters.AddWithValue("@ReceivedID", DBNull.Value);

			if (Doc.ProdOrder.ID != 0)
				command.Parameters.AddWithValue("@ProdOrderID", Doc.ProdOrder.ID);
			else
				command.Parameters.AddWithValue("@ProdOrderID", DBNull.Value);

			command.Parameters.AddWithValue("@Invoice", Doc.Invoice);
			command.Parameters.AddWithValue("@ComInv", Doc.ComInv);

			if (Doc.DocDate != null)
				command.Parameters.AddWithValue("@DocDate", Doc.DocDate.Value.Date);
			else
				command.Parameters.AddWithValue("@DocDate", DBNull.Value);

			if (Doc.WhomPerson.ID != 0)
				command.Parameters.AddWithValue("@WhomID", Doc.WhomPerson.ID);
			else
				command.Parameters.AddWithValue("@WhomID", DBNull.Value);

			if (Doc.RequestedPerson.ID != 0)
				command.Parameters.AddWithValue("@RequestedID", Doc.RequestedPerson.ID);
			else
				command.Parameters.AddWithValue("@RequestedID", DBNull.Value);

			if (Doc.AllowedPerson.ID != 0)
				command.Parameters.AddWithValue("@AllowedID", Doc.AllowedPerson.ID);
			else
				command.Parameters.AddWithValue("@AllowedID", DBNull.Value);

			command.Parameters.AddWithValue("@ID", Doc.ID);

			// Returns true even if no row has Doc.ID; only an exception gives false.
			try
			{
				command.ExecuteNonQuery();
			}
			catch { return false; }

			return true;
		}

		/// <summary>
		/// Deletes one document in a single transaction: first its order links, then its lines,
		/// then the Doc row. A failed Doc delete rolls back and returns false.
		/// </summary>
		public override bool DocDel(int DocID)
		{
			Transaction = Connection.BeginTransaction();

			LinkDocOrderDelByDoc(DocID);

			ClassFilterRec Filter = new ClassFilterRec();
			Filter.DocID = DocID;
			// If deleting the lines fails, RecsDel has already rolled back the transaction.
			if (!RecsDel(Filter))
				return false;

			SqlCommand command = new SqlCommand("DELETE FROM Doc WHERE [ID] = @ID", Connection);
			command.Transaction = Transaction;
			command.Parameters.AddWithValue("@ID", DocID);
			try
			{
				command.ExecuteNonQuery();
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
		/// Returns the ID of a document tied to OrderID that has a line for CompID, or 0 if none
		/// exists. Without ORDER BY, which match is first is up to the server.
		/// </summary>
		public override int DocFind(int OrderID, int CompID)
		{
			SqlCommand command = new SqlCommand("SELECT Doc.* FROM Doc, Rec WHERE Doc.OrderID = @OrderID " +
				"AND Rec.Comp = @CompID AND Rec.Doc = Doc.ID", Connection);

			command.Parameters.AddWithValue("@OrderID", OrderID);
			command.Parameters.AddWithValue("@CompID", CompID);

			Adapter.SelectCommand = command;

			DataSet loadDataSet = new DataSet();

			Adapter.Fill(loadDataSet);

			if (loadDataSet.Tables[0].Rows.Count == 0)
				return 0;

			DataRow Row = loadDataSet.Tables[0].Rows[0];

			return (int)Row["ID"];
		}

		/// <summary>
		/// Finds a document by kind, date and number, and returns 0 when none matches. Data is
		/// compared exactly with midnight of the given day, so a stored Data with a time part does
		/// not match.
		/// </summary>
		public override int DocFind(ClassDoc.enumKind Kind, DateTime Data, string DocN)
		{
			SqlCommand command = new SqlCommand("SELECT * FROM Doc WHERE Kind = @Kind AND Data = @Data AND DocN = @DocN", Connection);

			command.Parameters.AddWithValue("@Kind", (int)Kind);
			command.Parameters.AddWithValue("@Data", Data.Date);
			command.Parameters.AddWithValue("@DocN", DocN);

			Adapter.SelectCommand = command;

			DataSet loadDataSet = new DataSet();

			Adapter.Fill(loadDataSet);

			if (loadDataSet.Tables[0].Rows.Count == 0)
				return 0;

			DataRow Row = loadDataSet.Tables[0].Rows[0];

			return (int)Row["ID"];
		}
		#endregion

		#region RECS
		/// <summary>
		/// Counts lines, restricted to one document kind when Kind &gt; 0; 0 or less counts all
		/// lines. The LEFT JOIN keeps lines whose document is missing, but such lines fail the Kind
		/// condition and are counted only when no kind is given.
		/// </summary>
		public override int RecsCount(int Kind)
		{
			string QueryText = "SELECT COUNT(Rec.ID) FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID)";
			if (Kind > 0)
				QueryText += " WHERE [Kind] = @Kind";

			SqlCommand command = new SqlCommand(QueryText, Connection);
			if (Kind > 0)
				command.Parameters.AddWithValue("@Kind", Kind);

			object result = command.ExecuteScalar();
			if (result == DBNull.Value)
				return 0;

			return Convert.ToInt32(result);
		}
		#endregion
	}
}

/*
 * Stores and reads documents (table Doc) and their item records (table Rec) in PostgreSQL through
 * Npgsql, and turns joined query results into ClassRec and ClassRecPrim lists for the rest of the
 * program. Every method works through the shared Connection, and most reads reuse the shared
 * Adapter by setting its SelectCommand and filling a new DataSet. Writes run under the shared
 * Transaction, which DocDel begins itself. On input, a reference ID of 0 means "not set" and is
 * stored as NULL. The write methods report failure as 0 or false instead of throwing, and each
 * list loader clears its list before checking that the connection is open.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;
using Npgsql;
using NpgsqlTypes;

namespace Comp
{
    /// <summary>
    /// Реализация класса доступа к БД для PostgreSQL DBMS.
    /// </summary>
    public partial class ClassDB_PSQL : ClassDB
    {
		/// <summary>
		/// Добавление записи о документе.
		/// </summary>
		/// <param name="Doc">Класс приходного документа.</param>
		/// <returns>Номер записи в базе данных.</returns>
		public override int DocAdd(ClassDoc Doc)
		{
			ClassLog.WriteEx("DocAdd Loading");
			// The column list and the VALUES list must stay in the same order, and every
			// placeholder needs a matching parameter below. The command joins the shared
			// Transaction, so the insert commits or rolls back with whatever else the caller ran
			// inside it.
			NpgsqlCommand Cmd = new NpgsqlCommand
				("INSERT INTO Doc (Kind, Data, DocN, Provider, Product, Note, Batch, OrderID, ReleasedID, ReceivedID, ProdOrderID, Invoice, ComInv, DocDate, WhomID, RequestedID, AllowedID) " +
					"VALUES (@Kind, @Data, @DocN, @Provider, @Product, @Note, @Batch, @OrderID, @ReleasedID, @ReceivedID, @ProdOrderID, @Invoice, @ComInv, @DocDate, @WhomID, @RequestedID, @AllowedID)", Connection);
			Cmd.Transaction = Transaction;
			// Kind is passed with an explicit integer type, because the enum value is cast to int
			// before it is stored.
			Cmd.Parameters.AddWithValue("@Kind", NpgsqlDbType.Integer, (int)Doc.Kind);
			Cmd.Parameters.AddWithValue("@Data", Doc.Data);
			Cmd.Parameters.AddWithValue("@DocN", Doc.DocN);
			// Each reference object with ID 0 is written as NULL rather than 0. The same pattern
			// is used for Product, Batch, Order and every person field below.
			if (Doc.Provider.ID != 0) Cmd.Parameters.AddWithValue("@Provider", Doc.Provider.ID);
			else Cmd.Parameters.AddWithValue("@Provider", DBNull.Value);
            if (Doc.Product.ID != 0) Cmd.Parameters.AddWithValue("@Product", Doc.Product.ID);
            else Cmd.Parameters.AddWithValue("@Product", DBNull.Value);
            Cmd.Parameters.AddWithValue("@Note", Doc.Note);
			if (Doc.Batch.ID != 0) Cmd.Parameters.AddWithValue("@Batch", Doc.Batch.ID);
			else Cmd.Parameters.AddWithValue("@Batch", DBNull.Value);
			if (Doc.Order.ID != 0) Cmd.Parameters.AddWithValue("@OrderID", Doc.Order.ID);
			else Cmd.Parameters.AddWithValue("@OrderID", DBNull.Value);
            if (Doc.ReleasedPerson.ID != 0) Cmd.Parameters.AddWithValue("@ReleasedID", Doc.ReleasedPerson.ID);
            else Cmd.Parameters.AddWithValue("@ReleasedID", DBNull.Value);
            if (Doc.ReceivedPerson.ID != 0) Cmd.Parameters.AddWithValue("@ReceivedID", Doc.ReceivedPerson.ID);
            else Cmd.Parameters.AddWithValue("@ReceivedID", DBNull.Value);
            if (Doc.ProdOrder.ID != 0) Cmd.Parameters.AddWithValue("@ProdOrderID", Doc.ProdOrder.ID);
            else Cmd.Parameters.AddWithValue("@ProdOrderID", DBNull.Value);
            Cmd.Parameters.AddWithValue("@Invoice", Doc.Invoice);
            Cmd.Parameters.AddWithValue("@ComInv", Doc.ComInv);
            // Only the calendar day is stored, so a DocDate with a time of 14:30 is saved as
            // midnight of that day. A missing DocDate becomes NULL.
            if (Doc.DocDate.HasValue) Cmd.Parameters.AddWithValue("@DocDate", Doc.DocDate.Value.Date);
            else Cmd.Parameters.AddWithValue("@DocDate", DBNull.Value);
            if (Doc.WhomPerson.ID != 0) Cmd.Parameters.AddWithValue("@WhomID", Doc.WhomPerson.ID);
            else Cmd.Parameters.AddWithValue("@WhomID", DBNull.Value);
            if (Doc.RequestedPerson.ID != 0) Cmd.Parameters.AddWithValue("@RequestedID", Doc.RequestedPerson.ID);
            else Cmd.Parameters.AddWithValue("@RequestedID", DBNull.Value);
            if (Doc.AllowedPerson.ID != 0) Cmd.Parameters.AddWithValue("@AllowedID", Doc.AllowedPerson.ID);
            else Cmd.Parameters.AddWithValue("@AllowedID", DBNull.Value);
            // Any exception from the insert is swallowed and reported as 0, so callers cannot tell
            // an error from the NULL LASTVAL case below.
            try
			{
				Cmd.ExecuteNonQuery();
			}
			catch
			{
				return 0;
			}
			// The same command is reused with new text to read LASTVAL(), the last sequence value
			// generated in this session, which serves as the new row's ID. The leftover parameters
			// are not referenced by this text. This step sits outside the try block, so errors
			// here propagate.
			Cmd.CommandText = "SELECT LASTVAL()";
			object oResult = Cmd.ExecuteScalar();
			if (oResult == DBNull.Value) return 0;
			// LASTVAL returns a bigint, so values above Int32.MaxValue make Convert.ToInt32 throw
			// an OverflowException.
			int n = Convert.ToInt32(oResult);
			ClassLog.WriteEx("DocAdd (ID = " + n.ToString() + ") Loaded");
			return n;
		}

		/// <summary>
		///Изменение записи о документе.
		/// </summary>
		/// <param name="Doc">Класс документа.</param>
		/// <returns>True - запись найдена и изменена.</returns>
		public override Boolean DocEdit(ClassDoc Doc)
		{
			// The SET clause is built in pieces because the reference columns depend on the kind.
			// Input documents update Provider and OrderID, while Processing and CalculatedAssembly
			// update Product. For any other kind those columns keep their stored values. Kind
			// itself is never updated by this method.
			String  Sql = "UPDATE Doc SET Data = @Data, DocN = @DocN,";
			switch (Doc.Kind)
			{
				case ClassDoc.enumKind.Input:
					Sql += " Provider = @Provider, OrderID = @OrderID,";
					break;
                case ClassDoc.enumKind.Processing:
                case ClassDoc.enumKind.CalculatedAssembly:
                    Sql += " Product = @Product,";
                    break;
            }
            // Every placeholder in this fixed tail needs a parameter below. The WHERE ID clause
            // makes Doc.ID select the row.
            Sql += " Note = @Note, Batch = @Batch, ReleasedID = @ReleasedID, ReceivedID = @ReceivedID, ProdOrderID = @ProdOrderID, Invoice = @Invoice, ComInv = @ComInv, DocDate = @DocDate, WhomID = @WhomID, RequestedID = @RequestedID, AllowedID = @AllowedID WHERE ID = @ID";
            NpgsqlCommand Cmd = new NpgsqlCommand(Sql, Connection);
			Cmd.Transaction = Transaction;
			Cmd.Parameters.AddWithValue("@Data", Doc.Data);
            Cmd.Parameters.AddWithValue("@DocN", Doc.DocN);
            // This switch must mirror the one above. A placeholder added to the SQL without its
            // parameter, or the reverse, makes the command fail, and the catch block then turns
            // that into a false result.
            switch (Doc.Kind)
			{
				case ClassDoc.enumKind.Input:
					if (Doc.Provider.ID != 0) Cmd.Parameters.AddWithValue("@Provider", Doc.Provider.ID);
					else Cmd.Parameters.AddWithValue("@Provider", DBNull.Value);
					if (Doc.Order.ID != 0) Cmd.Parameters.AddWithValue("@OrderID", Doc.Order.ID);
					else Cmd.Parameters.AddWithValue("@OrderID", DBNull.Value);
					break;
                case ClassDoc.enumKind.Processing:
                case ClassDoc.enumKind.CalculatedAssembly:
                    if (Doc.Product.ID != 0) Cmd.Parameters.AddWithValue("@Product", Doc.Product.ID);
                    else Cmd.Parameters.AddWithValue("@Product", DBNull.Value);
                    break;
            }
            Cmd.Parameters.AddWithValue("@Note", Doc.Note);
			if (Doc.Batch.ID != 0) Cmd.Parameters.AddWithValue("@Batch", Doc.Batch.ID);
			else Cmd.Parameters.AddWithValue("@Batch", DBNull.Value);
            if (Doc.ReleasedPerson.ID != 0) Cmd.Parameters.AddWithValue("@ReleasedID", Doc.ReleasedPerson.ID);
            else Cmd.Parameters.AddWithValue("@ReleasedID", DBNull.Value);
            if (Doc.ReceivedPerson.ID != 0) Cmd.Parameters.AddWithValue("@ReceivedID", Doc.ReceivedPerson.ID);
            else Cmd.Parameters.AddWithValue("@ReceivedID", DBNull.Value);
            if (Doc.ProdOrder.ID != 0) Cmd.Parameters.AddWithValue("@ProdOrderID", Doc.ProdOrder.ID);
            else Cmd.Parameters.AddWithValue("@ProdOrderID", DBNull.Value);
            Cmd.Parameters.AddWithValue("@Invoice", Doc.Invoice);
            Cmd.Parameters.AddWithValue("@ComInv", Doc.ComInv);
            // As in DocAdd, only the date part of DocDate is written, or NULL when it has no
            // value.
            if (Doc.DocDate.HasValue) Cmd.Parameters.AddWithValue("@DocDate", Doc.DocDate.Value.Date);
            else Cmd.Parameters.AddWithValue("@DocDate", DBNull.Value);
            if (Doc.WhomPerson.ID != 0) Cmd.Parameters.AddWithValue("@WhomID", Doc.WhomPerson.ID);
            else Cmd.Parameters.AddWithValue("@WhomID", DBNull.Value);
            if (Doc.RequestedPerson.ID != 0) Cmd.Parameters.AddWithValue("@RequestedID", Doc.RequestedPerson.ID);
            else Cmd.Parameters.AddWithValue("@RequestedID", DBNull.Value);
            if (Doc.AllowedPerson.ID != 0) Cmd.Parameters.AddWithValue("@AllowedID", Doc.AllowedPerson.ID);
            else Cmd.Parameters.AddWithValue("@AllowedID", DBNull.Value);
            Cmd.Parameters.AddWithValue("@ID", Doc.ID);
			// The affected-row count is not checked, so true means only that the statement ran
			// without an exception. An ID that matches no row also returns true.
			try
			{
				Cmd.ExecuteNonQuery();
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Удаление записи о документе.
		/// </summary>
		/// <param name="DocID">Идентификатор документа.</param>
		public override Boolean DocDel(Int32 DocID)
		{
			// Инициация потока транзакций
			Transaction = Connection.BeginTransaction();
			// Удаление связи
			LinkDocOrderDelByDoc(DocID);
			// Удаление записей о поступлении в документе
			ClassFilterRec Filter = new ClassFilterRec();
			Filter.DocID = DocID;
			// The Doc row is deleted only after its order links and its Rec rows, so no Rec row is
			// left pointing at a removed document. A false result from RecsDel stops here before
			// the Doc row is touched.
			if (!RecsDel(Filter)) return false;
			NpgsqlCommand Cmd = new NpgsqlCommand("DELETE FROM Doc WHERE ID = @ID", Connection);
			// Uses the transaction begun at the start of this method, so this delete, the link
			// removal and the record removal can be committed or undone together.
			Cmd.Transaction = Transaction;
			Cmd.Parameters.AddWithValue("@ID", DocID );
			try
			{
				Cmd.ExecuteNonQuery();
			}
			catch
			{
				// Rolling back the transaction begun above also undoes the earlier steps that ran
				// inside it.
				Transaction.Rollback();
				return false;
			}
			// The commit happens only after all three deletions have run, and success is reported
			// only then.
			Transaction.Commit();
			return true;
		}

		/// <summary>
		/// Поиск документа по идентификаторам заказа и компонента.
		/// </summary>
		/// <param name="OrderID">Идентификатор заказа.</param>
		/// <param name="CompID">Идентификатор компонента.</param>
		/// <returns>Идентификатор найденной записи.</returns>
		public override Int32 DocFind(Int32 OrderID, Int32 CompID)
		{
			// This is an implicit join of Doc and Rec. A document with several records for the
			// component appears once per record, and there is no ORDER BY, so when several
			// documents match, which row comes first is up to the server. No transaction is set on
			// this command.
			NpgsqlCommand Cmd = new NpgsqlCommand
				((String.Format("SELECT Doc.* FROM Doc, Rec WHERE Doc.OrderID = @OrderID AND Rec.Comp = @CompID AND Rec.Doc = Doc.ID")), Connection);
			Cmd.Parameters.AddWithValue("@OrderID", OrderID);
			Cmd.Parameters.AddWithValue("@CompID", CompID);
			Adapter.SelectCommand = Cmd;
			DataSet DS = new DataSet();
			Adapter.Fill(DS);
			// 0 means "not found", so a document with ID 0 cannot be told apart from no document.
			if (DS.Tables[0].Rows.Count == 0) return 0;
			// The direct Int32 cast requires the ID column to come back as a 32-bit integer.
			return (Int32)DS.Tables[0].Rows[0]["ID"];
		}

		/// <summary>
		/// Поиск документа по его атрибутам: типу, дате и номеру.
		/// </summary>
		/// <param name="Kind">Тип документа.</param>
		/// <param name="Data">Дата документа.</param>
		/// <param name="DocN">Номер документа.</param>
		/// <returns>Идентификатор документа.</returns>
		public override Int32 DocFind(ClassDoc.enumKind Kind, DateTime Data, String DocN)
		{
			// The CAST compares only calendar days, so a document stored at any time on the given
			// day matches. Kind and DocN must match exactly.
			NpgsqlCommand Cmd = new NpgsqlCommand
				("SELECT * FROM Doc WHERE Kind = @Kind AND CAST(Data AS DATE) = @Data AND DocN = @DocN", Connection);
			Cmd.Parameters.AddWithValue("@Kind", (int)Kind);
			Cmd.Parameters.AddWithValue("@Data", Data.Date);
			Cmd.Parameters.AddWithValue("@DocN", DocN);
			Adapter.SelectCommand = Cmd;
			DataSet DS = new DataSet();
			Adapter.Fill(DS);
			// Returns the first matching ID, or 0 when none is found. Duplicates of the same kind,
			// day and number are not detected.
			if (DS.Tables[0].Rows.Count == 0) return 0;
			return (Int32)DS.Tables[0].Rows[0]["ID"];
		}

        /// <summary>
        /// Подсчет записей в таблице Rec.
        /// </summary>
        /// <param name="Kind">Тип метки.</param>
        /// <returns>Количество записей.</returns>
        public override Int32 RecsCount(Int32 Kind)
        {
            // The LEFT JOIN keeps records without a document when no filter is applied.
            String Cmd = "SELECT COUNT(Rec.ID) FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID)";
            // A Kind of 0 or less counts every record. A positive Kind adds a filter on that
            // column, which also drops records with no document, because their joined Kind is
            // NULL.
            if (Kind > 0)
            {
                Cmd += " WHERE Kind = @Kind";
            }
            NpgsqlCommand CmdPSQL = new NpgsqlCommand(Cmd, Connection);
            if (Kind > 0)
            {
                CmdPSQL.Parameters.AddWithValue("@Kind", Kind);
            }
            Object obj = CmdPSQL.ExecuteScalar();
            if (obj == DBNull.Value) return 0;
            // COUNT returns a bigint, converted here to Int32.
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// Выборка записей.
        /// </summary>
        /// <param name="Filter">Фильтр выборки.</param>
        /// <param name="Recs">Заполняемый список записей.</param>
        public override Boolean RecsLoad(ClassFilterRec Filter, BindingList<ClassRec> Recs)
        {
            // Uses the shared Adapter, so its SelectCommand is replaced by each load.
            ClassLog.WriteEx("RecsLoad Loading");
            Recs.Clear();
            // The list has already been cleared, so a closed connection leaves it empty and the
            // method returns false.
            if (Connection.State != System.Data.ConnectionState.Open) return false;
            // Joined columns are given aliases such as c_name and u_sym so they do not clash with
            // the Rec.* columns they are read beside in the loop.
            String Req =
                "SELECT Rec.*, Component.Name AS c_name, Component.Code AS c_code, Manufact.Name AS m_name, Body.Name AS b_name, ";
            Req += "Unit.ID AS uid, Unit.Symbol AS u_sym, Curr.ID AS cid, Curr.Symbol AS c_sym, Store.Name AS s_name, Users.Name AS u_name, ";
            Req += "Doc.Kind, Doc.DocN, Doc.Data AS d_data, Doc.Note FROM Rec ";
            Req += "LEFT JOIN Component ON (Rec.Comp = Component.ID) ";
            Req += "LEFT JOIN Manufact ON (Component.Manufact = Manufact.ID) ";
            Req += "LEFT JOIN Body ON (Component.Body = Body.ID) ";
            Req += "LEFT JOIN Unit ON (Rec.UnitID = Unit.ID) ";
            Req += "LEFT JOIN Curr ON (Rec.CurrID = Curr.ID) ";
            Req += "LEFT JOIN Store ON (Rec.Store = Store.ID) ";
            Req += "LEFT JOIN Users ON (Rec.UserID = Users.ID) ";
            Req += "LEFT JOIN Doc ON (Rec.Doc = Doc.ID) ";
            // Rec.ID > 0 is a fixed first condition so that each optional filter below can start
            // with AND.
            Req += "WHERE Rec.ID > 0";
            if (Filter.IsPeriod)
            {
                Req += " AND Rec.DT >= @Begin AND Rec.DT < @End";
            }
            if (Filter.CompID != 0)
            {
                Req += " AND Rec.Comp = @Comp";
            }
            if (Filter.ItemID != 0)
            {
                Req += " AND Rec.ItemID = @ItemID";
            }
            if (Filter.UserID != 0)
            {
                Req += " AND Rec.UserID = @UserID";
            }
            if (Filter.Event != ClassRec.enumEvent.Empty)
            {
                Req += " AND Rec.Event = @Event";
            }
            if (Filter.StoreID != 0)
            {
                Req += " AND Rec.Store = @StoreID";
            }
            // Any other DocFlag value adds neither condition, so records with and without a
            // document are both returned.
            if (Filter.DocFlag == ClassFilterRec.EnumDoc.DocWith)
            {
                Req += " AND Rec.Doc IS NOT NULL";
            }
            if (Filter.DocFlag == ClassFilterRec.EnumDoc.DocWithout)
            {
                Req += " AND Rec.Doc IS NULL";
            }
            // Rows come out ordered by record ID, and the SN numbering in the loop follows that
            // order.
            Req += " ORDER BY Rec.ID, Rec.DT";
            NpgsqlCommand Cmd = new NpgsqlCommand(Req, Connection);
            // Only this loader runs under the shared Transaction, so it sees changes the current
            // transaction has not yet committed.
            Cmd.Transaction = Transaction;
            // The parameters must be added under exactly the same conditions as the SQL fragments
            // above, or the command has placeholders without values, or values it does not use.
            if (Filter.IsPeriod)
            {
                Cmd.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                // One day is added to the end bound so that the whole final day is included. An
                // end of day D becomes "< D+1 at 00:00"; a time of day in DTBegin or DTEnd is
                // ignored.
                Cmd.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1.0d).Date);
            }
            if (Filter.CompID != 0)
            {
                Cmd.Parameters.AddWithValue("@Comp", Filter.CompID);
            }
            if (Filter.ItemID != 0)
            {
                Cmd.Parameters.AddWithValue("@ItemID", Filter.ItemID);
            }
            if (Filter.UserID != 0)
            {
                Cmd.Parameters.AddWithValue("@UserID", Filter.UserID);
            }
            if (Filter.Event != ClassRec.enumEvent.Empty)
            {
                Cmd.Parameters.AddWithValue("@Event", (Int32)Filter.Event);
            }
            if (Filter.StoreID != 0)
            {
                Cmd.Parameters.AddWithValue("@StoreID", Filter.StoreID);
            }
            Adapter.SelectCommand = Cmd;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);
            Int32 N = 0;
            // Заполнение списка записей, полученных из базы.
            foreach (DataRow DR in DS.Tables[0].Rows)
            {
                N++;
                ClassRec Rec = new ClassRec();
                // SN is the 1-based position in this result: the third row gets SN 3, whatever its
                // ID.
                Rec.SN = N;
                Rec.ID = (Int32)DR["ID"];
                if (!DR.IsNull("Comp")) Rec.Comp.ID = (Int32)DR["Comp"];
                if (!DR.IsNull("c_name")) Rec.Comp.Name = (String)DR["c_name"];
                if (!DR.IsNull("c_code")) Rec.Comp.Code = (String)DR["c_code"];
                if (!DR.IsNull("m_name")) Rec.Comp.ManufactName = (String)DR["m_name"];
                if (!DR.IsNull("b_name")) Rec.Comp.Body.Name = (String)DR["b_name"];
                if (!DR.IsNull("uid")) Rec.Unit.ID = (Int32)DR["uid"];
                if (!DR.IsNull("u_sym")) Rec.Unit.Symbol = (String)DR["u_sym"];
                // Num and Price are converted without a NULL check, so both columns must be
                // non-NULL for the row to load.
                Rec.Num = Convert.ToDecimal(DR["Num"]);
                Rec.Price = Convert.ToSingle(DR["Price"]);
                if (!DR.IsNull("cid")) Rec.Curr.ID = (Int32)DR["cid"];
                if (!DR.IsNull("c_sym")) Rec.Curr.Symbol = (String)DR["c_sym"];
                if (!DR.IsNull("Store")) Rec.Store.ID = (Int32)DR["Store"];
                if (!DR.IsNull("s_name")) Rec.Store.Name = (String)DR["s_name"];
                // The record's own DT takes precedence, and the document date d_data is used only
                // when DT is NULL. A record with both gets DT.
                if (!DR.IsNull("DT")) Rec.Doc.Data = (DateTime)DR["DT"];
                else if (!DR.IsNull("d_data")) Rec.Doc.Data = (DateTime)DR["d_data"];
                // The stored integer is unboxed directly as the enum, so the column type must
                // match the enum's underlying int.
                if (!DR.IsNull("Event")) Rec.EventCode = (ClassRec.enumEvent)DR["Event"];
                if (!DR.IsNull("u_name")) Rec.UserName = (String)DR["u_name"];
                if (!DR.IsNull("Doc")) Rec.Doc.ID = (Int32)DR["Doc"];
                if (!DR.IsNull("Kind")) Rec.Doc.Kind = (ClassDoc.enumKind)DR["Kind"];
                if (!DR.IsNull("DocN")) Rec.Doc.DocN = (String)DR["DocN"];
                if (!DR.IsNull("Note")) Rec.Doc.Note = (String)DR["Note"];
                if (!DR.IsNull("TaxRate")) Rec.TaxRate = (Int32)DR["TaxRate"];
                // Only the ID is set on Item. The other product fields keep their defaults.
                if (!DR.IsNull("ItemID")) Rec.Item = new ClassProduct() { ID = (Int32)DR["ItemID"] };
                Recs.Add(Rec);
            }
            // The logged count is the number of rows read, which equals the number of records
            // added to the list.
            ClassLog.WriteEx("RecsLoad (Rows = " + DS.Tables[0].Rows.Count.ToString() + ") Loaded");
            return true;
        }

        /// <summary>
        /// Выборка по идентификатору документа.
        /// </summary>
        /// <param name="DocID">Идентификатор документа.</param>
        /// <param name="Recs">Заполняемый список записей.</param>
        public override Boolean RecsLoad(Int32 DocID, BindingList<ClassRec> Recs)
        {
            // Unlike the filtered load, this version neither logs nor sets the shared Transaction
            // on its command.
            Recs.Clear();
            if (Connection.State != System.Data.ConnectionState.Open) return false;
            // Here cid is an alias for Component.ID, while in the filtered load the same alias
            // holds Curr.ID. Each loop reads the alias from its own query.
            String Req =
                "SELECT Rec.*, Component.ID AS cid, Component.Name AS c_name, Component.Code AS c_code, Component.PartNumber AS c_pn, ";
            Req += "Manufact.Name AS m_name, ";
            Req += "Unit.ID AS uid, Unit.Symbol AS u_sym, Unit.Code AS u_code, Store.Name AS s_name ";
            Req += "FROM Rec ";
            Req += "LEFT JOIN Component ON (Rec.Comp = Component.ID) ";
            Req += "LEFT JOIN Manufact ON (Component.Manufact = Manufact.ID) ";
            Req += "LEFT JOIN Unit ON (Rec.UnitID = Unit.ID) ";
            Req += "LEFT JOIN Store ON (Rec.Store = Store.ID) ";
            // The unqualified Doc here is Rec's document column, so records with a NULL Doc are
            // never returned.
            Req += "WHERE Doc = @Doc ORDER BY Rec.ID";
            NpgsqlCommand Cmd = new NpgsqlCommand(Req, Connection);
            Cmd.Parameters.AddWithValue("@Doc", DocID);
            Adapter.SelectCommand = Cmd;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);
            Int32 N = 0;
            // Заполнение списка записей, полученных из базы.
            foreach (DataRow DR in DS.Tables[0].Rows)
            {
                N++;
                ClassRec Rec = new ClassRec();
                Rec.SN = N;
                Rec.ID = (Int32)DR["ID"];
                // The check and the value both use Component.ID. If the component row is missing,
                // cid is NULL and the ID is left unset.
                if (!DR.IsNull("cid")) Rec.Comp.ID = (Int32)DR["cid"];
                if (!DR.IsNull("c_name")) Rec.Comp.Name = (String)DR["c_name"];
                if (!DR.IsNull("c_code")) Rec.Comp.Code = (String)DR["c_code"];
                if (!DR.IsNull("c_pn")) Rec.Comp.PartNumber = (String)DR["c_pn"];
                if (!DR.IsNull("m_name")) Rec.Comp.ManufactName = (String)DR["m_name"];
                if (!DR.IsNull("uid")) Rec.Unit.ID = (Int32)DR["uid"];
                if (!DR.IsNull("u_sym")) Rec.Unit.Symbol = (String)DR["u_sym"];
                if (!DR.IsNull("u_code")) Rec.Unit.Code = (String)DR["u_code"];
                Rec.Num = Convert.ToDecimal(DR["Num"]);
                Rec.Price = Convert.ToSingle(DR["Price"]);
                // The store is written twice: the ID and name go to Rec.Comp.Store here, and the
                // ID goes again to Rec.Store below. s_name is only copied into the component's
                // store.
                if (!DR.IsNull("Store")) Rec.Comp.Store.ID = (Int32)DR["Store"];
                if (!DR.IsNull("s_name")) Rec.Comp.Store.Name = (String)DR["s_name"];
                if (!DR.IsNull("TaxRate")) Rec.TaxRate = (Int32)DR["TaxRate"];
                if (!DR.IsNull("Event")) Rec.EventCode = (ClassRec.enumEvent)DR["Event"];
                if (!DR.IsNull("Store")) Rec.Store.ID = (Int32)DR["Store"];
                if (!DR.IsNull("ItemID")) Rec.Item = new ClassProduct() { ID = (Int32)DR["ItemID"] };
                // StatusID, the unit code and the part number are read only by this loader, while
                // the document fields of Rec.Doc are left unset.
                if (!DR.IsNull("StatusID")) Rec.Status = (Int32)DR["StatusID"];
                Recs.Add(Rec);
            }
            return true;
        }

		/// <summary>
		/// Выборка по фильтру и формирование списка записей по поставщику.
		/// </summary>
		/// <param name="dtBegin">Первая дата.</param>
		/// <param name="dtEnd">Вторая дата.</param>
		/// <param name="Recs">Список товаров.</param>
		public override Boolean RecsLoadByProviders(DateTime dtBegin, DateTime dtEnd, List<ClassRecPrim> Recs)
		{
			Recs.Clear();
			if (Connection.State != System.Data.ConnectionState.Open) return false;
			// Only documents whose Kind is 1 are counted. The WHERE on Doc columns drops records
			// without a document, despite the LEFT JOIN. Records of documents without a provider
			// are grouped under a NULL name, which PostgreSQL sorts last.
			NpgsqlCommand Cmd = new NpgsqlCommand("SELECT COUNT(Rec.Comp) AS X, SUM(Rec.Num) AS Y, SUM(Rec.Num * Rec.Price) AS Z, Providers.Name " +
				"FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) " +
				"LEFT JOIN Providers ON (Doc.Provider = Providers.ID) " +
				"WHERE Doc.Kind = 1 AND Doc.Data >= @Begin AND Doc.Data <= @End " +
				"GROUP BY Providers.Name ORDER BY Providers.Name", Connection);
			// Both bounds are inclusive and compared with midnight, and unlike
			// RecsLoadByComponents the end is not extended by a day. A document whose Data holds a
			// time after midnight on the last day is therefore excluded.
			Cmd.Parameters.AddWithValue("@Begin", dtBegin.Date);
			Cmd.Parameters.AddWithValue("@End", dtEnd.Date);
			Adapter.SelectCommand = Cmd;
			DataSet DS = new DataSet();
			Adapter.Fill(DS);
            int N = 0;
			foreach(DataRow DR in DS.Tables[0].Rows)
			{
				N++;
				ClassRecPrim O = new ClassRecPrim();
                O.SN = N;
 				// For the NULL provider group, VendorName keeps its default.
 				if (!DR.IsNull("Name")) O.VendorName = (String)DR["Name"];
				// X counts the records that have a component in the group, while Y and Z sum
				// quantities and quantity times price.
				O.Count = Convert.ToInt32(DR["X"]);
				// Y is a decimal sum converted to Int32, so a fractional total is rounded: 2.5
				// becomes 2, because Convert rounds halves to even.
				O.CountIn = Convert.ToInt32(DR["Y"]);
				O.SummaIn = Convert.ToSingle(DR["Z"]);
                Recs.Add(O);
			}
			return true;
		}

		/// <summary>
		/// Выборка по фильтру и формирование списка записей по поставщику.
		/// </summary>
		/// <param name="ProviderID">Идентификатор поставщика.</param>
		/// <param name="dtBegin">Первая дата.</param>
		/// <param name="dtEnd">Вторая дата.</param>
		/// <param name="Recs">Список товаров.</param>
		public override Boolean RecsLoadByProvider(Int32 ProviderID, DateTime dtBegin, DateTime dtEnd, List<ClassRec> Recs)
		{
			Recs.Clear();
			if (Connection.State != System.Data.ConnectionState.Open) return false;
			// Uses the same Kind 1 and inclusive date rules as RecsLoadByProviders, restricted to
			// one provider. Rows are ordered by component name, then by record ID.
			NpgsqlCommand Cmd = new NpgsqlCommand("SELECT Rec.*, Component.Name FROM Rec " +
				"LEFT JOIN Doc ON (Rec.Doc = Doc.ID) " +
				"LEFT JOIN Component ON (Rec.Comp = Component.ID) " +
				"WHERE Doc.Kind = 1 AND Doc.Provider = @ProviderID AND Doc.Data >= @Begin AND Doc.Data <= @End " +
				"ORDER BY Component.Name, Rec.ID", Connection);
			Cmd.Parameters.AddWithValue("@ProviderID", ProviderID);
			Cmd.Parameters.AddWithValue("@Begin", dtBegin.Date);
			Cmd.Parameters.AddWithValue("@End", dtEnd.Date);
			Adapter.SelectCommand = Cmd;
			DataSet DS = new DataSet();
			Adapter.Fill(DS);
			int N = 0;
			foreach(DataRow DR in DS.Tables[0].Rows)
			{
				N++;
				ClassRec O = new ClassRec();
				O.SN = N;
				// Only the component name, quantity and price are copied. The record ID and the
				// other fields stay at their defaults.
				if (!DR.IsNull("Name")) O.Comp.Name = (String)DR["Name"];
				O.Num = Convert.ToDecimal(DR["Num"]);
				O.Price = Convert.ToSingle(DR["Price"]);
				Recs.Add(O);
			}
			return true;
		}

		/// <summary>
		/// Выборка по номенклатуре.
		/// </summary>
		/// <param name="dtBegin">Начальная дата.</param>
		/// <param name="dtEnd">Конечная дата.</param>
		/// <param name="StoreID">Идентификатор кладовой.</param>
		/// <param name="Recs">Выборка записей.</param>
		public override Boolean RecsLoadByComponents(DateTime dtBegin, DateTime dtEnd, int StoreID, List<ClassRec> Recs)
		{
			Recs.Clear();
			if (Connection.State != System.Data.ConnectionState.Open) return false;
			// A record falls in the period either by its document's date or, if it has no
			// document, by its own DT. The end bound is exclusive, with one day added below.
			String Req = "SELECT Rec.*, Doc.Kind, " +
				"Component.ID AS c_id, Component.Name AS c_name, Component.Code, " +
				"Body.ID AS b_id, Body.Name AS b_name " +
				"FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) " +
				"LEFT JOIN Component ON (Rec.Comp = Component.ID) " +
				"LEFT JOIN Body ON (Component.Body = Body.ID) " +
				"WHERE ((Doc.Data >= @Begin AND Doc.Data < @End) OR " +
				"(Rec.Doc IS NULL AND Rec.DT >= @Begin AND Rec.DT < @End))";
			// A StoreID of 0 means all stores.
			if (StoreID != 0)
			{
				String Subset = StoreID.ToString();
				// StoreSubset receives the text by reference, so whatever it returns replaces the
				// single ID. With StoreID 5 and no change, the filter reads "Rec.Store IN (5)".
				StoreSubset(StoreID,ref Subset);
				// The subset is placed into the SQL as raw text, not as a parameter, so it must be
				// a comma-separated list of integers.
				Req += " AND Rec.Store IN (" + Subset + ")";
			}
			// Sorting by name and then ID keeps the records of two components with the same name
			// in separate runs.
			Req += " ORDER BY Component.Name, Component.ID";
			NpgsqlCommand Cmd = new NpgsqlCommand(Req, Connection);
			Cmd.Parameters.AddWithValue("@Begin", dtBegin.Date);
			// Adding one day before taking the date makes the exclusive end cover all of the final
			// day, so an end of day D becomes "< D+1 at 00:00".
			Cmd.Parameters.AddWithValue("@End", dtEnd.AddDays(1).Date);
			Adapter.SelectCommand = Cmd;
			DataSet DS = new DataSet();
			Adapter.Fill(DS);
			int N = 0;
			foreach (DataRow DR in DS.Tables[0].Rows)
			{
				N++;
				ClassRec e = new ClassRec();
				e.SN = N;
				// A record whose component row is missing has a NULL c_id and keeps the default
				// component ID.
				if (!DR.IsNull("c_id")) e.Comp.ID = (Int32)DR["c_id"];
				if (!DR.IsNull("c_name")) e.Comp.Name = (String)DR["c_name"];
				if (!DR.IsNull("Code")) e.Comp.Code = (String)DR["Code"];
				if (!DR.IsNull("b_id")) e.Comp.Body.ID = (Int32)DR["b_id"];
				if (!DR.IsNull("b_name")) e.Comp.Body.Name = (String)DR["b_name"];
				// Only the document's Kind is copied, not its date or number.
				if (!DR.IsNull("Kind")) e.Doc.Kind = (ClassDoc.enumKind)DR["Kind"];
				e.Num = Convert.ToDecimal(DR["Num"]);
				e.Price = Convert.ToSingle(DR["Price"]);
				if (!DR.IsNull("TaxRate")) e.TaxRate = (Int32)DR["TaxRate"];
				if (!DR.IsNull("Event")) e.EventCode = (ClassRec.enumEvent)DR["Event"];
				if (!DR.IsNull("ItemID")) e.Item = new ClassProduct() { ID = (Int32)DR["ItemID"] };
				Recs.Add(e);
			}
			return true;
		}

		/// <summary>
		/// Выборка по номенклатуре.
		/// </summary>
		/// <param name="Filter">Фильтр.</param>
		/// <param name="Recs">Список записей.</param>
		public override Boolean RecsLoadByComponent(ClassFilterRec Filter, List<ClassRec> Recs)
		{
			Recs.Clear();
			if (Connection.State != System.Data.ConnectionState.Open) return false;
			// Doc.Data is selected under its own name, and the loop below uses it to override
			// Rec.DT.
			String Req = "SELECT Rec.*, Component.Name AS c_name, Doc.Data, Providers.Name as p_name, ";
			Req += "Unit.ID AS uid, Unit.Symbol AS u_sym, Curr.ID AS cid, Curr.Symbol AS c_sym ";
			Req += "FROM Rec LEFT JOIN Component ON (Rec.Comp = Component.ID) ";
			Req += "LEFT JOIN Doc ON (Rec.Doc = Doc.ID) ";
			Req += "LEFT JOIN Curr ON (Rec.CurrID = Curr.ID) ";
			Req += "LEFT JOIN Unit ON (Rec.UnitID = Unit.ID) ";
			Req += "LEFT JOIN Providers ON (Doc.Provider = Providers.ID) ";
			Req += "WHERE Rec.ID > 0";
			// The same Event value is compared with both the document kind and the record event,
			// so a row matches when either column equals it.
			if (Filter.Event != ClassRec.enumEvent.Empty)
			{
				Req += " AND (Doc.Kind = @Event OR Rec.Event = @Event)";
			}	
			if (Filter.CompID != 0)
			{
				Req += " AND (Rec.Comp = @ComponentID)";
			}
			// Filtering on Providers.ID excludes every record without a document or whose document
			// has no provider.
			if (Filter.Provider.ID != 0)
			{
				Req += " AND (Providers.ID = @ProviderID)";
			}
			// The period rule is the same as in RecsLoadByComponents: the document date when a
			// document exists, otherwise the record's DT.
			if (Filter.IsPeriod) Req += " AND ((Doc.Data >= @Begin AND Doc.Data < @End) OR (Rec.Doc IS NULL AND Rec.DT >= @Begin AND Rec.DT < @End))";
			Req += " ORDER BY Component.Name, Doc.Data, Providers.Name";
			NpgsqlCommand Cmd = new NpgsqlCommand(Req, Connection);
			if (Filter.Event != ClassRec.enumEvent.Empty)
			{
				Cmd.Parameters.AddWithValue("@Event", (Int32)Filter.Event);
			}	
			if (Filter.CompID != 0)
			{
				Cmd.Parameters.AddWithValue("@ComponentID", Filter.CompID);
			}
			if (Filter.Provider.ID != 0)
			{
				Cmd.Parameters.AddWithValue("@ProviderID", Filter.Provider.ID);
			}
			if (Filter.IsPeriod) {
				Cmd.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
				// As elsewhere, adding one day to DTEnd makes the last day fully included.
				Cmd.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
			}
			Adapter.SelectCommand = Cmd;
			DataSet DS = new DataSet();
			Adapter.Fill(DS);
			int N = 0;
			foreach (DataRow DR in DS.Tables[0].Rows)
			{
				N++;
				ClassRec Rec = new ClassRec();
				Rec.SN = N;
				// Rec.ID is not copied in this loader, so every record has the default ID. Its SN
				// is the only position marker.
				if (!DR.IsNull("Comp")) Rec.Comp.ID = (Int32)DR["Comp"];
				if (!DR.IsNull("c_name")) Rec.Comp.Name = (String)DR["c_name"];
				if (!DR.IsNull("DT")) Rec.Doc.Data = (DateTime)DR["DT"];
				// The document date overwrites DT when both are present, which is the opposite
				// precedence to RecsLoad. A record with a document always shows the document's
				// date.
				if (!DR.IsNull("Data")) Rec.Doc.Data = (DateTime)DR["Data"];
				// The provider name goes into the nested Doc.Provider, and only the name is set.
				if (!DR.IsNull("p_name")) Rec.Doc.Provider.Name = (String)DR["p_name"];
				if (!DR.IsNull("uid")) Rec.Unit.ID = (Int32)DR["uid"];
				if (!DR.IsNull("u_sym")) Rec.Unit.Symbol = (String)DR["u_sym"];
				Rec.Num = Convert.ToDecimal(DR["Num"]);
				Rec.Price = Convert.ToSingle(DR["Price"]);
				if (!DR.IsNull("cid")) Rec.Curr.ID = (Int32)DR["cid"];
				if (!DR.IsNull("c_sym")) Rec.Curr.Symbol = (String)DR["c_sym"];
				if (!DR.IsNull("TaxRate")) Rec.TaxRate = (Int32)DR["TaxRate"];
				Recs.Add(Rec);
			}
			return true;
		}
	}
}

/*
 * Persists correction documents (CorrInv) and their lines (CorrPos) in SQL Server through the
 * shared Connection and Adapter fields of ClassDB_SQL. Load methods clear the caller's list and
 * refuse to run unless the connection is already open. They then fill a DataSet and map each row
 * to a new object, numbering the objects by SN in read order. Add methods insert a row, then reuse
 * the same command on the same connection to read SELECT @@IDENTITY and copy the new key into the
 * object. Edit and delete methods run a single statement and turn any exception into false.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;

namespace Comp
{
    public partial class ClassDB_SQL : ClassDB
    {
        /// <summary>
        /// Reads every correction document, ordered by Data, into Items. Returns false with Items
        /// left empty when the connection is not open. Exceptions from Fill are not caught and
        /// reach the caller.
        /// </summary>
        public override bool CorrInvsLoad(ClassList<ClassCorrInv> Items)
        {
            // Очистка массива
            Items.Clear();

            // Проверка соединения
            if (Connection.State != ConnectionState.Open)
            {
                // Error: Подключение к базе данных не выполнено !
                return false;
            }

            // Запрос данных
            SqlCommand Command = new SqlCommand("SELECT * FROM CorrInv ORDER BY Data", Connection);

            // Adapter is a field shared by all load methods, so each load sets its own
            // SelectCommand before filling.
            Adapter.SelectCommand = Command;

            DataSet Ds = new DataSet();

            // Выполнение команды
            Adapter.Fill(Ds);

            // The query yields a single result set, so only Tables[0] is read.
            foreach (DataRow Row in Ds.Tables[0].Rows)
            {
                ClassCorrInv Item = new ClassCorrInv();

                // SN is a 1-based running number: because Items was cleared, the first row gets 1
                // and the third gets 3.
                Item.SN = Items.Count + 1;
                Item.ID = (int)Row["ID"];
                // NULL columns are skipped, so those properties keep the values a new ClassCorrInv
                // starts with.
                if (Row.IsNull("Num") == false) Item.Num = (string)Row["Num"];
                if (Row.IsNull("Data") == false) Item.Data = (DateTime)Row["Data"];
                // Only the ID of the referenced user and document is set here; nothing else of
                // those objects is loaded.
                if (Row.IsNull("UserID") == false) Item.User.ID = (int)Row["UserID"];
                if (Row.IsNull("DocID") == false) Item.Doc.ID = (int)Row["DocID"];

                Items.Add(Item);
            }

            return true;
        }
        /// <summary>
        /// Returns the new row's ID, or 0 when the insert throws or no identity comes back. On
        /// success obj.ID is updated too.
        /// </summary>
        public override int CorrInvAdd(ClassCorrInv obj)
        {
            SqlCommand Command = new SqlCommand("INSERT INTO CorrInv ([Num], [Data], [UserID], [DocID]) VALUES (@Num, @Data, @UserID, @DocID)", Connection);

            Command.Parameters.AddWithValue("@Num", obj.Num);
            Command.Parameters.AddWithValue("@Data", obj.Data);

            // An ID of 0 means no link and is stored as NULL. The load method skips NULL, so such
            // a link stays unset after reloading.
            if (obj.User.ID != 0) Command.Parameters.AddWithValue("@UserID", obj.User.ID); else Command.Parameters.AddWithValue("@UserID", DBNull.Value);
            if (obj.Doc.ID != 0) Command.Parameters.AddWithValue("@DocID", obj.Doc.ID); else Command.Parameters.AddWithValue("@DocID", DBNull.Value);

            try
            {
                // Выполнение команды
                Command.ExecuteNonQuery();
            }
            catch
            {
                // The identity query is skipped here, so obj.ID keeps its previous value.
                return 0;
            }

            // Получение добавленного кода
            Command.CommandText = "SELECT @@IDENTITY";

            // Выполнение команды
            object NewID = Command.ExecuteScalar();

            // Ok
            if (NewID == DBNull.Value) return 0;

            // @@IDENTITY comes back as a numeric value rather than an int, hence Convert instead
            // of a cast.
            int res = System.Convert.ToInt32(NewID);

            // Ok
            if (res != 0) obj.ID = res;

            // A result of 0 leaves obj.ID unchanged, and callers can treat 0 as failure.
            return res;
        }
        public override bool CorrInvEdit(ClassCorrInv obj)
        {
            // Overwrites all four data columns of the row whose ID is obj.ID. An ID that matches
            // no row updates nothing and still returns true.
            SqlCommand Command = new SqlCommand("UPDATE CorrInv SET [Num] = @Num, [Data] = @Data, [UserID] = @UserID, [DocID] = @DocID WHERE [ID] = @ID", Connection);

            Command.Parameters.AddWithValue("@Num", obj.Num);
            Command.Parameters.AddWithValue("@Data", obj.Data);

            if (obj.User.ID != 0) Command.Parameters.AddWithValue("@UserID", obj.User.ID); else Command.Parameters.AddWithValue("@UserID", DBNull.Value);
            if (obj.Doc.ID != 0) Command.Parameters.AddWithValue("@DocID", obj.Doc.ID); else Command.Parameters.AddWithValue("@DocID", DBNull.Value);
            Command.Parameters.AddWithValue("@ID", obj.ID);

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
        /// Deletes one document row by key. Its CorrPos lines are not touched here and are removed
        /// through CorrPosDel or CorrPosDelAll.
        /// </summary>
        public override bool CorrInvDel(int ID)
        {
            SqlCommand Command = new SqlCommand("DELETE FROM CorrInv WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
            try
            {
                // Выполнение команды
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Empties the whole CorrInv table; CorrPos is cleared separately by CorrPosDelAll.
        /// </summary>
        public override bool CorrInvsDel()
        {
            SqlCommand Command = new SqlCommand("DELETE FROM CorrInv", Connection);
            try
            {
                // Выполнение команды
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads the lines of one correction document, or all lines when CorrInvID is 0. There is
        /// no ORDER BY, so lines come in whatever order the server returns.
        /// </summary>
        public override bool CorrPossLoad(int CorrInvID, ClassList<ClassCorrPos> Items)
        {
            // Очистка массива
            Items.Clear();

            // Проверка соединения
            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            // Запрос данных
            string strSQLCommand = "SELECT * FROM CorrPos WHERE ID > 0";
            // The fixed ID > 0 condition lets the optional filter be appended with AND. For
            // CorrInvID = 7 the text becomes SELECT * FROM CorrPos WHERE ID > 0 AND CorrInvID =
            // @CorrInvID.
            if (CorrInvID != 0) strSQLCommand += " AND CorrInvID = @CorrInvID";

            SqlCommand Command = new SqlCommand(strSQLCommand, Connection);

            if (CorrInvID != 0) Command.Parameters.AddWithValue("@CorrInvID", CorrInvID);

            Adapter.SelectCommand = Command;

            DataSet Ds = new DataSet();

            // Выполнение команды
            Adapter.Fill(Ds);

            foreach (DataRow Row in Ds.Tables[0].Rows)
            {
                ClassCorrPos Item = new ClassCorrPos();

                Item.SN = Items.Count + 1;
                Item.ID = (int)Row["ID"];
                if (Row.IsNull("CorrInvID") == false) Item.CorrInv.ID = (int)Row["CorrInvID"];
                if (Row.IsNull("RecID") == false) Item.Rec.ID = (int)Row["RecID"];
                // Direct unboxing needs exact column types: quantities must arrive as decimal and
                // prices as a single-precision float (SQL real), otherwise the cast throws.
                if (Row.IsNull("OldQty") == false) Item.OldQty = (decimal)Row["OldQty"];
                if (Row.IsNull("NewQty") == false) Item.NewQty = (decimal)Row["NewQty"];
                if (Row.IsNull("OldPrice") == false) Item.OldPrice =(float) Row["OldPrice"];
                if (Row.IsNull("NewPrice") == false) Item.NewPrice = (float)Row["NewPrice"];

                Items.Add(Item);
            }

            return true;
        }
        public override int CorrPosAdd(ClassCorrPos obj)
        {
            SqlCommand Command = new SqlCommand("INSERT INTO CorrPos ([CorrInvID], [RecID], [OldQty], [NewQty], [OldPrice], [NewPrice]) VALUES (@CorrInvID, @RecID, @OldQty, @NewQty, @OldPrice, @NewPrice)", Connection);

            Command.Parameters.AddWithValue("@CorrInvID", obj.CorrInv.ID);
            Command.Parameters.AddWithValue("@RecID", obj.Rec.ID);
            Command.Parameters.AddWithValue("@OldQty", obj.OldQty);
            Command.Parameters.AddWithValue("@NewQty", obj.NewQty);
            Command.Parameters.AddWithValue("@OldPrice", obj.OldPrice);
            Command.Parameters.AddWithValue("@NewPrice", obj.NewPrice);

            try
            {
                // Выполнение команды
                Command.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            // Получение добавленного кода
            Command.CommandText = "SELECT @@IDENTITY";

            // Выполнение команды
            object NewID = Command.ExecuteScalar();

            // Ok
            if (NewID == DBNull.Value) return 0;

            int res = System.Convert.ToInt32(NewID);

            // Ok
            if (res != 0) obj.ID = res;

            return res;
        }
        public override bool CorrPosEdit(ClassCorrPos obj)
        {
            // Rewrites every column of the line with ID obj.ID, including its parent document and
            // record links.
            SqlCommand Command = new SqlCommand("UPDATE CorrPos SET [CorrInvID] = @CorrInvID, [RecID] = @RecID, [OldQty] = @OldQty, [NewQty] = @NewQty, [OldPrice] = @OldPrice, [NewPrice] = @NewPrice WHERE [ID] = @ID", Connection);

            Command.Parameters.AddWithValue("@CorrInvID", obj.CorrInv.ID);
            Command.Parameters.AddWithValue("@RecID", obj.Rec.ID);
            Command.Parameters.AddWithValue("@OldQty", obj.OldQty);
            Command.Parameters.AddWithValue("@NewQty", obj.NewQty);
            Command.Parameters.AddWithValue("@OldPrice", obj.OldPrice);
            Command.Parameters.AddWithValue("@NewPrice", obj.NewPrice);
            Command.Parameters.AddWithValue("@ID", obj.ID);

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
        public override bool CorrPosDel(int ID)
        {
            SqlCommand Command = new SqlCommand("DELETE FROM CorrPos WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
            try
            {
                // Выполнение команды
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Removes the lines of every document at once.
        /// </summary>
        public override bool CorrPosDelAll()
        {
            SqlCommand Command = new SqlCommand("DELETE FROM CorrPos", Connection);
            try
            {
                // Выполнение команды
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
}

/*
 * Manages specification headers in the Spec table. Each header is tied to a product and carries a
 * modification number, a date, a user, a note and a state from ClassEsiInfo.eState. Loading,
 * inserting, editing and deleting follow the same open-connection, DataSet and @@IDENTITY patterns
 * as the other ClassDB_SQL parts. The edit method does not write State. State changes through
 * EsiInfoActive, which first demotes any Active spec of the same product to Old and then activates
 * the chosen one, and through EsiInfoDraft. EsiInfoGetMaxVersion reports a product's highest
 * modification number, and EsiInfoDel removes the spec's SpecPos rows before the spec itself.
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
        /// Loads the specs of one product sorted by Mod, or of all products when ProductID is 0.
        /// Returns false with an empty list if the connection is closed.
        /// </summary>
        public override bool EsiInfosLoad(int ProductID, ClassList<ClassEsiInfo> EsiInfos)
        {
            // Очистка массива
            EsiInfos.Clear();

            // Проверка соединения
            if (Connection.State != ConnectionState.Open)
            {
               return false;
            }

            // Запрос данных
            string strSQLCommand = "SELECT * FROM Spec WHERE ID > 0";
            if (ProductID != 0) strSQLCommand += " AND ProductID = @ProductID";
            strSQLCommand += " ORDER BY Mod";

            SqlCommand Command = new SqlCommand(strSQLCommand, Connection);
            if (ProductID != 0) Command.Parameters.AddWithValue("@ProductID", ProductID);

            Adapter.SelectCommand = Command;

            DataSet Ds = new DataSet();

            // Выполнение команды
            Adapter.Fill(Ds);

            foreach (DataRow Row in Ds.Tables[0].Rows)
            {
                ClassEsiInfo Item = new ClassEsiInfo();

                Item.SN = EsiInfos.Count + 1;
                Item.ID = (int)Row["ID"];
                // ProductID is read without a NULL check, so every Spec row must have one or the
                // cast throws.
                Item.Product.ID = (int)Row["ProductID"];
                if (Row.IsNull("Mod") == false) Item.Modification = (int)Row["Mod"];
                if (Row.IsNull("Data") == false) Item.Data = (DateTime)Row["Data"];
                if (Row.IsNull("UserID") == false) Item.User.ID = (int)Row["UserID"];
                // The stored integer is cast straight to eState, so the column holds the enum's
                // numeric values.
                if (Row.IsNull("State") == false) Item.State = (ClassEsiInfo.eState)Row["State"];
                if (Row.IsNull("Note") == false) Item.Note = (string)Row["Note"];

                EsiInfos.Add(Item);
            }

            return true;
        }
        public override int EsiInfoAdd(ClassEsiInfo obj)
        {
            SqlCommand Command = new SqlCommand("INSERT INTO Spec ([ProductID], [Mod], [Data], [UserID], [State], [Note]) VALUES (@ProductID, @Mod, @Data, @UserID, @State, @Note)", Connection);

            Command.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            Command.Parameters.AddWithValue("@Mod", obj.Modification);
            // Data is nullable here; when it has no value, NULL is written to the column.
            if (obj.Data.HasValue) Command.Parameters.AddWithValue("@Data", obj.Data); else Command.Parameters.AddWithValue("@Data", DBNull.Value);
            if (obj.User.ID != 0) Command.Parameters.AddWithValue("@UserID", obj.User.ID); else Command.Parameters.AddWithValue("@UserID", DBNull.Value);
            // The enum is stored as its int value, matching the cast used when loading.
            Command.Parameters.AddWithValue("@State", (int)obj.State);
            Command.Parameters.AddWithValue("@Note", obj.Note);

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
        public override bool EsiInfoEdit(ClassEsiInfo obj)
        {
            // ProductID and State are left unchanged; state moves only through EsiInfoActive and
            // EsiInfoDraft.
            SqlCommand Command = new SqlCommand("UPDATE [Spec] SET [Mod] = @Mod, [Data] = @Data, [UserID] = @UserID, [Note] = @Note WHERE [ID] = @ID", Connection);

            Command.Parameters.AddWithValue("@Mod", obj.Modification);
            if (obj.Data.HasValue) Command.Parameters.AddWithValue("@Data", obj.Data); else Command.Parameters.AddWithValue("@Data", DBNull.Value);
            if (obj.User.ID != 0) Command.Parameters.AddWithValue("@UserID", obj.User.ID); else Command.Parameters.AddWithValue("@UserID", DBNull.Value);
            Command.Parameters.AddWithValue("@Note", obj.Note);
            // Where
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
        /// Makes obj the product's Active spec and stores its Data. Demotion runs first so the
        /// chosen row ends up as the only Active one, even if it was already Active. For a product
        /// whose spec A is Active, activating B turns A into Old and B into Active.
        /// </summary>
        public override bool EsiInfoActive(ClassEsiInfo obj)
        {
            // Очистить все активные спецификации у изделия
            SqlCommand Command = new SqlCommand("UPDATE [Spec] SET [State] = @StateNew WHERE [ProductID] = @ProductID AND [State] = @StateOld", Connection);

            Command.Parameters.AddWithValue("@StateNew", (int)ClassEsiInfo.eState.Old);

            // Where
            Command.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            Command.Parameters.AddWithValue("@StateOld", (int)ClassEsiInfo.eState.Active);

            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            // A fresh command is built because its parameter set differs from the demotion step.
            Command = new SqlCommand("UPDATE [Spec] SET [State] = @State, [Data] = @Data WHERE [ID] = @ID", Connection);

            Command.Parameters.AddWithValue("@State", (int)ClassEsiInfo.eState.Active);
            if (obj.Data.HasValue) Command.Parameters.AddWithValue("@Data", obj.Data); else Command.Parameters.AddWithValue("@Data", DBNull.Value);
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
        /// Only State changes; the date and other columns keep their values.
        /// </summary>
        public override bool EsiInfoDraft(ClassEsiInfo obj)
        {
            SqlCommand Command = new SqlCommand("UPDATE [Spec] SET [State] = @State WHERE [ID] = @ID", Connection);

            // Statуs записи
            Command.Parameters.AddWithValue("@State", (int)ClassEsiInfo.eState.Draft);
            // Where
            Command.Parameters.AddWithValue("@ID", obj.ID);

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
        /// Position rows are deleted first so none is left pointing at a removed spec. If that
        /// delete throws, the spec row stays and false is returned.
        /// </summary>
        public override bool EsiInfoDel(int ID)
        {
            // Удаление из БД позиций спецификации
            SqlCommand Command = new SqlCommand("DELETE FROM [SpecPos] WHERE [SpecID] = @ID", Connection);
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

            // Удаление из БД элемента
            Command = new SqlCommand("DELETE FROM [Spec] WHERE [ID] = @ID", Connection);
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
        /// Only the Spec table is emptied; SpecPos rows are cleared separately by SpecPosDelAll.
        /// </summary>
        public override bool EsiInfosDel()
        {
            SqlCommand Command = new SqlCommand("DELETE FROM [Spec]", Connection);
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
        /// Returns -1 when the product has no specs, because MAX over no rows yields NULL. With Mod
        /// values 0, 1 and 3 it returns 3. Errors from ExecuteScalar are not caught.
        /// </summary>
        public override int EsiInfoGetMaxVersion(int ProductID)
        {
            // Значение по умолчанию
            int Version = -1;

            // Запрос
            SqlCommand Command = new SqlCommand("SELECT MAX ([Mod]) FROM Spec WHERE ProductID = @ProductID", Connection);

            Command.Parameters.AddWithValue("@ProductID", ProductID);

            // Выполнение команды
            object Obj = Command.ExecuteScalar();

            if (Obj != DBNull.Value) Version = System.Convert.ToInt32(Obj);

            // Ok
            return Version;
        }
    }
}

/*
 * Stores specification positions in the SpecPos table. Each position belongs to a spec by SpecID,
 * points at a technical document, product or component by ID, and carries a quantity. Loading
 * filters by spec, and adding uses the same @@IDENTITY pattern as the other ClassDB_SQL parts.
 * Editing changes only the quantity, and deletion works by position, by spec or over the whole
 * table.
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
        /// A SpecID of 0 loads the positions of all specs. Unlike the other loaders, this one does
        /// not assign SN.
        /// </summary>
        public override bool SpecPosLoad(int SpecID, ClassList<ClassSpecPos> Positions)
        {
            // Очистка массива
            Positions.Clear();

            // Проверка соединения
            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            // Запрос данных
            string strSQLCommand = "SELECT * FROM SpecPos WHERE ID > 0";
            if (SpecID != 0) strSQLCommand += " AND SpecID = @SpecID";

            SqlCommand Command = new SqlCommand(strSQLCommand, Connection);
            if (SpecID != 0) Command.Parameters.AddWithValue("@SpecID", SpecID);

            Adapter.SelectCommand = Command;

            DataSet Ds = new DataSet();

            // Выполнение команды
            Adapter.Fill(Ds);

            foreach (DataRow Row in Ds.Tables[0].Rows)
            {
                ClassSpecPos Item = new ClassSpecPos();

                Item.ID = (int)Row["ID"];
                // SpecID and Qty are read without NULL checks, so those columns must always hold a
                // value.
                Item.SpecID = (int)Row["SpecID"];
                if (Row.IsNull("TechDocID") == false) Item.TechDoc.ID = (int)Row["TechDocID"];
                if (Row.IsNull("ProductID") == false) Item.Product.ID = (int)Row["ProductID"];
                if (Row.IsNull("CompID") == false) Item.Comp.ID = (int)Row["CompID"];
                // Convert accepts any numeric column type, unlike a direct decimal cast.
                Item.Qty = System.Convert.ToDecimal(Row["Qty"]);

                Positions.Add(Item);
            }

            return true;
        }
        public override int SpecPosAdd(ClassSpecPos obj)
        {
            SqlCommand Command = new SqlCommand("INSERT INTO SpecPos (SpecID, TechDocID, ProductID, CompID, Qty) VALUES (@SpecID, @TechDocID, @ProductID, @CompID, @Qty)", Connection);

            Command.Parameters.AddWithValue("@SpecID", obj.SpecID);

            // Each zero reference is stored as NULL, and on load a NULL column leaves the matching
            // ID untouched.
            if (obj.TechDoc.ID != 0) Command.Parameters.AddWithValue("@TechDocID", obj.TechDoc.ID); else Command.Parameters.AddWithValue("@TechDocID", DBNull.Value);
            if (obj.Product.ID != 0) Command.Parameters.AddWithValue("@ProductID", obj.Product.ID); else Command.Parameters.AddWithValue("@ProductID", DBNull.Value);
            if (obj.Comp.ID != 0) Command.Parameters.AddWithValue("@CompID", obj.Comp.ID); else Command.Parameters.AddWithValue("@CompID", DBNull.Value);

            Command.Parameters.AddWithValue("@Qty", obj.Qty);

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

            // On success the new key is copied into obj.ID as well as returned; 0 signals failure.
            int res = System.Convert.ToInt32(NewID);

            // Ok
            if (res != 0) obj.ID = res;

            return res;
        }
        public override bool SpecPosEdit(ClassSpecPos obj)
        {
            // Only Qty is updated, so this method cannot change what a position refers to.
            SqlCommand Command = new SqlCommand("UPDATE SpecPos SET Qty = @Qty WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("@Qty", obj.Qty);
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
        public override bool SpecPosDel(int ID)
        {
            SqlCommand Command = new SqlCommand("DELETE FROM SpecPos WHERE ID = @ID", Connection);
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
        /// Removes every position of one spec; this is the same statement EsiInfoDel runs before
        /// deleting the spec.
        /// </summary>
        public override bool SpecPosDelBySpec(int SpecID)
        {
            SqlCommand Command = new SqlCommand("DELETE FROM SpecPos WHERE SpecID = @SpecID", Connection);
            Command.Parameters.AddWithValue("@SpecID", SpecID);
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
        /// Empties SpecPos for all specs without touching Spec.
        /// </summary>
        public override bool SpecPosDelAll()
        {
            SqlCommand Command = new SqlCommand("DELETE FROM SpecPos", Connection);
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

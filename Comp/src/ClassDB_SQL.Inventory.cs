/*
 * Persists inventory-count documents (Inventory) and their lines (InventoryPos). Each line records
 * a store, a component or product, a Qty value held as QtyDoc, and QtyFact. Load methods need an
 * open connection, fill a DataSet through the shared Adapter and number items by SN in read order.
 * Add methods insert a row and read the new key with SELECT @@IDENTITY on the same command. Only
 * InventoryAdd attaches the class's Transaction field to its command; the other commands here do
 * not set one. Document and line tables are cleared by separate methods, so deleting documents
 * leaves their lines.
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
        /// Loads all inventory documents ordered by Data. Returns false with the list empty when
        /// the connection is closed.
        /// </summary>
        public override bool InventoriesLoad(ClassList<ClassInventory> Inventories)
        {
            // Очистка массива
            Inventories.Clear();

            // Проверка соединения
            if (Connection.State != ConnectionState.Open)
            {
                // Error: Подключение к базе данных не выполнено !
                return false;
            }

            // Запрос данных
            SqlCommand Command = new SqlCommand("SELECT * FROM Inventory ORDER BY Data", Connection);

            Adapter.SelectCommand = Command;

            DataSet Ds = new DataSet();

            // Выполнение команды
            Adapter.Fill(Ds);

            foreach (DataRow Row in Ds.Tables[0].Rows)
            {
                ClassInventory Item = new ClassInventory();

                Item.SN = Inventories.Count + 1;
                Item.ID = (int)Row["ID"];
                if (Row.IsNull("Num") == false) Item.Num = (string)Row["Num"];
                if (Row.IsNull("Data") == false) Item.Data = (DateTime)Row["Data"];
                // State holds the numeric value of ClassInventory.enumState, matching the int
                // written by the add and edit methods.
                if (Row.IsNull("State") == false) Item.State = (ClassInventory.enumState)Row["State"];
                if (Row.IsNull("PersonID") == false) Item.Person.ID = (int)Row["PersonID"];
                if (Row.IsNull("StoreID") == false) Item.Store.ID = (int)Row["StoreID"];
                if (Row.IsNull("Note") == false) Item.Note = (string)Row["Note"];

                Inventories.Add(Item);
            }

            return true;
        }
        public override int InventoryAdd(ClassInventory obj)
        {
            SqlCommand Command = new SqlCommand("INSERT INTO [Inventory] ([Num], [Data], [State], [PersonID], [StoreID], [Note]) VALUES (@Num, @Data, @State, @PersonID, @StoreID, @Note)", Connection);

            // Задание транзации
            Command.Transaction = Transaction;

            Command.Parameters.AddWithValue("@Num", obj.Num);
            Command.Parameters.AddWithValue("@Data", obj.Data);
            Command.Parameters.AddWithValue("@State", (int)obj.State);
            // Zero person or store IDs are stored as NULL, and a NULL column leaves the loaded ID
            // unset.
            if (obj.Person.ID != 0) Command.Parameters.AddWithValue("@PersonID", obj.Person.ID); else Command.Parameters.AddWithValue("@PersonID", DBNull.Value);
            if (obj.Store.ID != 0) Command.Parameters.AddWithValue("@StoreID", obj.Store.ID); else Command.Parameters.AddWithValue("@StoreID", DBNull.Value);
            Command.Parameters.AddWithValue("@Note", obj.Note);

            try
            {
                // Выполнение команды
                Command.ExecuteNonQuery();
            }
            catch
            {
                // If the insert fails, 0 is returned without querying the identity.
                return 0;
            }

            // Получение добавленного кода
            Command.CommandText = "SELECT @@IDENTITY";

            // Выполнение команды
            object NewID = Command.ExecuteScalar();

            // Ok
            if (NewID == DBNull.Value) return 0;

            // @@IDENTITY arrives as a numeric value, so Convert is used; a NULL result was already
            // mapped to 0 above.
            return System.Convert.ToInt32(NewID);
        }
        public override bool InventoryEdit(ClassInventory obj)
        {
            // Rewrites all header columns of the document whose ID is obj.ID, including State.
            SqlCommand Command = new SqlCommand("UPDATE [Inventory] SET [Num] = @Num, [Data] = @Data, [State] = @State, [PersonID] = @PersonID, [StoreID] = @StoreID, [Note] = @Note WHERE [ID] = @ID", Connection);

            Command.Parameters.AddWithValue("@Num", obj.Num);
            Command.Parameters.AddWithValue("@Data", obj.Data);
            Command.Parameters.AddWithValue("@State", (int)obj.State);
            if (obj.Person.ID != 0) Command.Parameters.AddWithValue("@PersonID", obj.Person.ID); else Command.Parameters.AddWithValue("@PersonID", DBNull.Value);
            if (obj.Store.ID != 0) Command.Parameters.AddWithValue("@StoreID", obj.Store.ID); else Command.Parameters.AddWithValue("@StoreID", DBNull.Value);
            Command.Parameters.AddWithValue("@Note", obj.Note);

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
        /// The document's lines stay in place; InventoryPosDelByDoc removes them.
        /// </summary>
        public override bool InventoryDel(int ID)
        {
            SqlCommand Command = new SqlCommand("DELETE FROM [Inventory] WHERE [ID] = @ID", Connection);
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
        /// Only the header table is emptied; InventoriesPosDel clears the lines.
        /// </summary>
        public override bool InventoriesDel()
        {
            SqlCommand Command = new SqlCommand("DELETE FROM [Inventory]", Connection);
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
        /// Loads the lines of one document, or of all documents when InventoryID is 0, in server
        /// order.
        /// </summary>
        public override bool InventoryPosLoad(int InventoryID, ClassList<ClassInventoryPos> Positions)
        {
            // Очистка массива
            Positions.Clear();

            // Проверка соединения
            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            // Запрос данных
            string strSQLCommand = "SELECT * FROM InventoryPos WHERE ID > 0";
            // The fixed ID > 0 clause lets the InventoryID filter be appended with AND.
            if (InventoryID != 0) strSQLCommand += " AND InventoryID = @InventoryID";

            SqlCommand Command = new SqlCommand(strSQLCommand, Connection);

            if (InventoryID != 0) Command.Parameters.AddWithValue("@InventoryID", InventoryID);

            Adapter.SelectCommand = Command;

            DataSet Ds = new DataSet();

            // Выполнение команды
            Adapter.Fill(Ds);

            foreach (DataRow Row in Ds.Tables[0].Rows)
            {
                ClassInventoryPos Item = new ClassInventoryPos();

                Item.SN = Positions.Count + 1;
                Item.ID = (int)Row["ID"];
                
                // InventoryID has no NULL check, so every line must carry a document ID or the
                // cast throws.
                Item.Inventory.ID = (int)Row["InventoryID"];

                if (Row.IsNull("StoreID") == false) Item.Store.ID = (int)Row["StoreID"];
                if (Row.IsNull("CompID") == false) Item.Comp.ID = (int)Row["CompID"];
                if (Row.IsNull("ProductID") == false) Item.Product.ID = (int)Row["ProductID"];
                // The Qty column feeds QtyDoc. Both quantities go through Convert, so any numeric
                // column type is accepted.
                if (Row.IsNull("Qty") == false) Item.QtyDoc = System.Convert.ToDecimal(Row["Qty"]);
                if (Row.IsNull("QtyFact") == false) Item.QtyFact = System.Convert.ToDecimal(Row["QtyFact"]);

                Positions.Add(Item);
            }

            return true;
        }
        /// <summary>
        /// Inventory.ID is written as given, while zero store, component and product IDs become
        /// NULL.
        /// </summary>
        public override int InventoryPosAdd(ClassInventoryPos obj)
        {
            SqlCommand Command = new SqlCommand("INSERT INTO InventoryPos (InventoryID, StoreID, CompID, ProductID, Qty, QtyFact) VALUES (@InventoryID, @StoreID, @CompID, @ProductID, @Qty, @QtyFact)", Connection);

            Command.Parameters.AddWithValue("@InventoryID", obj.Inventory.ID);

            if (obj.Store.ID != 0) Command.Parameters.AddWithValue("@StoreID", obj.Store.ID); else Command.Parameters.AddWithValue("@StoreID", DBNull.Value);
            if (obj.Comp.ID != 0) Command.Parameters.AddWithValue("@CompID", obj.Comp.ID); else Command.Parameters.AddWithValue("@CompID", DBNull.Value);
            if (obj.Product.ID != 0) Command.Parameters.AddWithValue("@ProductID", obj.Product.ID); else Command.Parameters.AddWithValue("@ProductID", DBNull.Value);

            // QtyDoc is stored in the Qty column, the inverse of the load mapping.
            Command.Parameters.AddWithValue("@Qty", obj.QtyDoc);
            Command.Parameters.AddWithValue("@QtyFact", obj.QtyFact);
    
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

            // On success the new key is copied into obj.ID as well as returned.
            int res = System.Convert.ToInt32(NewID);

            // Ok
            if (res != 0) obj.ID = res;

            return res;
        }
        public override bool InventoryPosEdit(ClassInventoryPos obj)
        {
            // Only the two quantity columns change; the store, component and product links stay as
            // inserted.
            SqlCommand Command = new SqlCommand("UPDATE InventoryPos SET Qty = @Qty, QtyFact = @QtyFact WHERE ID = @ID", Connection);

            Command.Parameters.AddWithValue("@Qty", obj.QtyDoc);
            Command.Parameters.AddWithValue("@QtyFact", obj.QtyFact);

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
        public override bool InventoryPosDel(int ID)
        {
            SqlCommand Command = new SqlCommand("DELETE FROM InventoryPos WHERE ID = @ID", Connection);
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
        /// Removes all lines of one document; used together with InventoryDel, it drops a document
        /// fully.
        /// </summary>
        public override bool InventoryPosDelByDoc(int InventoryID)
        {
            SqlCommand Command = new SqlCommand("DELETE FROM InventoryPos WHERE InventoryID = @InventoryID", Connection);
            Command.Parameters.AddWithValue("@InventoryID", InventoryID);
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
        /// Empties InventoryPos for all documents.
        /// </summary>
        public override bool InventoriesPosDel()
        {
            SqlCommand Command = new SqlCommand("DELETE FROM InventoryPos", Connection);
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

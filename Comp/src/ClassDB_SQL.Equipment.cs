/*
 * Moves records between SQL Server tables and the application's list and entity objects through
 * the Connection, Transaction and Adapter members that the rest of the class supplies. The load
 * methods empty the target list first and return false if the connection is not open. Otherwise
 * they run a SELECT through the shared Adapter into a fresh DataSet and copy each row into a new
 * object, skipping null columns so the object's defaults remain. The int-returning add methods
 * insert a row, then query @@IDENTITY on the same command and return the new key, or 0 on failure.
 * Edit and delete methods report only whether the command threw, and a reference ID of 0 is
 * usually written as NULL.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Windows.Forms;

namespace Comp
{
    public partial class ClassDB_SQL : ClassDB
    {
        #region Операции ------------------------------------

        /// <summary>
        /// Inserts one operation and returns its generated ID, or 0 when the insert throws or no
        /// identity value comes back. For example, an insert that creates key 42 returns 42.
        /// </summary>
        public override int OperationAdd(ClassOperation obj)
        {
            SqlCommand command = new SqlCommand("INSERT INTO [Operation] ([Name], [Code], [Parent]) VALUES (@Name, @Code, @Parent)", Connection);
            // Enlists the insert in the shared Transaction, so it commits or rolls back with the
            // other statements in it; with no transaction open the property is null and the
            // command runs on its own.
            command.Transaction = Transaction;
            command.Parameters.AddWithValue("@Name", obj.Name);
            command.Parameters.AddWithValue("@Code", obj.Code);
            // A Parent of 0 means "no parent" and is stored as NULL, so this method never writes 0
            // into the Parent column.
            if (obj.Parent != 0)
            {
                command.Parameters.AddWithValue("@Parent", obj.Parent);
            }
            else
            {
                command.Parameters.AddWithValue("@Parent", DBNull.Value);
            }
            // Any exception from the insert is swallowed and turned into the failure value 0, so
            // the caller gets no error detail.
            try
            {
                command.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }
            // Reuses the same command, which keeps the same connection and transaction; @@IDENTITY
            // returns the last identity value generated on this connection. The old parameters
            // stay attached but the new text does not use them, and because this call is outside
            // the try an error here reaches the caller.
            command.CommandText = "SELECT @@IDENTITY";
            object o = command.ExecuteScalar();
            // @@IDENTITY is NULL when no identity value has been generated on the connection, and
            // that case is reported as 0, like a failed insert.
            if (o == DBNull.Value)
            {
                return 0;
            }
            else
            {
                // @@IDENTITY comes back as numeric(38,0), which SqlClient hands over as decimal,
                // so Convert.ToInt32 is used where a direct (int) cast would throw.
                return Convert.ToInt32(o);
            }
        }

        /// <summary>
        /// Overwrites Name, Code and Parent of the row whose ID matches obj.ID. The row count from
        /// ExecuteNonQuery is ignored, so true also comes back when no row has that ID.
        /// </summary>
        public override bool OperationEdit(ClassOperation obj)
        {
            SqlCommand command = new SqlCommand("UPDATE [Operation] SET [Name] = @Name, [Code] = @Code, [Parent] = @Parent WHERE [ID] = @ID", Connection);
            command.Parameters.AddWithValue("@Name", obj.Name);
            command.Parameters.AddWithValue("@Code", obj.Code);
            // Applies the same zero-to-NULL rule as OperationAdd, so saving an object whose Parent
            // is 0 clears an existing parent link.
            if (obj.Parent != 0)
            {
                command.Parameters.AddWithValue("@Parent", obj.Parent);
            }
            else
            {
                command.Parameters.AddWithValue("@Parent", DBNull.Value);
            }
            // The @ID parameter is added after the SET parameters; SqlClient binds by name, so the
            // order only needs to match the names in the text.
            command.Parameters.AddWithValue("@ID", obj.ID);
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

        /// <summary>
        /// Returns false only when the database rejects the delete by throwing; deleting an ID that
        /// does not exist still returns true.
        /// </summary>
        public override bool OperationDel(int ID)
        {
            SqlCommand command = new SqlCommand("DELETE FROM [Operation] WHERE [ID] = @ID", Connection);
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

        /// <summary>
        /// Deletes every row of the Operation table with no filter, and returns false only if the
        /// statement throws.
        /// </summary>
        public override bool OperationsDel()
        {
            SqlCommand command = new SqlCommand("DELETE FROM [Operation]", Connection);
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

        #region Справочник оборудования ------------------------------------

        /// <summary>
        /// Fills Items with all equipment reference entries sorted by Name. The list is cleared
        /// before the connection check, so a false return always leaves it empty instead of holding
        /// stale items.
        /// </summary>
        public override bool RefEquipmentsLoad(ClassList<ClassRefEquipment> Items)
        {
            Items.Clear();
            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }
            SqlCommand query = new SqlCommand("SELECT * FROM [RefEquipment] ORDER BY [Name]", Connection);
            // Adapter is shared by all load methods; its SelectCommand is replaced on every call,
            // so it keeps whichever query ran last.
            Adapter.SelectCommand = query;
            // A new DataSet on each call keeps rows from earlier loads out of the result;
            // Tables[0] is the single result set of the SELECT.
            DataSet dataset = new DataSet();
            Adapter.Fill(dataset);
            foreach (DataRow irow in dataset.Tables[0].Rows)
            {
                ClassRefEquipment newItem = new ClassRefEquipment();
                // ID is cast directly, so the column must hold a non-null int; the other columns
                // are copied only when not null, leaving the new object's defaults otherwise.
                newItem.ID = (int)irow["ID"];
                if (!irow.IsNull("Name"))
                    newItem.Name = (string)irow["Name"];
                if (!irow.IsNull("Code"))
                    newItem.Code = (string)irow["Code"];
                if (!irow.IsNull("Note"))
                    newItem.Note = (string)irow["Note"];
                Items.Add(newItem);
            }
            return true;
        }

        /// <summary>
        /// Inserts a reference entry and returns its new ID, or 0 when the insert throws or no
        /// identity comes back. Name, Code and Note are passed as they are, with no substitution of
        /// NULL.
        /// </summary>
        public override int RefEquipmentAdd(ClassRefEquipment obj)
        {
            SqlCommand command = new SqlCommand("INSERT INTO [RefEquipment] ([Name], [Code], [Note]) VALUES (@Name, @Code, @Note)", Connection);
            command.Transaction = Transaction;
            command.Parameters.AddWithValue("@Name", obj.Name);
            command.Parameters.AddWithValue("@Code", obj.Code);
            command.Parameters.AddWithValue("@Note", obj.Note);
            try
            {
                command.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }
            // Same identity lookup as in OperationAdd: it runs on the same command and connection,
            // and a failure here is not caught.
            command.CommandText = "SELECT @@IDENTITY";
            object o = command.ExecuteScalar();
            if (o == DBNull.Value)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(o);
            }
        }

        /// <summary>
        /// Overwrites Name, Code and Note of the row with obj.ID; true means only that no exception
        /// occurred, not that a row was changed.
        /// </summary>
        public override bool RefEquipmentEdit(ClassRefEquipment obj)
        {
            SqlCommand command = new SqlCommand("UPDATE [RefEquipment] SET [Name] = @Name, [Code] = @Code, [Note] = @Note WHERE [ID] = @ID", Connection);
            command.Parameters.AddWithValue("@Name", obj.Name);
            command.Parameters.AddWithValue("@Code", obj.Code);
            command.Parameters.AddWithValue("@Note", obj.Note);
            command.Parameters.AddWithValue("@ID", obj.ID);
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

        /// <summary>
        /// Removes one reference entry by key and returns false only when the delete throws.
        /// </summary>
        public override bool RefEquipmentDel(int ID)
        {
            SqlCommand command = new SqlCommand("DELETE FROM [RefEquipment] WHERE [ID] = @ID", Connection);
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

        /// <summary>
        /// Empties the RefEquipment table entirely, with false returned only on an exception.
        /// </summary>
        public override bool RefEquipmentsDel()
        {
            SqlCommand command = new SqlCommand("DELETE FROM [RefEquipment]", Connection);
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

        #region Оборудование ------------------------------------

        /// <summary>
        /// Fills Items with all equipment, each joined to its reference entry, person, workplace
        /// and department. LEFT JOINs keep equipment rows that lack any of these links; the missing
        /// side comes back as NULL columns, which the reader skips. The result is sorted by the
        /// reference entry's name, and entries with no reference name sort first, because SQL
        /// Server places NULLs first in ascending order.
        /// </summary>
        public override bool EquipmentsLoad(ClassList<ClassEquipment> Items)
        {
            Items.Clear();
            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }
            // Workplaces.Name and Depts.Name are aliased w_name and d_name so they do not collide
            // with RefEquipment.Name, which the row reader looks up under the plain column name
            // Name.
            SqlCommand query = new SqlCommand("SELECT Equipment.*, RefEquipment.Name, RefEquipment.Code, " +
                "Person.LastName, Person.FirstName, Person.SecondName, " +
                "Workplaces.Name AS w_name, " +
                "Depts.Name AS d_name " +
                "FROM Equipment LEFT JOIN RefEquipment ON (Equipment.RefEqID = RefEquipment.ID) LEFT JOIN Person ON (Equipment.PersonID = Person.ID) " +
                "LEFT JOIN Workplaces ON (Equipment.WorkplaceID = Workplaces.ID) " +
                "LEFT JOIN Depts ON (Equipment.DeptID = Depts.ID) " +
                "ORDER BY RefEquipment.Name", Connection);
            Adapter.SelectCommand = query;
            DataSet dataset = new DataSet();
            Adapter.Fill(dataset);
            foreach (DataRow irow in dataset.Tables[0].Rows)
            {
                ClassEquipment newItem = new ClassEquipment();
                newItem.ID = (int)irow["ID"];
                if (!irow.IsNull("Model"))
                    newItem.Model = (string)irow["Model"];
                if (!irow.IsNull("Inv"))
                    newItem.Inv = (string)irow["Inv"];
                // Each nested object (RefEquipment, Person, Workplace, Dept) gets its ID and
                // display fields only from non-null columns, so unlinked equipment keeps the
                // nested objects' default values.
                if (!irow.IsNull("RefEqID"))
                    newItem.RefEquipment.ID = (int)irow["RefEqID"];
                if (!irow.IsNull("Name"))
                    newItem.RefEquipment.Name = (string)irow["Name"];
                if (!irow.IsNull("Code"))
                    newItem.RefEquipment.Code = (string)irow["Code"];
                if (!irow.IsNull("PersonID"))
                    newItem.Person.ID = (int)irow["PersonID"];
                if (!irow.IsNull("LastName"))
                    newItem.Person.LastName = (string)irow["LastName"];
                if (!irow.IsNull("FirstName"))
                    newItem.Person.FirstName = (string)irow["FirstName"];
                if (!irow.IsNull("SecondName"))
                    newItem.Person.SecondName = (string)irow["SecondName"];
                if (!irow.IsNull("WorkplaceID"))
                    newItem.Workplace.ID = (int)irow["WorkplaceID"];
                if (!irow.IsNull("w_name"))
                    newItem.Workplace.Name = (string)irow["w_name"];
                if (!irow.IsNull("DeptID"))
                    newItem.Dept.ID = (int)irow["DeptID"];
                if (!irow.IsNull("d_name"))
                    newItem.Dept.Name = (string)irow["d_name"];
                // SN is a 1-based running number in the sorted order. Count is read before Add, so
                // the first row gets 1 and the third gets 3, and the numbers are rebuilt on every
                // load.
                newItem.SN = Items.Count + 1;
                Items.Add(newItem);
            }
            return true;
        }

        /// <summary>
        /// Inserts one equipment record and returns its new ID, or 0 on failure. RefEquipment.ID is
        /// written as it is even when 0, while Person, Workplace and Dept IDs of 0 become NULL. For
        /// example, Person.ID 0 and Workplace.ID 7 store PersonID NULL and WorkplaceID 7.
        /// </summary>
        public override int EquipmentAdd(ClassEquipment obj)
        {
            SqlCommand command = new SqlCommand("INSERT INTO [Equipment] ([RefEqID], [Model], [Inv], [PersonID], [WorkplaceID], [DeptID]) VALUES (@RefEqID, @Model, @Inv, @PersonID, @WorkplaceID, @DeptID)", Connection);
            command.Transaction = Transaction;
            command.Parameters.AddWithValue("@RefEqID", obj.RefEquipment.ID);
            command.Parameters.AddWithValue("@Model", obj.Model);
            command.Parameters.AddWithValue("@Inv", obj.Inv);
            if (obj.Person.ID != 0)
            {
                command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@PersonID", DBNull.Value);
            }
            if (obj.Workplace.ID != 0)
            {
                command.Parameters.AddWithValue("@WorkplaceID", obj.Workplace.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@WorkplaceID", DBNull.Value);
            }
            if (obj.Dept.ID != 0)
            {
                command.Parameters.AddWithValue("@DeptID", obj.Dept.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@DeptID", DBNull.Value);
            }
            try
            {
                command.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }
            // Reads the new key on the same connection and transaction as the insert; an exception
            // from this query is not caught by the try above.
            command.CommandText = "SELECT @@IDENTITY";
            object o = command.ExecuteScalar();
            if (o == DBNull.Value)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(o);
            }
        }

        /// <summary>
        /// Overwrites all six data columns of the equipment row with obj.ID, using the same
        /// zero-to-NULL rule as EquipmentAdd. Saving an object whose Person.ID is 0 therefore
        /// clears the person link.
        /// </summary>
        public override bool EquipmentEdit(ClassEquipment obj)
        {
            SqlCommand command = new SqlCommand("UPDATE [Equipment] SET [RefEqID] = @RefEqID, [Model] = @Model, [Inv] = @Inv, " +
                "[PersonID] = @PersonID, [WorkplaceID] = @WorkplaceID, [DeptID] = @DeptID WHERE [ID] = @ID", Connection);
            command.Parameters.AddWithValue("@RefEqID", obj.RefEquipment.ID);
            command.Parameters.AddWithValue("@Model", obj.Model);
            command.Parameters.AddWithValue("@Inv", obj.Inv);
            if (obj.Person.ID != 0)
            {
                command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@PersonID", DBNull.Value);
            }
            if (obj.Workplace.ID != 0)
            {
                command.Parameters.AddWithValue("@WorkplaceID", obj.Workplace.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@WorkplaceID", DBNull.Value);
            }
            if (obj.Dept.ID != 0)
            {
                command.Parameters.AddWithValue("@DeptID", obj.Dept.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@DeptID", DBNull.Value);
            }
            command.Parameters.AddWithValue("@ID", obj.ID);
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

        /// <summary>
        /// Removes one equipment row by key; a missing ID still yields true.
        /// </summary>
        public override bool EquipmentDel(int ID)
        {
            SqlCommand command = new SqlCommand("DELETE FROM [Equipment] WHERE [ID] = @ID", Connection);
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

        /// <summary>
        /// Deletes all equipment rows unconditionally.
        /// </summary>
        public override bool EquipmentsDel()
        {
            SqlCommand command = new SqlCommand("DELETE FROM [Equipment]", Connection);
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

        #region Техкарты ------------------------------------

        /// <summary>
        /// Fills Recs with the positions of one product's tech card in Position order. Each
        /// position carries the code and name of its operation and of its reference equipment,
        /// fetched through LEFT JOINs under the aliases o_code, o_name, r_code and r_name.
        /// </summary>
        public override bool TechCardLoad(int ProductID, ClassList<ClassTechCardPos> Recs)
        {
            Recs.Clear();
            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }
            SqlCommand query = new SqlCommand("SELECT TechCard.*, Operation.Code AS o_code, Operation.Name AS o_name, " +
                "RefEquipment.Code AS r_code, RefEquipment.Name AS r_name FROM TechCard " +
                "LEFT JOIN Operation ON (TechCard.OperationID = Operation.ID) " +
                "LEFT JOIN RefEquipment ON (TechCard.RefEqID = RefEquipment.ID) " +
                "WHERE ProductID = @ProductID ORDER BY Position", Connection);
            query.Parameters.AddWithValue("@ProductID", ProductID);
            Adapter.SelectCommand = query;
            DataSet dataset = new DataSet();
            Adapter.Fill(dataset);
            foreach (DataRow irow in dataset.Tables[0].Rows)
            {
                ClassTechCardPos newItem = new ClassTechCardPos();
                newItem.ID = (int)irow["ID"];
                // Position and OperationID are cast without a null check, so a NULL in either
                // column makes the cast throw InvalidCastException and aborts the load partway,
                // with Recs partly filled.
                newItem.Position = (int)irow["Position"];
                newItem.Operation.ID = (int)irow["OperationID"];
                if (!irow.IsNull("o_code"))
                    newItem.Operation.Code = (string)irow["o_code"];
                if (!irow.IsNull("o_name"))
                    newItem.Operation.Name = (string)irow["o_name"];
                if (!irow.IsNull("RefEqID"))
                    newItem.RefEquipment.ID = (int)irow["RefEqID"];
                if (!irow.IsNull("r_code"))
                    newItem.RefEquipment.Code = (string)irow["r_code"];
                if (!irow.IsNull("r_name"))
                    newItem.RefEquipment.Name = (string)irow["r_name"];
                // Convert.ToSingle accepts whatever numeric type the Duration column maps to
                // (double, decimal and so on) and narrows it to float; for example, a stored 1.5
                // becomes 1.5f.
                if (!irow.IsNull("Duration"))
                    newItem.Duration = Convert.ToSingle(irow["Duration"]);
                if (!irow.IsNull("Content"))
                    newItem.Content = (string)irow["Content"];
                if (!irow.IsNull("Path"))
                    newItem.Path = (string)irow["Path"];
                if (!irow.IsNull("Num"))
                    newItem.Num = (string)irow["Num"];
                if (!irow.IsNull("DocDes"))
                    newItem.DocDes = (string)irow["DocDes"];
                Recs.Add(newItem);
            }
            return true;
        }

        /// <summary>
        /// Inserts one tech card position and reports only success or failure; no identity is read,
        /// so the caller does not learn the new row's ID. ProductID and OperationID are written as
        /// they are, and only a RefEquipment ID of 0 becomes NULL.
        /// </summary>
        public override bool TechCardAdd(ClassTechCardPos obj)
        {
            SqlCommand command = new SqlCommand("INSERT INTO TechCard ([ProductID], [Position], " +
                "[OperationID], [RefEqID], [Duration], [Content], [Path], [Num], [DocDes]) VALUES (" +
                "@ProductID, @Position, @OperationID, @RefEqID, @Duration, @Content, @Path, @Num, @DocDes)", Connection);
            command.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            command.Parameters.AddWithValue("@Position", obj.Position);
            command.Parameters.AddWithValue("@OperationID", obj.Operation.ID);
            if (obj.RefEquipment.ID != 0)
            {
                command.Parameters.AddWithValue("@RefEqID", obj.RefEquipment.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@RefEqID", DBNull.Value);
            }
            command.Parameters.AddWithValue("@Duration", obj.Duration);
            command.Parameters.AddWithValue("@Content", obj.Content);
            command.Parameters.AddWithValue("@Path", obj.Path);
            command.Parameters.AddWithValue("@Num", obj.Num);
            command.Parameters.AddWithValue("@DocDes", obj.DocDes);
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

        /// <summary>
        /// Updates the descriptive columns of one position but leaves ProductID and Position
        /// unchanged. Moving a position goes through TechCardEditPos, so the two methods cover
        /// separate columns.
        /// </summary>
        public override bool TechCardEdit(ClassTechCardPos obj)
        {
            SqlCommand command = new SqlCommand("UPDATE TechCard SET " +
                "[OperationID] = @OperationID, [RefEqID] = @RefEqID, " +
                "[Duration] = @Duration, [Content] = @Content, " +
                "[Path] = @Path, [Num] = @Num, [DocDes] = @DocDes " + 
                "WHERE [ID] = @ID", Connection);
            command.Parameters.AddWithValue("@OperationID", obj.Operation.ID);
            // A RefEquipment ID of 0 is saved as NULL, which clears the equipment link for this
            // position.
            if (obj.RefEquipment.ID != 0)
            {
                command.Parameters.AddWithValue("@RefEqID", obj.RefEquipment.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@RefEqID", DBNull.Value);
            }
            command.Parameters.AddWithValue("@Duration", obj.Duration);
            command.Parameters.AddWithValue("@Content", obj.Content);
            command.Parameters.AddWithValue("@Path", obj.Path);
            command.Parameters.AddWithValue("@Num", obj.Num);
            command.Parameters.AddWithValue("@DocDes", obj.DocDes);
            command.Parameters.AddWithValue("@ID", obj.ID);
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

        /// <summary>
        /// Writes only the Position of one row. Reordering a card needs one call per row moved, and
        /// each call is its own statement with no transaction attached here.
        /// </summary>
        public override bool TechCardEditPos(ClassTechCardPos obj)
        {
            SqlCommand command = new SqlCommand("UPDATE TechCard SET [Position] = @Position WHERE [ID] = @ID", Connection);
            command.Parameters.AddWithValue("@Position", obj.Position);
            command.Parameters.AddWithValue("@ID", obj.ID);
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

        /// <summary>
        /// Deletes one tech card position by key; the remaining Position values are not renumbered.
        /// </summary>
        public override bool TechCardDel(int ID)
        {
            SqlCommand command = new SqlCommand("DELETE FROM TechCard WHERE [ID] = @ID", Connection);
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

        public override bool TechCardDelAll(int ProductID = 0)
        {
            string sql = "DELETE FROM TechCard";
            if (ProductID != 0)
                sql += " WHERE ProductID = @ProductID";
            SqlCommand command = new SqlCommand(sql, Connection);
            // The parameter is added under the same condition that appended the WHERE clause, so
            // the SQL text and the parameter list stay in step.
            if (ProductID != 0)
                command.Parameters.AddWithValue("@ProductID", ProductID);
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

        #region Рабочие места ------------------------------------

        /// <summary>
        /// Fills Items with all workplaces sorted by name, each joined to its person's name parts.
        /// Only the IDs of Dept and Store are set; their names are not selected, so those nested
        /// objects carry nothing beyond the key.
        /// </summary>
        public override bool WorkplacesLoad(ClassList<ClassWorkplace> Items)
        {
            Items.Clear();
            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }
            SqlCommand query = new SqlCommand("SELECT Workplaces.*, Person.LastName, Person.FirstName, Person.SecondName FROM " +
                "Workplaces LEFT JOIN Person ON (Workplaces.PersonID = Person.ID) ORDER BY Workplaces.Name", Connection);
            Adapter.SelectCommand = query;
            DataSet dataset = new DataSet();
            Adapter.Fill(dataset);
            foreach (DataRow irow in dataset.Tables[0].Rows)
            {
                ClassWorkplace newItem = new ClassWorkplace();
                newItem.ID = (int)irow["ID"];
                if (!irow.IsNull("Name"))
                    newItem.Name = (string)irow["Name"];
                if (!irow.IsNull("PersonID"))
                    newItem.Person.ID = (int)irow["PersonID"];
                if (!irow.IsNull("LastName"))
                    newItem.Person.LastName = (string)irow["LastName"];
                if (!irow.IsNull("FirstName"))
                    newItem.Person.FirstName = (string)irow["FirstName"];
                if (!irow.IsNull("SecondName"))
                    newItem.Person.SecondName = (string)irow["SecondName"];
                if (!irow.IsNull("DeptID"))
                    newItem.Dept.ID = (int)irow["DeptID"];
                if (!irow.IsNull("StoreID"))
                    newItem.Store.ID = (int)irow["StoreID"];
                // Same 1-based running number as in EquipmentsLoad: it follows the Name order and
                // is recalculated on each load.
                newItem.SN = Items.Count + 1;
                Items.Add(newItem);
            }
            return true;
        }

        /// <summary>
        /// Inserts a workplace and returns its new ID, or 0 on failure. Person, Dept and Store IDs
        /// of 0 are each stored as NULL, while Name is passed unchanged.
        /// </summary>
        public override int WorkplaceAdd(ClassWorkplace obj)
        {
            SqlCommand command = new SqlCommand("INSERT INTO [Workplaces] ([Name], [PersonID], [DeptID], [StoreID]) VALUES (@Name, @PersonID, @DeptID, @StoreID)", Connection);
            command.Transaction = Transaction;
            command.Parameters.AddWithValue("@Name", obj.Name);
            if (obj.Person.ID != 0)
            {
                command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@PersonID", DBNull.Value);
            }
            if (obj.Dept.ID != 0)
            {
                command.Parameters.AddWithValue("@DeptID", obj.Dept.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@DeptID", DBNull.Value);
            }
            if (obj.Store.ID != 0)
            {
                command.Parameters.AddWithValue("@StoreID", obj.Store.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@StoreID", DBNull.Value);
            }
            try
            {
                command.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }
            // Fetches the generated key through @@IDENTITY on the same command, so it belongs to
            // the insert just made on this connection.
            command.CommandText = "SELECT @@IDENTITY";
            object o = command.ExecuteScalar();
            if (o == DBNull.Value)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(o);
            }
        }

        /// <summary>
        /// Overwrites Name and the three links of the workplace with obj.ID; a link ID of 0 clears
        /// that link to NULL.
        /// </summary>
        public override bool WorkplaceEdit(ClassWorkplace obj)
        {
            SqlCommand command = new SqlCommand("UPDATE [Workplaces] SET [Name] = @Name, [PersonID] = @PersonID, [DeptID] = @DeptID, " +
                "[StoreID] = @StoreID WHERE [ID] = @ID", Connection);
            command.Parameters.AddWithValue("@Name", obj.Name);
            if (obj.Person.ID != 0)
            {
                command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@PersonID", DBNull.Value);
            }
            if (obj.Dept.ID != 0)
            {
                command.Parameters.AddWithValue("@DeptID", obj.Dept.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@DeptID", DBNull.Value);
            }
            if (obj.Store.ID != 0)
            {
                command.Parameters.AddWithValue("@StoreID", obj.Store.ID);
            }
            else
            {
                command.Parameters.AddWithValue("@StoreID", DBNull.Value);
            }
            command.Parameters.AddWithValue("@ID", obj.ID);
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

        /// <summary>
        /// Deletes one workplace by key; true means only that nothing threw.
        /// </summary>
        public override bool WorkplaceDel(int ID)
        {
            SqlCommand command = new SqlCommand("DELETE FROM [Workplaces] WHERE [ID] = @ID", Connection);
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

        /// <summary>
        /// Removes every workplace row without condition.
        /// </summary>
        public override bool WorkplacesDel()
        {
            SqlCommand command = new SqlCommand("DELETE FROM [Workplaces]", Connection);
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

        #region Связанные заказы ------------------------------------

        /// <summary>
        /// Fills lst with links between supplier orders and customer orders. A positive SuppOrderID
        /// or CustOrderID restricts the result to that order, and 0 or a negative value means no
        /// filter on that side.
        /// </summary>
        public override bool LinkOrdersLoad(int SuppOrderID, int CustOrderID, ClassList<ClassLinkOrder> lst)
        {
            lst.Clear();
            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }
            // Providers is joined twice under the aliases P1 and P2. P1 follows Orders.Provider to
            // give the supplier order's provider name as s_name, and P2 follows
            // CustomerOrder.CustomerID to give the customer's name as c_name. The two date columns
            // are aliased o_data and c_data to keep them apart.
            string sql = "SELECT LinkOrder.*, Orders.Num, Orders.Data AS o_data, CustomerOrder.Number, CustomerOrder.Data AS c_data," +
                " P1.Name AS s_name, P2.Name AS c_name FROM LinkOrder LEFT JOIN Orders ON LinkOrder.SuppOrderID = Orders.ID" +
                " LEFT JOIN CustomerOrder ON LinkOrder.CustOrderID = CustomerOrder.ID" +
                " LEFT JOIN Providers AS P1 ON Orders.Provider = P1.ID" +
                " LEFT JOIN Providers AS P2 ON CustomerOrder.CustomerID = P2.ID" +
                " WHERE LinkOrder.ID > 0";
            // The base condition "LinkOrder.ID > 0" lets each filter be appended with AND
            // whichever filters apply. For SuppOrderID 5 and CustOrderID 0 the text ends "WHERE
            // LinkOrder.ID > 0 AND SuppOrderID = @SuppOrderID ORDER BY LinkOrder.ID".
            if (SuppOrderID > 0)
            {
                sql += " AND SuppOrderID = @SuppOrderID";
            }
            if (CustOrderID > 0)
            {
                sql += " AND CustOrderID = @CustOrderID";
            }
            sql += " ORDER BY LinkOrder.ID";
            SqlCommand query = new SqlCommand(sql, Connection);
            // Parameters are added under exactly the same tests as the SQL fragments above;
            // changing one test without the other leaves a placeholder without a value, or the
            // reverse.
            if (SuppOrderID > 0)
            {
                query.Parameters.AddWithValue("@SuppOrderID", SuppOrderID);
            }
            if (CustOrderID > 0)
            {
                query.Parameters.AddWithValue("@CustOrderID", CustOrderID);
            }
            Adapter.SelectCommand = query;
            DataSet dataset = new DataSet();
            Adapter.Fill(dataset);
            foreach (DataRow irow in dataset.Tables[0].Rows)
            {
                ClassLinkOrder newItem = new ClassLinkOrder();
                // SN is assigned before Add, so it counts from 1 in LinkOrder.ID order.
                newItem.SN = lst.Count + 1;
                newItem.ID = (int)irow["ID"];
                // Both order keys are cast directly, so link rows must hold non-null integers in
                // SuppOrderID and CustOrderID.
                newItem.SuppOrder.ID = (int)irow["SuppOrderID"];
                newItem.CustOrder.ID = (int)irow["CustOrderID"];
                if (!irow.IsNull("Num"))
                    newItem.SuppOrder.Num = (string)irow["Num"];
                if (!irow.IsNull("Number"))
                    newItem.CustOrder.Number = (string)irow["Number"];
                if (!irow.IsNull("o_data"))
                    newItem.SuppOrder.Data = (DateTime)irow["o_data"];
                if (!irow.IsNull("c_data"))
                    newItem.CustOrder.Data = (DateTime)irow["c_data"];
                // The names come from the doubly joined Providers table and are filled into the
                // nested Provider and Customer objects only when the join found a row.
                if (!irow.IsNull("s_name"))
                    newItem.SuppOrder.Provider.Name = (string)irow["s_name"];
                if (!irow.IsNull("c_name"))
                    newItem.CustOrder.Customer.Name = (string)irow["c_name"];
                lst.Add(newItem);
            }
            return true;
        }

        /// <summary>
        /// Inserts a link between two orders, with both IDs written as they are, and returns the
        /// new link ID, or 0 when the insert throws or no identity is returned.
        /// </summary>
        public override int LinkOrderAdd(ClassLinkOrder obj)
        {
            SqlCommand command = new SqlCommand("INSERT INTO LinkOrder (SuppOrderID, CustOrderID) VALUES (@SuppOrderID, @CustOrderID)", Connection);
            command.Parameters.AddWithValue("@SuppOrderID", obj.SuppOrder.ID);
            command.Parameters.AddWithValue("@CustOrderID", obj.CustOrder.ID);
            try
            {
                command.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }
            command.CommandText = "SELECT @@IDENTITY";
            object o = command.ExecuteScalar();
            if (o == DBNull.Value)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(o);
            }
        }

        /// <summary>
        /// Repoints the link with obj.ID at new supplier and customer orders; true means only that
        /// no exception was raised.
        /// </summary>
        public override bool LinkOrderEdit(ClassLinkOrder obj)
        {
            SqlCommand command = new SqlCommand("UPDATE LinkOrder SET SuppOrderID = @SuppOrderID, CustOrderID = @CustOrderID WHERE ID = @ID", Connection);
            command.Parameters.AddWithValue("@SuppOrderID", obj.SuppOrder.ID);
            command.Parameters.AddWithValue("@CustOrderID", obj.CustOrder.ID);
            command.Parameters.AddWithValue("@ID", obj.ID);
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

        /// <summary>
        /// Deletes a single link by its own key.
        /// </summary>
        public override bool LinkOrderDel(int ID)
        {
            SqlCommand command = new SqlCommand("DELETE FROM LinkOrder WHERE ID = @ID", Connection);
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

        /// <summary>
        /// Removes every link that refers to the given supplier order, whether that is none, one or
        /// many.
        /// </summary>
        public override bool LinkOrderDelBySupp(int SuppOrderID)
        {
            SqlCommand command = new SqlCommand("DELETE FROM LinkOrder WHERE SuppOrderID = @SuppOrderID", Connection);
            command.Parameters.AddWithValue("@SuppOrderID", SuppOrderID);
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

        /// <summary>
        /// Removes every link that refers to the given customer order, leaving links of other
        /// customer orders in place.
        /// </summary>
        public override bool LinkOrderDelByCust(int CustOrderID)
        {
            SqlCommand command = new SqlCommand("DELETE FROM LinkOrder WHERE CustOrderID = @CustOrderID", Connection);
            command.Parameters.AddWithValue("@CustOrderID", CustOrderID);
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

        /// <summary>
        /// Empties the LinkOrder table completely.
        /// </summary>
        public override bool LinkOrderDelAll()
        {
            SqlCommand command = new SqlCommand("DELETE FROM LinkOrder", Connection);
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

        #region Техдокументы

        /// <summary>
        /// Fills the BindingList with technical documents, either all of them or only those of one
        /// product. The test is != 0, so a negative ProductID also filters and would match no
        /// product key unless one is negative.
        /// </summary>
        public override bool TechDocsLoad(int ProductID, BindingList<ClassTechDoc> TechDocs)
        {
            TechDocs.Clear();
            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }
            // The base condition "TechDoc.ID > 0" lets the optional product filter be appended
            // with AND; for ProductID 3 the query gains "AND ProductID = @ProductID" with 3.
            string sql = "SELECT TechDoc.*, Product.Name AS p_name, Product.Description AS p_desc" +
                " FROM TechDoc LEFT JOIN Product ON (TechDoc.ProductID = Product.ID)" +
                " WHERE TechDoc.ID > 0";
            if (ProductID != 0)
            {
                sql += " AND ProductID = @ProductID";
            }
            // Sorts by product name, then by Des, so documents with no matching product (NULL
            // p_name) come first.
            sql += " ORDER BY Product.Name, TechDoc.Des";
            SqlCommand query = new SqlCommand(sql, Connection);
            if (ProductID != 0)
            {
                query.Parameters.AddWithValue("@ProductID", ProductID);
            }
            Adapter.SelectCommand = query;
            DataSet dataset = new DataSet();
            Adapter.Fill(dataset);
            foreach (DataRow irow in dataset.Tables[0].Rows)
            {
                ClassTechDoc newItem = new ClassTechDoc();
                newItem.SN = TechDocs.Count + 1;
                newItem.ID = (int)irow["ID"];
                // Des and Name are cast without a null check, so a NULL in either column throws
                // and stops the load with the list partly filled.
                newItem.Des = (string)irow["Des"];
                newItem.Name = (string)irow["Name"];
                if (!irow.IsNull("Format"))
                    newItem.Format = (string)irow["Format"];
                if (!irow.IsNull("Note"))
                    newItem.Note = (string)irow["Note"];
                if (!irow.IsNull("Path"))
                    newItem.Path = (string)irow["Path"];
                if (!irow.IsNull("ProductID"))
                    newItem.Product.ID = (int)irow["ProductID"];
                if (!irow.IsNull("p_name"))
                    newItem.Product.Name = (string)irow["p_name"];
                if (!irow.IsNull("p_desc"))
                    newItem.Product.Description = (string)irow["p_desc"];
                TechDocs.Add(newItem);
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Inserts a technical document inside the shared transaction and returns its new ID, or 0
        /// on failure. Product.ID is written as it is, without the zero-to-NULL substitution used
        /// for other links.
        /// </summary>
        public override int TechDocAdd(ClassTechDoc obj)
        {
            SqlCommand command = new SqlCommand("INSERT INTO TechDoc (ProductID, Des, [Name], [Format], [Note], [Path])" +
                " VALUES (@ProductID, @Des, @Name, @Format, @Note, @Path)", Connection);
            command.Transaction = Transaction;
            command.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            command.Parameters.AddWithValue("@Des", obj.Des);
            command.Parameters.AddWithValue("@Name", obj.Name);
            command.Parameters.AddWithValue("@Format", obj.Format);
            command.Parameters.AddWithValue("@Note", obj.Note);
            command.Parameters.AddWithValue("@Path", obj.Path);
            try
            {
                command.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }
            // Reads the generated key on the same connection and transaction as the insert; errors
            // from this query are not caught.
            command.CommandText = "SELECT @@IDENTITY";
            object o = command.ExecuteScalar();
            if (o == DBNull.Value)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(o);
            }
        }
    }
}

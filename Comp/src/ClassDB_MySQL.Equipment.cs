/*
 * Implements the MySQL side of the ClassDB data layer for disassembling stocked goods, running
 * free SQL text, and keeping naming rules, operations, equipment types and units, technology cards
 * and workplaces. Every method builds a MySqlCommand on the shared Connection. Load methods clear
 * the caller's collection, fill a fresh DataSet through the shared Adapter and copy each row into
 * a new object, using IsNull checks on nullable columns. Add, edit and delete methods run a
 * non-query and turn an exception from that statement into 0 or false; add methods also read back
 * the new key with SELECT @@IDENTITY. The two disassembly methods open the shared Transaction
 * themselves, chain GoodEdit or GoodDelete, StockAdd and GoodAdd, roll back at the first failure
 * and commit only when every step has succeeded.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Data.Common;

/*************************************************************************************************
 * ************************************************************************************************
 * ЗДЕС МІСТИТЬСЯ КОД ПЕРЕВИЗНАЧЕННЯ МЕТОДІВ КЛАСУ ClassDB ДЛЯ РОБОТИ 
 * З СИСТЕМОЮ УПРАВЛІННЯ БАЗАМИ ДАНИХ MySQL 
 * ************************************************************************************************
 * *************************************************************************************************/

namespace Comp
{
    public partial class ClassDB_MySQL : ClassDB
    {
        /// <summary>
        /// Процедура розбірки виробу 
        /// </summary>
        public override bool EventGoodDisassembleParts(ClassProductEx obj)
        {
            // Starts the transaction that every later step of the disassembly relies on, so that a
            // failing StockAdd or GoodAdd can undo the stock change made just below. It is stored
            // in the shared Transaction field, which the add methods in this class also attach to
            // their commands.
            Transaction = Connection.BeginTransaction();

            bool b;
            // Qty is the number of units being taken apart and QtyStock the number on stock. For
            // example, with QtyStock 5 and Qty 2 the record is kept and edited down to 3; with Qty
            // 5 and QtyStock 5, or Qty above QtyStock, the whole stock record is deleted by GoodID
            // instead.
            if (obj.Qty < obj.QtyStock)
            {
                // Reduces the count on the passed object itself before GoodEdit writes it, so the
                // caller's obj carries the new remaining quantity.
                obj.QtyStock -= obj.Qty;
                b = GoodEdit(obj);
            }
            else
                b = GoodDelete(obj.GoodID);
            // Whichever branch ran, a false result means the product's own stock could not be
            // changed, and nothing else has been written yet, so the rollback leaves the database
            // as it was.
            if (!b)
            {
                Transaction.Rollback();
                return false;
            }

            // Returns each BOM line of the product to stock in the component's own store, at the
            // quantity in p.Num and the price in p.Price. The first StockAdd that fails rolls back
            // everything done so far, including the product's stock change.
            foreach (ClassBOM p in obj.GetBOM())
            {
                b = StockAdd(p.Comp.Store.ID, p.Comp.ID, p.Num, p.Price);
                if (!b)
                {
                    Transaction.Rollback();
                    return false;
                }
            }

            // складові з номенкл.
            foreach (ClassStructure p in obj.GetESI(false))
            {
                // Skips the structure entry that refers to the product being disassembled, so it
                // is not added back to stock as one of its own parts.
                if (obj.ID == p.Product.ID)
                    continue;

                // A fresh ClassProductEx carries only the part's product ID and its quantity;
                // GoodAdd is given this object to create a new stock record.
                ClassProductEx prodObj = new ClassProductEx();
                prodObj.ID = p.Product.ID;
                // The part count scales with the number of units taken apart; for example,
                // disassembling 2 units of a product whose structure holds 3 of this part adds a
                // record with QtyStock 6.
                prodObj.QtyStock = obj.Qty * p.Qty;

                // GoodAdd returns the new record key, and 0 is treated as failure, which rolls
                // back the whole disassembly.
                if (GoodAdd(prodObj) == 0)
                {
                    Transaction.Rollback();
                    return false;
                }

            }

            // фиксация транзакції
            Transaction.Commit();
            // Reached only after the commit, so true means the product change, every StockAdd and
            // every GoodAdd were kept together.
            return true;
        }

        public override bool EventGoodDisassembleFull(ClassProductEx obj) 
        {
            // Same transaction and product stock handling as EventGoodDisassembleParts; the
            // difference is in which components go back to stock and that no structure products
            // are recreated.
            Transaction = Connection.BeginTransaction();

            bool b;
            // As above: a partial disassembly edits QtyStock down by Qty, while Qty equal to or
            // above QtyStock deletes the stock record.
            if (obj.Qty < obj.QtyStock)
            {
                obj.QtyStock -= obj.Qty;
                b = GoodEdit(obj);
            }
            else
                b = GoodDelete(obj.GoodID);
            if (!b)
            {
                Transaction.Rollback();
                return false;
            }

            // GetESI_BOM is given false, the disassembled quantity obj.Qty and 0, and each BOM
            // line it yields is put back to stock in its component's store at p.Num and p.Price. A
            // single failed StockAdd rolls back the product change as well.
            foreach (ClassBOM p in obj.GetESI_BOM(false, obj.Qty, 0))
            {
                b = StockAdd(p.Comp.Store.ID, p.Comp.ID, p.Num, p.Price);
                if (!b)
                {
                    Transaction.Rollback();
                    return false;
                }
            }

            // фиксация транзакції
            Transaction.Commit();
            return true;
        }

        /// <summary>
        ///  Виконання SQL запиту
        /// </summary>
        /// <param name="SQL">Текст запиту</param>
        public override DataTable ExecuteSQLQuery(string SQL)
        {
            // Runs arbitrary SQL text exactly as passed, with no parameters, through the shared
            // Adapter; the result is the first table of the filled DataSet.
            MySqlCommand command = new MySqlCommand(SQL, Connection);
            Adapter.SelectCommand = command;

            DataSet ds = new DataSet();

            try
            {
                // Fill opens no transaction of its own and uses the command's connection as set
                // above.
                Adapter.Fill(ds);
            }
            catch (Exception ex)
            {
                // A failed query is logged with the exception message and reported as null, so
                // callers must test for null before reading rows.
                ClassLog.WriteEx(ex.Message);
                return null;
            }

            return ds.Tables[0];
        }

        /// <summary>
        ///  Виконання SQL команди
        /// </summary>
        /// <param name="SQL">Текст запиту</param>
        public override bool ExecuteSQLCommand(string SQL)
        {
            // Runs SQL text that returns no rows; any exception is swallowed and reported only as
            // false, without logging, unlike ExecuteSQLQuery.
            MySqlCommand command = new MySqlCommand(SQL, Connection);
            Adapter.SelectCommand = command;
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
        ///  Заповнення колекції правил
        /// </summary>
        /// <param name="Rule">Код правила</param>
        /// <param name="Records">Об'єкт колекції</param>
        public override bool RulesLoad(int Rule, ClassList<ClassRule> Records)
        {
            // The collection is emptied first, so even when the connection is closed and false is
            // returned the caller is left with an empty list rather than stale rules.
            Records.Clear();

            // Loading is refused on a connection that is not open; the Fill below is not wrapped
            // in try, so a query error after this point propagates to the caller as an exception.
            if (Connection.State != ConnectionState.Open)
                return false;

            // Rule is quoted with backticks because the column name is written that way in every
            // statement on this table; rows come back in Position order, which is the order they
            // are added to Records.
            MySqlCommand command = new MySqlCommand("SELECT * FROM Rules WHERE `Rule` = @Rule ORDER BY Position", Connection);
            command.Parameters.AddWithValue("@Rule", Rule);
            Adapter.SelectCommand = command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ClassRule obj = new ClassRule();

                // ID, Rule, Position and Attribute are cast without an IsNull check, so a NULL in
                // any of them raises an InvalidCastException while loading.
                obj.ID = (int)row["ID"];

                obj.Rule = (int)row["Rule"];
                obj.Position = (int)row["Position"];

                obj.Attribute = (string)row["Attribute"];
                // Prefix and Suffix are optional: a NULL leaves the property at the value
                // ClassRule gives it by default.
                if (!row.IsNull("Prefix"))
                    obj.Prefix = (string)row["Prefix"];

                if (!row.IsNull("Suffix"))
                    obj.Suffix = (string)row["Suffix"];

                Records.Add(obj);
            }

            return true;
        }

        /// <summary>
        ///  Додавання запису 
        /// </summary>
        /// <param name="obj">Заповнений запис</param>
        public override int RuleAdd(ClassRule obj)
        {
            // Inserts a rule and returns its new ID, or 0 when the insert throws or no key can be
            // read back.
            MySqlCommand command = new MySqlCommand("INSERT INTO Rules (`Rule`, Position, Attribute, Prefix, Suffix) VALUES (@Rule, @Position, @Attribute, @Prefix, @Suffix)", Connection);
            // Attaches the shared Transaction so the insert runs inside whatever transaction the
            // class has open on the connection.
            command.Transaction = Transaction;
            command.Parameters.AddWithValue("@Rule", obj.Rule);
            command.Parameters.AddWithValue("@Position", obj.Position);
            command.Parameters.AddWithValue("@Attribute", obj.Attribute);
            command.Parameters.AddWithValue("@Prefix", obj.Prefix);
            command.Parameters.AddWithValue("@Suffix", obj.Suffix);
            command.Parameters.AddWithValue("@ID", obj.ID);

            try
            {
                // Only the insert is guarded; a failure here is reported as 0, which callers treat
                // as no record created.
                command.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            // The same command object is reused so the key is read on the same connection that did
            // the insert; in MySQL @@IDENTITY returns the last auto-increment value generated on
            // that connection.
            command.CommandText = "SELECT @@IDENTITY";
            object lastId = command.ExecuteScalar();
            // A NULL result means no key was generated and is mapped to 0, the same value used for
            // a failed insert; otherwise the value is converted to int.
            if (lastId == DBNull.Value)
                return 0;
            else
                return Convert.ToInt32(lastId);
        }

        /// <summary>
        ///  Редагування запису 
        /// </summary>
        /// <param name="obj">Заповнений запис</param>
        public override bool RuleEdit(ClassRule obj)
        {
            // Updates every editable column except Rule, so a rule cannot be moved to another rule
            // code through this method; the row is matched by ID.
            MySqlCommand command = new MySqlCommand("UPDATE Rules SET Position = @Position, Attribute = @Attribute, Prefix = @Prefix, Suffix = @Suffix WHERE ID = @ID", Connection);

            command.Parameters.AddWithValue("@Position", obj.Position);
            command.Parameters.AddWithValue("@Attribute", obj.Attribute);
            command.Parameters.AddWithValue("@Prefix", obj.Prefix);
            command.Parameters.AddWithValue("@Suffix", obj.Suffix);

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
        ///  Видалення запису за кодом
        /// </summary>
        /// <param name="ID">Код запису</param>
        public override bool RuleDel(int ID)
        {
            // Deletes one rule by ID. True is returned whenever the statement runs, even if no row
            // had that ID, because the affected row count is not checked.
            var command = new MySqlCommand("DELETE FROM Rules WHERE ID = @ID", Connection);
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
        ///  Видалення всіх правил 
        /// </summary>
        public override bool RulesDel()
        {
            // Removes every row in Rules for all rule codes; only an exception from the statement
            // gives false.
            var command = new MySqlCommand("DELETE FROM Rules", Connection);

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
        ///  Заповнення колекції видів робіт (операцій)
        /// </summary>
        /// <param name="Operations">Об'єкт колекції</param>
        public override bool OperationsLoad(ClassList<ClassOperation> Operations)
        {
            Operations.Clear();

            if (Connection.State != ConnectionState.Open)
                return false;

            // Ordering by Parent and then Name groups operations under their parent; in MySQL
            // ascending order places rows with a NULL Parent, the top-level ones, first.
            MySqlCommand command = new MySqlCommand("SELECT * FROM Operation ORDER BY Parent, Name", Connection);
            Adapter.SelectCommand = command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ClassOperation obj = new ClassOperation();

                obj.ID = (int)row["ID"];
                obj.Name = (string)row["Name"];

                if (!row.IsNull("Code"))
                    obj.Code = (string)row["Code"];

                // A NULL Parent marks a top-level operation and leaves obj.Parent unset; the add
                // and edit methods write 0 back as NULL, so the two sides agree.
                if (!row.IsNull("Parent"))
                    obj.Parent = (int)row["Parent"];

                Operations.Add(obj);
            }

            return true;
        }

        /// <summary>
        ///  Додавання запису 
        /// </summary>
        /// <param name="obj">Заповнений об'єкт</param>
        public override int OperationAdd(ClassOperation obj)
        {
            // Inserts an operation and returns its new ID, or 0 when the insert fails; the shared
            // Transaction is attached as in the other add methods.
            MySqlCommand command = new MySqlCommand("INSERT INTO Operation (Name, Code, Parent) VALUES (@Name, @Code, @Parent)", Connection);
            command.Transaction = Transaction;
            command.Parameters.AddWithValue("@Name", obj.Name);
            command.Parameters.AddWithValue("@Code", obj.Code);

            // Parent 0 means no parent and is stored as NULL rather than as a reference to a row
            // with ID 0.
            if (obj.Parent != 0)
                command.Parameters.AddWithValue("@Parent", obj.Parent);
            else
                command.Parameters.AddWithValue("@Parent", DBNull.Value);

            try
            {
                command.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            command.CommandText = "SELECT @@IDENTITY";
            object lastId = command.ExecuteScalar();
            if (lastId == DBNull.Value)
                return 0;
            else
                return Convert.ToInt32(lastId);
        }

        /// <summary>
        ///  Редагування запису 
        /// </summary>
        /// <param name="obj">Заповнений об'єкт</param>
        public override bool OperationEdit(ClassOperation obj)
        {
            // Updates name, code and parent of the operation with the given ID and returns false
            // only when the statement throws.
            MySqlCommand command = new MySqlCommand("UPDATE Operation SET Name = @Name, Code = @Code, Parent = @Parent WHERE ID = @ID", Connection);

            command.Parameters.AddWithValue("@Name", obj.Name);
            command.Parameters.AddWithValue("@Code", obj.Code);

            // Same rule as in OperationAdd: Parent 0 is written as NULL so an operation can be
            // moved back to top level.
            if (obj.Parent != 0)
                command.Parameters.AddWithValue("@Parent", obj.Parent);
            else
                command.Parameters.AddWithValue("@Parent", DBNull.Value);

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
        ///  Видалення запису за кодом
        /// </summary>
        /// <param name="ID">Код запису</param>
        public override bool OperationDel(int ID)
        {
            // Deletes one operation by ID; true even when no row matched, because the affected
            // count is ignored.
            var command = new MySqlCommand("DELETE FROM Operation WHERE ID = @ID", Connection);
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
        ///  Видалення всіх записів 
        /// </summary>
        public override bool OperationsDel()
        {
            // Clears the whole Operation table; only an exception from the statement gives false.
            var command = new MySqlCommand("DELETE FROM Operation", Connection);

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
        ///  Заповнення колекції типів обладнання
        /// </summary>
        /// <param name="Items">Об'єкт колекції</param>
        public override bool RefEquipmentsLoad(ClassList<ClassRefEquipment> Items)
        {
            Items.Clear();

            if (Connection.State != ConnectionState.Open)
                return false;

            // Equipment types are read alphabetically by Name and added to Items in that order.
            MySqlCommand command = new MySqlCommand("SELECT * FROM RefEquipment ORDER BY Name", Connection);
            Adapter.SelectCommand = command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ClassRefEquipment obj = new ClassRefEquipment();

                obj.ID = (int)row["ID"];

                // Name, Code and Note are all optional here; only ID is cast without a NULL check.
                if (!row.IsNull("Name"))
                    obj.Name = (string)row["Name"];

                if (!row.IsNull("Code"))
                    obj.Code = (string)row["Code"];

                if (!row.IsNull("Note"))
                    obj.Note = (string)row["Note"];

                Items.Add(obj);
            }

            return true;
        }

        /// <summary>
        ///  Додавання запису 
        /// </summary>
        /// <param name="obj">Заповнений об'єкт</param>
        public override int RefEquipmentAdd(ClassRefEquipment obj)
        {
            // Inserts an equipment type; Name, Code and Note are passed as they are, with no
            // 0-to-NULL mapping since all three are text.
            MySqlCommand command = new MySqlCommand("INSERT INTO RefEquipment (Name, Code, Note) VALUES (@Name, @Code, @Note)", Connection);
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

            // Reads the generated key on the same command and connection; NULL maps to 0, the same
            // value as a failed insert.
            command.CommandText = "SELECT @@IDENTITY";
            object lastId = command.ExecuteScalar();
            if (lastId == DBNull.Value)
                return 0;
            else
                return Convert.ToInt32(lastId);
        }

        /// <summary>
        ///  Редагування запису 
        /// </summary>
        /// <param name="obj">Заповнений об'єкт</param>
        public override bool RefEquipmentEdit(ClassRefEquipment obj)
        {
            // Rewrites all three text columns of the type with the given ID; false only when the
            // statement throws.
            MySqlCommand command = new MySqlCommand("UPDATE RefEquipment SET Name = @Name, Code = @Code, Note = @Note WHERE ID = @ID", Connection);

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
        ///  Видалення запису за кодом
        /// </summary>
        /// <param name="ID">Код запису</param>
        public override bool RefEquipmentDel(int ID)
        {
            // Deletes one equipment type by ID; true even when no row matched.
            var command = new MySqlCommand("DELETE FROM RefEquipment WHERE ID = @ID", Connection);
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
        ///  Видалення всіх записів 
        /// </summary>
        public override bool RefEquipmentsDel()
        {
            // Removes every equipment type; only an exception from the statement gives false.
            var command = new MySqlCommand("DELETE FROM RefEquipment", Connection);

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
        ///  Заповнення колекції одиниць обладнання
        /// </summary>
        /// <param name="Items">Об'єкт колекції</param>
        public override bool EquipmentsLoad(ClassList<ClassEquipment> Items)
        {
            Items.Clear();

            if (Connection.State != ConnectionState.Open)
                return false;

            // LEFT JOINs keep equipment rows whose type, person, workplace or department is
            // missing, with NULL in the joined columns. Workplaces.Name and Depts.Name are aliased
            // to w_name and d_name so they do not collide with the Name column taken from
            // RefEquipment.
            MySqlCommand command = new MySqlCommand("SELECT Equipment.*, RefEquipment.Name, RefEquipment.Code, Person.LastName, Person.FirstName, Person.SecondName, Workplaces.Name AS w_name, Depts.Name AS d_name FROM Equipment LEFT JOIN RefEquipment ON (Equipment.RefEqID = RefEquipment.ID) LEFT JOIN Person ON (Equipment.PersonID = Person.ID) LEFT JOIN Workplaces ON (Equipment.WorkplaceID = Workplaces.ID) LEFT JOIN Depts ON (Equipment.DeptID = Depts.ID) ORDER BY RefEquipment.Name", Connection);
            Adapter.SelectCommand = command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ClassEquipment obj = new ClassEquipment();

                // Only ID is cast unchecked; every other column, including those from the joined
                // tables, may be NULL and is then skipped.
                obj.ID = (int)row["ID"];

                if (!row.IsNull("Model"))
                    obj.Model = (string)row["Model"];

                if (!row.IsNull("Inv"))
                    obj.Inv = (string)row["Inv"];

                // Fills the nested RefEquipment, Person, Workplace and Dept objects in place,
                // which relies on ClassEquipment having created them already.
                if (!row.IsNull("RefEqID"))
                    obj.RefEquipment.ID = (int)row["RefEqID"];

                if (!row.IsNull("Name"))
                    obj.RefEquipment.Name = (string)row["Name"];

                if (!row.IsNull("Code"))
                    obj.RefEquipment.Code = (string)row["Code"];

                if (!row.IsNull("PersonID"))
                    obj.Person.ID = (int)row["PersonID"];

                if (!row.IsNull("LastName"))
                    obj.Person.LastName = (string)row["LastName"];

                if (!row.IsNull("FirstName"))
                    obj.Person.FirstName = (string)row["FirstName"];

                if (!row.IsNull("SecondName"))
                    obj.Person.SecondName = (string)row["SecondName"];

                if (!row.IsNull("WorkplaceID"))
                    obj.Workplace.ID = (int)row["WorkplaceID"];

                if (!row.IsNull("w_name"))
                    obj.Workplace.Name = (string)row["w_name"];

                if (!row.IsNull("DeptID"))
                    obj.Dept.ID = (int)row["DeptID"];

                if (!row.IsNull("d_name"))
                    obj.Dept.Name = (string)row["d_name"];

                // SN is a 1-based running number in query order: the first row gets 1, the third
                // gets 3. It depends on Items having been cleared at the start, otherwise
                // numbering would continue from the old count.
                obj.SN = Items.Count + 1;

                Items.Add(obj);
            }

            return true;
        }

        /// <summary>
        ///  Додавання запису 
        /// </summary>
        /// <param name="obj">Заповнений об'єкт</param>
        public override int EquipmentAdd(ClassEquipment obj)
        {
            // Inserts an equipment unit and returns its new ID, or 0 when the insert fails; the
            // shared Transaction is attached as in the other add methods.
            MySqlCommand command = new MySqlCommand("INSERT INTO Equipment (RefEqID, Model, Inv, PersonID, WorkplaceID, DeptID) VALUES (@RefEqID, @Model, @Inv, @PersonID, @WorkplaceID, @DeptID)", Connection);
            command.Transaction = Transaction;
            // RefEqID is written as given, including 0, while the person, workplace and department
            // links below turn 0 into NULL.
            command.Parameters.AddWithValue("@RefEqID", obj.RefEquipment.ID);
            command.Parameters.AddWithValue("@Model", obj.Model);
            command.Parameters.AddWithValue("@Inv", obj.Inv);

            // An ID of 0 in Person, Workplace or Dept means no link, and each is stored as NULL so
            // the LEFT JOINs in EquipmentsLoad yield NULL names for it.
            if (obj.Person.ID != 0)
                command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            else
                command.Parameters.AddWithValue("@PersonID", DBNull.Value);

            if (obj.Workplace.ID != 0)
                command.Parameters.AddWithValue("@WorkplaceID", obj.Workplace.ID);
            else
                command.Parameters.AddWithValue("@WorkplaceID", DBNull.Value);

            if (obj.Dept.ID != 0)
                command.Parameters.AddWithValue("@DeptID", obj.Dept.ID);
            else
                command.Parameters.AddWithValue("@DeptID", DBNull.Value);

            try
            {
                command.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            // Reads the generated key on the same command; NULL maps to 0, the same value used for
            // a failed insert.
            command.CommandText = "SELECT @@IDENTITY";
            object lastId = command.ExecuteScalar();
            if (lastId == DBNull.Value)
                return 0;
            else
                return Convert.ToInt32(lastId);
        }

        /// <summary>
        ///  Редагування запису 
        /// </summary>
        /// <param name="obj">Заповнений об'єкт</param>
        public override bool EquipmentEdit(ClassEquipment obj)
        {
            // Updates every column of the unit with the given ID, using the same 0-to-NULL mapping
            // as EquipmentAdd for the person, workplace and department.
            MySqlCommand command = new MySqlCommand("UPDATE Equipment SET RefEqID = @RefEqID, Model = @Model, Inv = @Inv, PersonID = @PersonID, WorkplaceID = @WorkplaceID, DeptID = @DeptID WHERE ID = @ID", Connection);

            command.Parameters.AddWithValue("@RefEqID", obj.RefEquipment.ID);
            command.Parameters.AddWithValue("@Model", obj.Model);
            command.Parameters.AddWithValue("@Inv", obj.Inv);

            if (obj.Person.ID != 0)
                command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            else
                command.Parameters.AddWithValue("@PersonID", DBNull.Value);

            if (obj.Workplace.ID != 0)
                command.Parameters.AddWithValue("@WorkplaceID", obj.Workplace.ID);
            else
                command.Parameters.AddWithValue("@WorkplaceID", DBNull.Value);

            if (obj.Dept.ID != 0)
                command.Parameters.AddWithValue("@DeptID", obj.Dept.ID);
            else
                command.Parameters.AddWithValue("@DeptID", DBNull.Value);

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
        ///  Видалення запису за кодом
        /// </summary>
        /// <param name="ID">Код запису</param>
        public override bool EquipmentDel(int ID)
        {
            // Deletes one equipment unit by ID; true even when no row matched.
            var command = new MySqlCommand("DELETE FROM Equipment WHERE ID = @ID", Connection);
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
        ///  Видалення всіх записів 
        /// </summary>
        public override bool EquipmentsDel()
        {
            // Removes every equipment unit; only an exception from the statement gives false.
            var command = new MySqlCommand("DELETE FROM Equipment", Connection);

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
        ///  Заповнення колекції технологічної карти виробу
        /// </summary>
        /// <param name="ProductID">ID виробу</param>
        /// <param name="Recs">Об'єкт колекції</param>
        public override bool TechCardLoad(int ProductID, ClassList<ClassTechCardPos> Recs)
        {
            // Loads the technology card of one product, that is, all TechCard rows with the given
            // ProductID, ordered by Position.
            Recs.Clear();

            if (Connection.State != ConnectionState.Open)
                return false;

            // Operation and RefEquipment columns are aliased with o_ and r_ prefixes so they do
            // not clash with TechCard's own columns; the LEFT JOINs keep steps that have no
            // equipment type or whose operation row is missing.
            MySqlCommand command = new MySqlCommand("SELECT TechCard.*, Operation.Code AS o_code, Operation.Name AS o_name, RefEquipment.Code AS r_code, RefEquipment.Name AS r_name FROM TechCard LEFT JOIN Operation ON (TechCard.OperationID = Operation.ID) LEFT JOIN RefEquipment ON (TechCard.RefEqID = RefEquipment.ID) WHERE ProductID = @ProductID ORDER BY `Position`", Connection);
            command.Parameters.AddWithValue("@ProductID", ProductID);
            Adapter.SelectCommand = command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ClassTechCardPos obj = new ClassTechCardPos();
                obj.ID = (int)row["ID"];
                obj.Position = (int)row["Position"];

                // OperationID is cast without a NULL check, so every card row must have an
                // operation.
                obj.Operation.ID = (int)row["OperationID"];
                if (!row.IsNull("o_code"))
                    obj.Operation.Code = (string)row["o_code"];
                if (!row.IsNull("o_name"))
                    obj.Operation.Name = (string)row["o_name"];

                if (!row.IsNull("RefEqID"))
                    obj.RefEquipment.ID = (int)row["RefEqID"];
                if (!row.IsNull("r_code"))
                    obj.RefEquipment.Code = (string)row["r_code"];
                if (!row.IsNull("r_name"))
                    obj.RefEquipment.Name = (string)row["r_name"];

                // Convert.ToSingle accepts whatever numeric type the driver returns for Duration,
                // where a direct (float) cast would fail for any type other than float.
                if (!row.IsNull("Duration"))
                    obj.Duration = Convert.ToSingle(row["Duration"]);

                if (!row.IsNull("Content"))
                    obj.Content = (string)row["Content"];

                if (!row.IsNull("Path"))
                    obj.Path = (string)row["Path"];

                if (!row.IsNull("Num"))
                    obj.Num = (string)row["Num"];

                if (!row.IsNull("DocDes"))
                    obj.DocDes = (string)row["DocDes"];

                Recs.Add(obj);
            }

            return true;
        }

        /// <summary>
        ///  Додавання запису 
        /// </summary>
        /// <param name="obj">Заповнений об'єкт</param>
        public override bool TechCardAdd(ClassTechCardPos obj)
        {
            // Inserts one card step; unlike the other add methods it returns only success or
            // failure, not the new ID, and does not attach the shared Transaction.
            MySqlCommand command = new MySqlCommand("INSERT INTO TechCard (ProductID, `Position`, OperationID, RefEqID, Duration, Content, `Path`, Num, DocDes) VALUES (@ProductID, @Position, @OperationID, @RefEqID, @Duration, @Content, @Path, @Num, @DocDes)", Connection);

            command.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            command.Parameters.AddWithValue("@Position", obj.Position);
            command.Parameters.AddWithValue("@OperationID", obj.Operation.ID);
            // An equipment type ID of 0 means the step needs no equipment and is stored as NULL.
            if (obj.RefEquipment.ID != 0)
                command.Parameters.AddWithValue("@RefEqID", obj.RefEquipment.ID);
            else
                command.Parameters.AddWithValue("@RefEqID", DBNull.Value);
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
        ///  Редагування запису 
        /// </summary>
        /// <param name="obj">Заповнений об'єкт</param>
        public override bool TechCardEdit(ClassTechCardPos obj)
        {
            // Updates the content of one step but leaves ProductID and Position unchanged;
            // TechCardEditPos is the method that moves a step.
            MySqlCommand command = new MySqlCommand("UPDATE TechCard SET OperationID = @OperationID, RefEqID = @RefEqID, Duration = @Duration, Content = @Content, `Path` = @Path, Num = @Num, DocDes = @DocDes WHERE ID = @ID", Connection);

            command.Parameters.AddWithValue("@OperationID", obj.Operation.ID);
            if (obj.RefEquipment.ID != 0)
                command.Parameters.AddWithValue("@RefEqID", obj.RefEquipment.ID);
            else
                command.Parameters.AddWithValue("@RefEqID", DBNull.Value);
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
        ///  Редагування запису 
        /// </summary>
        /// <param name="obj">Заповнений об'єкт</param>
        public override bool TechCardEditPos(ClassTechCardPos obj)
        {
            // Changes only the Position of the step with the given ID; separate from TechCardEdit
            // so steps can be reordered without rewriting their content.
            MySqlCommand command = new MySqlCommand("UPDATE TechCard SET `Position` = @Position WHERE ID = @ID", Connection);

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
        ///  Видалення записів тех. карти
        /// </summary>
        /// <param name="ProductID">ID виробу</param>
        public override bool TechCardDelAll(int ProductID = 0)
        {
            // With the default ProductID 0 the statement has no WHERE clause and deletes every
            // technology card of every product; any other value limits it to that product.
            string sql = "DELETE FROM TechCard";
            if(ProductID != 0)
                sql += " WHERE ProductID = @ProductID";

            var command = new MySqlCommand(sql, Connection);
            // The parameter is added only when the WHERE clause containing @ProductID was appended
            // above.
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

        /// <summary>
        ///  Заповнення колекції робочих центрів
        /// </summary>
        /// <param name="Items">Об'єкт колекції</param>
        public override bool WorkplacesLoad(ClassList<ClassWorkplace> Items)
        {
            Items.Clear();

            if (Connection.State != ConnectionState.Open)
                return false;

            // The LEFT JOIN to Person keeps workplaces with no responsible person; department and
            // store are read only as IDs, without names.
            MySqlCommand command = new MySqlCommand("SELECT Workplaces.*, Person.LastName, Person.FirstName, Person.SecondName FROM Workplaces LEFT JOIN Person ON (Workplaces.PersonID = Person.ID) ORDER BY Workplaces.Name", Connection);
            Adapter.SelectCommand = command;

            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ClassWorkplace obj = new ClassWorkplace();

                obj.ID = (int)row["ID"];

                if (!row.IsNull("Name"))
                    obj.Name = (string)row["Name"];

                if (!row.IsNull("PersonID"))
                    obj.Person.ID = (int)row["PersonID"];

                if (!row.IsNull("LastName"))
                    obj.Person.LastName = (string)row["LastName"];

                if (!row.IsNull("FirstName"))
                    obj.Person.FirstName = (string)row["FirstName"];

                if (!row.IsNull("SecondName"))
                    obj.Person.SecondName = (string)row["SecondName"];

                // DeptID and StoreID are optional; a NULL leaves the nested ID as ClassWorkplace
                // set it.
                if (!row.IsNull("DeptID"))
                    obj.Dept.ID = (int)row["DeptID"];

                if (!row.IsNull("StoreID"))
                    obj.Store.ID = (int)row["StoreID"];

                // Same 1-based running number as in EquipmentsLoad, valid because Items was
                // cleared at the start.
                obj.SN = Items.Count + 1;
                Items.Add(obj);
            }

            return true;
        }

        /// <summary>
        ///  Додавання запису 
        /// </summary>
        /// <param name="obj">Заповнений об'єкт</param>
        public override int WorkplaceAdd(ClassWorkplace obj)
        {
            // Inserts a workplace and returns its new ID, or 0 on failure; the shared Transaction
            // is attached as in the other add methods.
            MySqlCommand command = new MySqlCommand("INSERT INTO Workplaces (Name, PersonID, DeptID, StoreID) VALUES (@Name, @PersonID, @DeptID, @StoreID)", Connection);
            command.Transaction = Transaction;
            command.Parameters.AddWithValue("@Name", obj.Name);

            // Person, department and store IDs of 0 each mean no link and are stored as NULL.
            if (obj.Person.ID != 0)
                command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            else
                command.Parameters.AddWithValue("@PersonID", DBNull.Value);

            if (obj.Dept.ID != 0)
                command.Parameters.AddWithValue("@DeptID", obj.Dept.ID);
            else
                command.Parameters.AddWithValue("@DeptID", DBNull.Value);

            if (obj.Store.ID != 0)
                command.Parameters.AddWithValue("@StoreID", obj.Store.ID);
            else
                command.Parameters.AddWithValue("@StoreID", DBNull.Value);

            try
            {
                command.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            // Reads back the generated key on the same command and connection; NULL maps to 0.
            command.CommandText = "SELECT @@IDENTITY";
            object lastId = command.ExecuteScalar();
            if (lastId == DBNull.Value)
                return 0;
            else
                return Convert.ToInt32(lastId);
        }

        /// <summary>
        ///  Редагування запису 
        /// </summary>
        /// <param name="obj">Заповнений об'єкт</param>
        public override bool WorkplaceEdit(ClassWorkplace obj)
        {
            // Rewrites name and all three links of the workplace with the given ID, with the same
            // 0-to-NULL mapping as WorkplaceAdd; false only when the statement throws.
            MySqlCommand command = new MySqlCommand("UPDATE Workplaces SET Name = @Name, PersonID = @PersonID, DeptID = @DeptID, StoreID = @StoreID WHERE ID = @ID", Connection);

            command.Parameters.AddWithValue("@Name", obj.Name);

            if (obj.Person.ID != 0)
                command.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            else
                command.Parameters.AddWithValue("@PersonID", DBNull.Value);

            if (obj.Dept.ID != 0)
                command.Parameters.AddWithValue("@DeptID", obj.Dept.ID);
            else
                command.Parameters.AddWithValue("@DeptID", DBNull.Value);

            if (obj.Store.ID != 0)
                command.Parameters.AddWithValue("@StoreID", obj.Store.ID);
            else
                command.Parameters.AddWithValue("@StoreID", DBNull.Value);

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

    }
}

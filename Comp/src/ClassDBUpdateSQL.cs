/*
 * Brings a SQL Server database schema forward one numbered step at a time, from version 147 up to
 * 182. Update checks the stored version against the supported range. For each missing step it
 * looks up the private method named Update plus the step number by reflection, runs it, and then
 * records that step number in the Info table before moving on. Every step method opens its own
 * transaction on the shared connection, keeps it in the Transaction field, runs its DDL and data
 * commands inside it, and then commits or rolls back. Steps must run in ascending order, because
 * later ones alter tables and reference columns or tables that earlier ones create.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Reflection;

namespace Comp
{
    /// <summary>
    /// The SQL Server version of the schema updater. It expects an already open connection, because
    /// each step calls BeginTransaction on it, and that call throws on a closed connection.
    /// </summary>
    public class ClassDBUpdateSQL : ClassDBUpdate
    {
        /// <summary>
        /// Shared by Update, VersionEdit and every step method. This class never opens or closes
        /// it; the owner of the connection does.
        /// </summary>
        private SqlConnection Connection;
        /// <summary>
        /// Holds only the transaction of the step that is running. Each step overwrites it with a
        /// fresh one, so after that step commits or rolls back the field refers to a finished
        /// transaction that must not be used again.
        /// </summary>
        private SqlTransaction Transaction;

        /// <summary>
        /// The cast throws InvalidCastException if a connection from another ADO.NET provider is
        /// passed, so a provider mismatch shows up at construction rather than partway through an
        /// update.
        /// </summary>
        public ClassDBUpdateSQL(DbConnection objConnection):base()
        {
            Connection = (SqlConnection)objConnection;
        }
        // сравнивает версию в БД и версию на устройстве, выполняет обновление
        public override bool Update(int Version)
        {
            // Target version. It has to agree with the upper bound of the loop below and with the
            // highest UpdateNNN method, so adding a step means raising all three together.
            int versionNew = 182; // актуальная версия БД

            // A database newer than this code knows is refused outright, and no command is run
            // against it.
            if (Version > versionNew) return false; // версия БД на устройстве выше чем на сервере
            // 147 is the oldest starting point. A database at exactly 147 runs every step from 148
            // onward, while anything older has no migration path here and is refused.
            if (Version < 147) return false; // версия БД на устройстве ниже чем поддерживаемое обновление

            // Worked example: a stored Version of 150 skips 148 to 150 and runs 151 through 182 in
            // turn, which is 32 steps. A stored Version of 182 runs nothing and falls through to
            // return true.
            for (int i = 148; i <= 182; i++) // выполняет обновления до актуальной версии
            {
                // Steps at or below the stored version were already applied and are skipped rather
                // than repeated. Repeating one would fail, for example an ADD of a column that
                // already exists.
                if (Version < i)
                {
                    // The method name is built from the loop counter, so i = 165 gives Update165.
                    // Every step method must keep exactly this naming and stay a private instance
                    // method.
                    string method = "Update" + i.ToString();
                    // NonPublic | Instance is needed to find the private step methods, and the
                    // boxed bool they return is unboxed here. A false result stops the loop before
                    // VersionEdit. The stored version then stays at the last step that fully
                    // succeeded, and the next call to Update resumes at the failed step. An
                    // exception thrown inside a step reaches the caller of Update wrapped in
                    // TargetInvocationException instead of becoming false.
                    if ((bool)(GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null)) == false)
                        return false;
                    else if (!VersionEdit(i))
                        return false;
                }
            }
            // Reached when every pending step and its version write succeeded, or when no step was
            // pending.
            return true;
        }
        // запись новой версии БД
        private bool VersionEdit(int newVersion)
        {
            // The statement has no WHERE clause, so every row of Info receives the new version. It
            // runs without a transaction, which works because the step's own transaction has
            // already been committed when this is called.
            SqlCommand command = new SqlCommand("UPDATE [Info] SET [Version] = @Version", this.Connection);
            // AddWithValue infers an int parameter from newVersion.
            command.Parameters.AddWithValue("@Version", newVersion);
            try
            {
                // If this write fails, the schema change is already committed but the stored
                // version stays behind, so Update stops and returns false.
                command.ExecuteNonQuery();
            }
            catch
            {
                // Any failure here is reported only as false. The exception message is not passed
                // to ClassLog.
                return false;
            }
            return true;
        }
        #region Обновления - перечень обновлений для 147 версии
        /// <summary>
        /// Every step follows this pattern. It logs the start, begins a transaction and runs its
        /// commands with that transaction attached. On any exception it logs the message, rolls
        /// back the whole step and returns false; otherwise it commits and logs completion. Each
        /// SqlCommand must carry the Transaction, because SqlClient refuses to execute a command on
        /// a connection with a pending local transaction unless the command is enlisted in it.
        /// </summary>
        private bool Update148()
        {
            ClassLog.Write("Update 148 started");
            // Called before the try, so a failure to begin, such as on a closed connection,
            // escapes as an exception instead of returning false.
            Transaction = Connection.BeginTransaction();
            try
            {
                // LogProduct добавились поля BatchID и DocN
                new SqlCommand("ALTER TABLE LogProduct ADD BatchID INT", Connection, Transaction).ExecuteNonQuery();
                // The foreign key can only be added once BatchID exists, hence a separate command
                // after the ADD. Existing rows hold NULL in BatchID, and NULL passes the foreign
                // key check.
                new SqlCommand("ALTER TABLE LogProduct ADD CONSTRAINT FK_LogProduct_Batch FOREIGN KEY (BatchID) REFERENCES Batch (ID)", Connection, Transaction).ExecuteNonQuery();
                new SqlCommand("ALTER TABLE LogProduct ADD DocN VARCHAR(20)", Connection, Transaction).ExecuteNonQuery();
                // Info добавилось поле Tag
                new SqlCommand("ALTER TABLE Info ADD Tag VARCHAR(100)", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Only the exception message is logged. The preceding "started" line identifies
                // which step it belongs to.
                ClassLog.Write(ex.Message);
                // Rollback undoes every command of this step, including ALTER TABLE and CREATE
                // TABLE, because SQL Server runs DDL inside the transaction.
                Transaction.Rollback();
                return false;
            }
            // Commit sits outside the try, so a failing commit propagates as an exception rather
            // than a false result.
            Transaction.Commit();
            // Logged only after Commit returns, so a "started" line with no matching "completed"
            // line marks a step that failed or threw.
            ClassLog.Write("Update 148 completed");
            return true;
        }
        private bool Update149()
        {
            ClassLog.Write("Update 149 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // Workplaces добавилось поле StoreID
                new SqlCommand("ALTER TABLE Workplaces ADD StoreID INT", Connection, Transaction).ExecuteNonQuery();
                // Existing Workplaces rows get NULL in StoreID because no default is given, and
                // NULL never violates the new key to Store.
                new SqlCommand("ALTER TABLE Workplaces ADD CONSTRAINT FK_WP_Store FOREIGN KEY (StoreID) REFERENCES Store (ID)", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 149 completed");
            return true;
        }
        private bool Update150()
        {
            ClassLog.Write("Update 150 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // Complect изменилась длина поля Note
                new SqlCommand("ALTER TABLE Complect ALTER COLUMN Note VARCHAR(100)", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // If any stored Note is longer than 100 characters, the ALTER COLUMN fails with a
                // truncation error, and this handler undoes the step.
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 150 completed");
            return true;
        }
        private bool Update151()
        {
            ClassLog.Write("Update 151 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // Kit, CustomerOrder -- добавлены поля PersonID
                new SqlCommand("ALTER TABLE Kit ADD PersonID INT", Connection, Transaction).ExecuteNonQuery();
                // Each foreign key is added right after the column it constrains, and it needs the
                // Person table to exist already.
                new SqlCommand("ALTER TABLE Kit ADD CONSTRAINT FK_Kit_Person FOREIGN KEY (PersonID) REFERENCES Person (ID)", Connection, Transaction).ExecuteNonQuery();
                new SqlCommand("ALTER TABLE CustomerOrder ADD PersonID INT", Connection, Transaction).ExecuteNonQuery();
                new SqlCommand("ALTER TABLE CustomerOrder ADD CONSTRAINT FK_CustOrd_Person FOREIGN KEY (PersonID) REFERENCES Person (ID)", Connection, Transaction).ExecuteNonQuery();
                // CustomerOrder изменилась длина поля Note
                new SqlCommand("ALTER TABLE CustomerOrder ALTER COLUMN Note VARCHAR(100)", Connection, Transaction).ExecuteNonQuery();
                // AltComps -- добавлено поле Inverse
                new SqlCommand("ALTER TABLE AltComps ADD Inverse BIT", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 151 completed");
            return true;
        }
        private bool Update152()
        {
            ClassLog.Write("Update 152 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // CustomerOrder добавлено поле Path
                new SqlCommand("ALTER TABLE CustomerOrder ADD [Path] VARCHAR(255)", Connection, Transaction).ExecuteNonQuery();
                // CustomerOrder поле State с 5 и 6 -- в 7 и 8, с 3 и 4 -- в 4 и 5
                new SqlCommand("UPDATE CustomerOrder SET State = State + 2 WHERE State IN (5, 6)", Connection, Transaction).ExecuteNonQuery();
                // This runs after the shift of 5 and 6 on purpose. In the opposite order, a row at
                // 4 would become 5 and then 7. In the order as written, 3 becomes 4, 4 becomes 5,
                // 5 becomes 7 and 6 becomes 8, and every other value is left alone.
                new SqlCommand("UPDATE CustomerOrder SET State = State + 1 WHERE State IN (3, 4)", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 152 completed");
            return true;
        }
        private bool Update153()
        {
            ClassLog.Write("Update 153 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // тип внешнего ключа InvenotryPos
                new SqlCommand("ALTER TABLE InventoryPos DROP CONSTRAINT FK_InvPos_Inv", Connection, Transaction).ExecuteNonQuery();
                // The key is dropped and recreated under the same name in one transaction, so a
                // failure in between restores the old key. The new definition has no ON DELETE or
                // ON UPDATE clause, so SQL Server applies NO ACTION. If no constraint
                // FK_InvPos_Inv exists, the DROP fails and the step rolls back.
                new SqlCommand("ALTER TABLE InventoryPos ADD CONSTRAINT FK_InvPos_Inv FOREIGN KEY(InventoryID) REFERENCES Inventory(ID)", Connection, Transaction).ExecuteNonQuery();
                // Person добавилось поле Hidden
                new SqlCommand("ALTER TABLE Person ADD Hidden BIT", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 153 completed");
            return true;
        }
        /// <summary>
        /// Existing Product rows get NULL in Hidden, not 0, because no default is given.
        /// </summary>
        private bool Update154()
        {
            ClassLog.Write("Update 154 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // Product добавилось поле Hidden
                new SqlCommand("ALTER TABLE Product ADD Hidden BIT", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 154 completed");
            return true;
        }
        private bool Update155()
        {
            ClassLog.Write("Update 155 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // Product -- добавлено поле PartNumber, Kit --  добавлено поле ExecPerson
                new SqlCommand("ALTER TABLE Product ADD PartNumber VARCHAR(50)", Connection, Transaction).ExecuteNonQuery();
                new SqlCommand("ALTER TABLE Kit ADD ExecPersonID INT", Connection, Transaction).ExecuteNonQuery();
                // The name FK_Kit_Pers differs from FK_Kit_Person, which step 151 gave to the
                // PersonID key. Constraint names must be unique within a schema, so the two cannot
                // share a name.
                new SqlCommand("ALTER TABLE Kit ADD CONSTRAINT FK_Kit_Pers FOREIGN KEY (ExecPersonID) REFERENCES Person (ID)", Connection, Transaction).ExecuteNonQuery();
                // Manufact поле Name увеличено до 40
                new SqlCommand("ALTER TABLE Manufact ALTER COLUMN Name VARCHAR(40)", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // For example, a stored Manufact Name longer than 40 characters makes the ALTER
                // COLUMN fail. This handler then also undoes the PartNumber and ExecPersonID
                // additions made earlier in this step.
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 155 completed");
            return true;
        }
        private bool Update156()
        {
            ClassLog.Write("Update 156 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // Person -- добавлено поле Email
                new SqlCommand("ALTER TABLE Person ADD Email VARCHAR(50)", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 156 completed");
            return true;
        }
        /// <summary>
        /// Creates Notices with two foreign keys to Person. Steps 158, 159 and 164 alter this
        /// table, so it must exist before them, and the ascending loop order guarantees that.
        /// IDENTITY(1,1) numbers IDs from 1 upward.
        /// </summary>
        private bool Update157()
        {
            ClassLog.Write("Update 157 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // Notices -- новая таблица
                new SqlCommand("CREATE TABLE [Notices] " +
                    "([ID] INT IDENTITY(1,1) PRIMARY KEY, [Event] INT, [ToPersonID] INT, [CcPersonID] INT, [Topic] VARCHAR(40), [Body] VARCHAR(100), [Path] VARCHAR(255), " +
                    "CONSTRAINT [FK_Notices_Person_1] FOREIGN KEY (ToPersonID) REFERENCES [Person] (ID), " +
                    "CONSTRAINT [FK_Notices_Person_2] FOREIGN KEY (CcPersonID) REFERENCES [Person] (ID))", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 157 completed");
            return true;
        }
        private bool Update158()
        {
            ClassLog.Write("Update 158 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // Notices -- добавлено BccPersonID
                new SqlCommand("ALTER TABLE Notices ADD BccPersonID INT", Connection, Transaction).ExecuteNonQuery();
                // The third Person reference gets the next numbered constraint name after the two
                // that step 157 created.
                new SqlCommand("ALTER TABLE Notices ADD CONSTRAINT FK_Notices_Person_3 FOREIGN KEY (BccPersonID) REFERENCES Person (ID)", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 158 completed");
            return true;
        }
        private bool Update159()
        {
            ClassLog.Write("Update 159 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // Notices -- изменено поля Topic, Body, добавлено CcList
                new SqlCommand("ALTER TABLE Notices ALTER COLUMN Topic VARCHAR(200)", Connection, Transaction).ExecuteNonQuery();
                // VARCHAR(4000) is within SQL Server's limit of 8000 for sized VARCHAR columns.
                // Longer text needs VARCHAR(MAX), which step 161 uses for Users.UI.
                new SqlCommand("ALTER TABLE Notices ALTER COLUMN Body VARCHAR(4000)", Connection, Transaction).ExecuteNonQuery();
                new SqlCommand("ALTER TABLE Notices ADD CcList VARCHAR(1000)", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 159 completed");
            return true;
        }
        private bool Update160()
        {
            ClassLog.Write("Update 160 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // Users -- добавлено Roles
                new SqlCommand("ALTER TABLE Users ADD Roles VARCHAR(1000)", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 160 completed");
            return true;
        }
        private bool Update161()
        {
            ClassLog.Write("Update 161 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // Kit -- добавлено ParentOrderID, Users -- добавлено UI
                new SqlCommand("ALTER TABLE Kit ADD ParentOrderID INT", Connection, Transaction).ExecuteNonQuery();
                // A self-reference: ParentOrderID must match the ID of another Kit row. Existing
                // rows hold NULL, which passes the check, so the constraint can be added without
                // touching data.
                new SqlCommand("ALTER TABLE Kit ADD CONSTRAINT FK_Kit_Kit FOREIGN KEY (ParentOrderID) REFERENCES Kit (ID)", Connection, Transaction).ExecuteNonQuery();
                // VARCHAR(MAX) has no declared length and can hold values far beyond the
                // 8000-character limit of sized VARCHAR columns.
                new SqlCommand("ALTER TABLE Users ADD UI VARCHAR(MAX)", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 161 completed");
            return true;
        }
        private bool Update162()
        {
            ClassLog.Write("Update 162 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // Component -- добавлено Hidden
                new SqlCommand("ALTER TABLE Component ADD Hidden BIT", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 162 completed");
            return true;
        }
        private bool Update163()
        {
            ClassLog.Write("Update 163 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // Task -- добавлена авторство
                new SqlCommand("ALTER TABLE Task ADD Author INT", Connection, Transaction).ExecuteNonQuery();
                // Author holds a Person ID enforced by this key. Tasks that existed before the
                // step get NULL as their Author.
                new SqlCommand("ALTER TABLE Task ADD CONSTRAINT FK_Task_Person_2 FOREIGN KEY (Author) REFERENCES Person (ID)", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 163 completed");
            return true;
        }
        private bool Update164()
        {
            ClassLog.Write("Update 164 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // Notices -- добавлено ToList
                new SqlCommand("ALTER TABLE Notices ADD ToList VARCHAR(1000)", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 164 completed");
            return true;
        }
        private bool Update165()
        {
            ClassLog.Write("Update 165 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // Doc -- длина поля Note увеличена с 40 до 100; LogProduct -- длина поля Note увеличена с 50 до 100
                new SqlCommand("ALTER TABLE Doc ALTER COLUMN Note VARCHAR(100)", Connection, Transaction).ExecuteNonQuery();
                // Both widenings share the step's transaction, so if either one fails, neither
                // length change nor any later command of this step stays applied.
                new SqlCommand("ALTER TABLE LogProduct ALTER COLUMN Note VARCHAR(100)", Connection, Transaction).ExecuteNonQuery();
                // Task -- добавлено поле Kind
                new SqlCommand("ALTER TABLE Task ADD Kind INT", Connection, Transaction).ExecuteNonQuery();
                // Accounts и Contacts -- новые таблицы
                new SqlCommand("CREATE TABLE Accounts (ID INT IDENTITY(1,1) PRIMARY KEY, OrgID INT, Name VARCHAR(100), INN VARCHAR(20), KPP VARCHAR(10), BIC VARCHAR(20), Bank VARCHAR(50), CorrAcc VARCHAR(20), Account VARCHAR(20), Note VARCHAR(100), CONSTRAINT FK_Acc_Prov FOREIGN KEY (OrgID) REFERENCES Providers (ID))", Connection, Transaction).ExecuteNonQuery();
                // Both new tables reference Providers through OrgID. Contacts has to exist before
                // step 173 adds a key to it from ServiceOrders.
                new SqlCommand("CREATE TABLE Contacts (ID INT IDENTITY(1,1) PRIMARY KEY, OrgID INT, Name VARCHAR(50), Email VARCHAR(50), Phone VARCHAR(20), Note VARCHAR(100), CONSTRAINT FK_Con_Prov FOREIGN KEY (OrgID) REFERENCES Providers (ID))", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 165 completed");
            return true;
        }
        private bool Update166()
        {
            ClassLog.Write("Update 166 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // SN -- добавлено поле StoreID
                new SqlCommand("ALTER TABLE SN ADD StoreID INT", Connection, Transaction).ExecuteNonQuery();
                // Serial-number rows that existed before this step keep NULL in StoreID, which the
                // new key to Store accepts.
                new SqlCommand("ALTER TABLE SN ADD CONSTRAINT [FK_SN_Store] FOREIGN KEY (StoreID) REFERENCES [Store] (ID)", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 166 completed");
            return true;
        }
        /// <summary>
        /// ServiceOrders, created here, is the target of keys added in steps 168 and 179 and gains
        /// columns in steps 172 and 173, so this step must come before all of them.
        /// </summary>
        private bool Update167()
        {
            ClassLog.Write("Update 167 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // ServiceOrders -- новая таблица
                new SqlCommand("CREATE TABLE ServiceOrders (ID INT IDENTITY(1,1) PRIMARY KEY, Num VARCHAR(20), DateOrder DATETIME, DatePlan DATETIME, DateFact DATETIME, PartnerID INT, PersonID INT, State INT, Note VARCHAR(100), CONSTRAINT FK_ServOrd_Prov FOREIGN KEY (PartnerID) REFERENCES Providers (ID), CONSTRAINT FK_ServOrd_Person FOREIGN KEY (PersonID) REFERENCES Person (ID))", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 167 completed");
            return true;
        }
        /// <summary>
        /// ServiceItems links each item to a ServiceOrders row and an SN row. Both referenced
        /// tables must already exist, or CREATE TABLE fails and the step rolls back.
        /// </summary>
        private bool Update168()
        {
            ClassLog.Write("Update 168 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // ServiceItems -- новая таблица
                new SqlCommand("CREATE TABLE ServiceItems (ID INT IDENTITY(1,1) PRIMARY KEY, ServOrderID INT, SNoID INT, Note VARCHAR(100), CONSTRAINT FK_ServItem_ServOrd FOREIGN KEY (ServOrderID) REFERENCES ServiceOrders (ID), CONSTRAINT FK_ServItem_SN FOREIGN KEY (SNoID) REFERENCES SN (ID))", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 168 completed");
            return true;
        }
        /// <summary>
        /// Photo starts out linked only to SN. Steps 174 and 179 later add links to ServiceItems
        /// and ServiceOrders.
        /// </summary>
        private bool Update169()
        {
            ClassLog.Write("Update 169 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // Photo -- новая таблица
                new SqlCommand("CREATE TABLE Photo (ID INT IDENTITY(1,1) PRIMARY KEY, SNoID INT, FilePath VARCHAR(255), Note VARCHAR(100), CONSTRAINT FK_Photo_SN FOREIGN KEY (SNoID) REFERENCES SN (ID))", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 169 completed");
            return true;
        }
        /// <summary>
        /// DECIMAL(11,2) holds nine digits before the point and two after, so the largest Tax value
        /// is 999999999.99.
        /// </summary>
        private bool Update170()
        {
            ClassLog.Write("Update 170 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // Bills -- добавлено поле Tax
                new SqlCommand("ALTER TABLE Bills ADD Tax DECIMAL(11,2)", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 170 completed");
            return true;
        }
        private bool Update171()
        {
            ClassLog.Write("Update 171 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // Reserve -- добавлено поле CustOrderID
                new SqlCommand("ALTER TABLE Reserve ADD CustOrderID INT", Connection, Transaction).ExecuteNonQuery();
                // Needs the CustomerOrder table; existing Reserve rows hold NULL in CustOrderID,
                // which satisfies the new key.
                new SqlCommand("ALTER TABLE Reserve ADD CONSTRAINT [FK_Res_CustOrder] FOREIGN KEY (CustOrderID) REFERENCES [CustomerOrder] (ID)", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 171 completed");
            return true;
        }
        private bool Update172()
        {
            ClassLog.Write("Update 172 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // ServiceOrders -- добавлено поле StoreID
                new SqlCommand("ALTER TABLE ServiceOrders ADD StoreID INT", Connection, Transaction).ExecuteNonQuery();
                new SqlCommand("ALTER TABLE ServiceOrders ADD CONSTRAINT FK_ServOrd_Store FOREIGN KEY (StoreID) REFERENCES Store (ID)", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 172 completed");
            return true;
        }
        private bool Update173()
        {
            ClassLog.Write("Update 173 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // ServiceOrders -- добавлено поле ContactID
                new SqlCommand("ALTER TABLE ServiceOrders ADD ContactID INT", Connection, Transaction).ExecuteNonQuery();
                // Contacts comes from step 165, so running this step on a database that somehow
                // lacks that table fails here and leaves the stored version at 172.
                new SqlCommand("ALTER TABLE ServiceOrders ADD CONSTRAINT FK_ServOrd_Contact FOREIGN KEY (ContactID) REFERENCES Contacts (ID)", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 173 completed");
            return true;
        }
        private bool Update174()
        {
            ClassLog.Write("Update 174 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // Photo -- доб. ServItemID; ServiceItems -- доб. ProductID, Name, SN, Qty
                new SqlCommand("ALTER TABLE Photo ADD ServItemID INT", Connection, Transaction).ExecuteNonQuery();
                new SqlCommand("ALTER TABLE Photo ADD CONSTRAINT FK_Photo_ServItem FOREIGN KEY (ServItemID) REFERENCES ServiceItems (ID)", Connection, Transaction).ExecuteNonQuery();
                // One ALTER TABLE ... ADD statement can add several columns at once. The key to
                // Product on the next line needs ProductID to exist first, which is why it is a
                // separate command.
                new SqlCommand("ALTER TABLE ServiceItems ADD ProductID INT, Name VARCHAR(100), SN VARCHAR(20), Qty INT", Connection, Transaction).ExecuteNonQuery();
                new SqlCommand("ALTER TABLE ServiceItems ADD CONSTRAINT FK_ServItem_Product FOREIGN KEY (ProductID) REFERENCES Product (ID)", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 174 completed");
            return true;
        }
        private bool Update175()
        {
            ClassLog.Write("Update 175 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // TechProc -- доб. Repair; OpTP -- доб. Coop, PartnerID
                new SqlCommand("ALTER TABLE TechProc ADD Repair BIT", Connection, Transaction).ExecuteNonQuery();
                // Adds the Repair column that step 176 reads and then drops again.
                new SqlCommand("ALTER TABLE OpTP ADD Coop BIT, PartnerID INT", Connection, Transaction).ExecuteNonQuery();
                new SqlCommand("ALTER TABLE OpTP ADD CONSTRAINT FK_OTP_Prov FOREIGN KEY (PartnerID) REFERENCES Providers (ID)", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 175 completed");
            return true;
        }
        private bool Update176()
        {
            ClassLog.Write("Update 176 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // TechProc -- добавлено Archive; State 3 -> 2 с Archive, Repair -> State 3, Repair удалено
                new SqlCommand("ALTER TABLE TechProc ADD Archive BIT", Connection, Transaction).ExecuteNonQuery();
                // Archive was added by the previous command. Each SqlCommand is sent as its own
                // batch, so the new column resolves here. Order matters: old state 3 rows are
                // archived first, which frees state 3 for repair processes. Example: a row with
                // State 3 and Repair 1 first becomes State 2 with Archive 1, then the next command
                // sets it to State 3, with Archive still 1.
                new SqlCommand("UPDATE TechProc SET Archive = 1, State = 2 WHERE State = 3", Connection, Transaction).ExecuteNonQuery();
                // Rows whose Repair is NULL do not match, because NULL = 1 is not true, so they
                // keep their state.
                new SqlCommand("UPDATE TechProc SET State = 3 WHERE Repair = 1", Connection, Transaction).ExecuteNonQuery();
                // The drop comes last because the UPDATE just before it still reads Repair. From
                // this version on, queries that read TechProc.Repair fail.
                new SqlCommand("ALTER TABLE TechProc DROP COLUMN Repair", Connection, Transaction).ExecuteNonQuery();
                // CustomerOrder -- добавлено DatePay
                new SqlCommand("ALTER TABLE CustomerOrder ADD DatePay DATETIME", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 176 completed");
            return true;
        }
        private bool Update177()
        {
            ClassLog.Write("Update 177 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // CutomerOrder -- добавлено DateFinished
                new SqlCommand("ALTER TABLE CustomerOrder ADD DateFinished DATETIME", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 177 completed");
            return true;
        }
        /// <summary>
        /// Three VARCHAR(100) columns are added in one statement, and existing service items get
        /// NULL in each of them.
        /// </summary>
        private bool Update178()
        {
            ClassLog.Write("Update 178 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // ServiceItems -- добавлено ComClient, ComDiag, ComGen
                new SqlCommand("ALTER TABLE ServiceItems ADD ComClient VARCHAR(100), ComDiag VARCHAR(100), ComGen VARCHAR(100)", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 178 completed");
            return true;
        }
        private bool Update179()
        {
            ClassLog.Write("Update 179 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // Photo -- добавлено ServOrderID
                new SqlCommand("ALTER TABLE Photo ADD ServOrderID INT", Connection, Transaction).ExecuteNonQuery();
                // ServiceOrders comes from step 167 and Photo from step 169, so both must exist
                // for this key to be created.
                new SqlCommand("ALTER TABLE Photo ADD CONSTRAINT FK_Photo_ServOrder FOREIGN KEY (ServOrderID) REFERENCES ServiceOrders (ID)", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 179 completed");
            return true;
        }
        private bool Update180()
        {
            ClassLog.Write("Update 180 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // Kits -- добавлено SpecID
                new SqlCommand("ALTER TABLE Kits ADD SpecID INT", Connection, Transaction).ExecuteNonQuery();
                // Needs a Spec table with an ID key. If Kits or Spec is missing, the ALTER fails
                // and this step rolls back, leaving the stored version at 179.
                new SqlCommand("ALTER TABLE Kits ADD CONSTRAINT FK_Kits_Spec FOREIGN KEY (SpecID) REFERENCES Spec (ID)", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 180 completed");
            return true;
        }
        /// <summary>
        /// DECIMAL(12,3) keeps three digits after the point and nine before it, so 123456789.125
        /// fits. An existing value with ten or more digits before the point fails to convert with
        /// an overflow error, and the step rolls back.
        /// </summary>
        private bool Update181()
        {
            ClassLog.Write("Update 181 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // CustomerOrderPos -- изменено Qty
                new SqlCommand("ALTER TABLE CustomerOrderPos ALTER COLUMN Qty DECIMAL(12,3)", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 181 completed");
            return true;
        }
        /// <summary>
        /// Applies the same type change to ResPos.Qty that step 181 applies to CustomerOrderPos.
        /// This is the last step: versionNew and the loop bound in Update both equal this number.
        /// </summary>
        private bool Update182()
        {
            ClassLog.Write("Update 182 started");
            Transaction = Connection.BeginTransaction();
            try
            {
                // ResPos -- изменено Qty
                new SqlCommand("ALTER TABLE ResPos ALTER COLUMN Qty DECIMAL(12,3)", Connection, Transaction).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ClassLog.Write(ex.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            ClassLog.Write("Update 182 completed");
            return true;
        }
        #endregion
    }
}

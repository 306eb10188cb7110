/*
 * Brings a PostgreSQL database schema forward one version at a time, from 147 up to 182. Update
 * takes the version currently stored in the database. For each later version, in ascending order,
 * it finds the private method named Update plus that number by reflection and runs it. Each such
 * step opens its own transaction on the shared connection, keeps it in the Transaction field, runs
 * its statements, and then commits or rolls back. After each committed step, VersionEdit writes
 * the new number to the Info table, so a failure stops the chain with the database at the last
 * recorded version.
 */
using Npgsql;
using System;
using System.Data.Common;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// PostgreSQL implementation of the ClassDBUpdate contract; all its work goes through the
    /// single connection handed to the constructor.
    /// </summary>
    public class ClassDBUpdatePSQL : ClassDBUpdate
    {
        /// <summary>
        /// Set once in the constructor and reused by every step and by VersionEdit; Npgsql's
        /// BeginTransaction needs this connection to be open already.
        /// </summary>
        NpgsqlConnection Connection;   // Подключение к БД
        /// <summary>
        /// Overwritten at the start of each UpdateN step, so it refers only to the transaction of
        /// the step now running; Update runs the steps strictly one after another.
        /// </summary>
        NpgsqlTransaction Transaction;  // Транзакция

        /// <summary>
        /// Takes the provider-neutral DbConnection used by the base contract; nothing here opens,
        /// closes or disposes it, so its lifetime stays with the caller.
        /// </summary>
        public ClassDBUpdatePSQL(DbConnection objConnection)
        {
            // The explicit cast throws InvalidCastException when given a connection from another
            // provider, so construction fails before any command is built.
            Connection = (NpgsqlConnection)objConnection;
        }

        // Повысить версию базы
        public override bool Update(int Version)
        {
            // Version is the number now stored in the database. A value above 182 means the schema
            // is newer than every step known here, so nothing runs and false is returned.
            if (Version > 182) return false;    // Версия ПО старее текущей версии базы 
            // 147 is the oldest schema the first step, Update148, can start from; anything older
            // is refused without touching the database.
            if (Version < 147) return false;    // Слишком старая версия БД
            // Steps run in ascending order because each relies on tables and columns made by
            // earlier ones; Update168, for instance, references ServiceOrders from Update167.
            // Adding a step means writing UpdateN and raising both this bound and the check on 182
            // above.
            for (int v = 148; v <= 182; v++)
            {
                // Skips steps already applied. With Version 160 the loop passes over 148 through
                // 160 and runs Update161 to Update182, which is 22 steps. With Version 182 no step
                // runs and the method returns true.
                if (Version < v)
                {
                    // Вызвать процедуру обновления
                    string Method = "Update" + v.ToString();
                    // The step methods carry no access modifier and so are private, which is why
                    // the lookup needs NonPublic together with Instance. Each returns a boxed
                    // bool, unboxed here; true means its transaction was committed.
                    if ((bool)GetType().GetMethod(Method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke
                     (this, null))
                    {
                        // Изменить версию в таблице Info
                        if (!VersionEdit(v))
                            return false;
                    }
                    else
                    {
                        // A failed step has already logged its message and rolled back its own
                        // transaction, so Info still holds the last version that succeeded and a
                        // later call resumes from the next step.
                        return false;
                    }
                }
            }
            // Reached when every pending step and every version write succeeded, including the
            // case where nothing was pending.
            return true;
        }

        // Изменить версию в таблице Info
        private bool VersionEdit(int newVersion)
        {
            // The statement has no WHERE clause, so every row of Info receives the new number. It
            // is sent without a transaction and so runs on its own, after the step's transaction
            // has already committed.
            var command = new NpgsqlCommand("UPDATE Info SET Version = @Version", Connection);
            // The number is bound as a parameter, so it travels as an integer value and is not
            // spliced into the SQL text.
            command.Parameters.AddWithValue("@Version", newVersion);
            try
            {
                // Any exception here, such as a missing Info table or a dropped connection, is
                // caught below and becomes false, which makes Update stop at this version.
                command.ExecuteNonQuery();
            }
            catch
            {
                // Unlike the step methods, this path writes nothing to ClassLog; the only sign of
                // failure is the false result.
                return false;
            }
            // An Info table with no rows also yields true: ExecuteNonQuery then reports zero
            // affected rows without throwing.
            return true;
        }

        // Было    147
        // Стало   148
        bool Update148()
        {
            // Adds a batch reference and a document number to LogProduct and a Tag column to Info.
            // PostgreSQL runs ALTER TABLE inside transactions, so if any of the four statements
            // fails, all of them roll back and the schema stays at 147.
            Transaction = Connection.BeginTransaction();
            try
            {
                // В журнале выпуска добавить ссылку на партию
                var command = new NpgsqlCommand("ALTER TABLE LogProduct ADD BatchID INT", Connection, Transaction);
                command.ExecuteNonQuery();
                // The constraint comes after the column because it names BatchID; in the reverse
                // order it would fail on a column that does not exist yet.
                command = new NpgsqlCommand("ALTER TABLE LogProduct ADD CONSTRAINT FK_LogProduct_Batch FOREIGN KEY (BatchID) REFERENCES Batch (ID)", Connection, Transaction);
                command.ExecuteNonQuery();

                // Добавить поле для сопроводительных документов
                command = new NpgsqlCommand("ALTER TABLE LogProduct ADD DocN VARCHAR(20)", Connection, Transaction);
                command.ExecuteNonQuery();           

                // Добавить в Info тэг
                command = new NpgsqlCommand("ALTER TABLE Info ADD Tag VARCHAR(100)", Connection, Transaction);
                command.ExecuteNonQuery();
           }
            catch (Exception e)
            {
                // Only the exception message is logged; returning false makes Update stop without
                // changing the stored version.
                ClassLog.Write(e.Message);
                // Ends the failed transaction before returning, so the connection is not left
                // inside it for whoever uses the connection next.
                Transaction.Rollback();
                return false;
            }
            // Commit makes the step permanent before Update records 148 through VersionEdit.
            Transaction.Commit();
            // True tells Update to record this version. Every later step follows the same pattern:
            // begin, run statements, commit, or log, roll back and return false.
            return true;
        }

        // Было    148
        // Стало   149
        bool Update149()
        {
            // Links each workplace to a store: first the nullable column, then the foreign key
            // that uses it.
            Transaction = Connection.BeginTransaction();
            try
            {
                // Добавить ссылку на склад в рабочем месте
                var command = new NpgsqlCommand("ALTER TABLE Workplaces ADD StoreID INT", Connection, Transaction);
                command.ExecuteNonQuery();
                command = new NpgsqlCommand("ALTER TABLE Workplaces ADD CONSTRAINT FK_WP_Store FOREIGN KEY (StoreID) REFERENCES Store (ID)", Connection, Transaction);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    149
        // Стало   150
        bool Update150()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Послабление - исполнитель может сделать абы-что
                var command = new NpgsqlCommand("ALTER TABLE Complect ALTER COLUMN Note TYPE VARCHAR(100)", Connection, Transaction);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    150
        // Стало   151
        bool Update151()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Кладовщик и продавец в заказе покупателя
                var command = new NpgsqlCommand("ALTER TABLE Kit ADD PersonID INT", Connection);
                command.ExecuteNonQuery();
                // FK_Kit_Person and FK_CustOrd_Person have distinct names because PostgreSQL
                // refuses a second constraint with the same name on one table.
                command = new NpgsqlCommand("ALTER TABLE Kit ADD CONSTRAINT FK_Kit_Person FOREIGN KEY (PersonID) REFERENCES Person (ID)", Connection);
                command.ExecuteNonQuery();

                // Продавец в счёте
                command = new NpgsqlCommand("ALTER TABLE CustomerOrder ADD PersonID INT", Connection);
                command.ExecuteNonQuery();
                command = new NpgsqlCommand("ALTER TABLE CustomerOrder ADD CONSTRAINT FK_CustOrd_Person FOREIGN KEY (PersonID) REFERENCES Person (ID)", Connection);
                command.ExecuteNonQuery();

                // Примечание к счёту на 100 симв
                command = new NpgsqlCommand("ALTER TABLE CustomerOrder ALTER COLUMN Note TYPE VARCHAR(100)", Connection);
                command.ExecuteNonQuery();

                // В выборку "Удаляются" учитывалась инверсия. В базе это необходимо зафиксировать.
                command = new NpgsqlCommand("ALTER TABLE AltComps ADD Inverse BOOLEAN", Connection);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    151
        // Стало   152
        bool Update152()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Для защиты от перекрёстных соединений баз - указать в заказе покупателя путь на сервере
                var command = new NpgsqlCommand(@"ALTER TABLE CustomerOrder ADD ""Path"" VARCHAR(255)", Connection, Transaction);
                command.ExecuteNonQuery();

                // В счетах покупателям добавить статусы "Отменён" и "Закрыт"
                // Увеличиваем статусы 5, 6 на 2
                command = new NpgsqlCommand("UPDATE CustomerOrder SET State = State + 2 WHERE State IN (5, 6)", Connection, Transaction);
                command.ExecuteNonQuery();

                // Увеличиваем статусы 3, 4 на 1
                command = new NpgsqlCommand("UPDATE CustomerOrder SET State = State + 1 WHERE State IN (3, 4)", Connection, Transaction);
                command.ExecuteNonQuery();

            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    152
        // Стало   153
        bool Update153()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Удалять документ должно быть возможно при удаляемых позициях.
                var command = new NpgsqlCommand("ALTER TABLE InventoryPos DROP CONSTRAINT FK_InvPos_Inv", Connection, Transaction);
                command.ExecuteNonQuery();
                command = new NpgsqlCommand("ALTER TABLE InventoryPos ADD CONSTRAINT FK_InvPos_Inv FOREIGN KEY(InventoryID) REFERENCES Inventory(ID)", Connection, Transaction);
                command.ExecuteNonQuery();

                // Сотрудники с признаком скрытия
                command = new NpgsqlCommand("ALTER TABLE Person ADD Hidden BOOLEAN", Connection, Transaction);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    153
        // Стало   154
        bool Update154()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Продукт с признаком Hidden
                var command = new NpgsqlCommand("ALTER TABLE Product ADD Hidden BOOLEAN", Connection, Transaction);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    154
        // Стало   155
        bool Update155()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Парт номера для продуктов. Укоротить название поизводителя
                var command = new NpgsqlCommand("ALTER TABLE Product ADD PartNumber VARCHAR(50)", Connection, Transaction);
                command.ExecuteNonQuery();

                // Добавить пред.заказ к ссылке на исполнителя документа
                command = new NpgsqlCommand("ALTER TABLE Kit ADD ExecPersonID INT", Connection, Transaction);
                command.ExecuteNonQuery();

                // A second person reference on Kit, under its own constraint name FK_Kit_Pers,
                // because FK_Kit_Person already exists on this table since Update151.
                command = new NpgsqlCommand("ALTER TABLE Kit ADD CONSTRAINT FK_Kit_Pers FOREIGN KEY (ExecPersonID) REFERENCES Person (ID)", Connection, Transaction);
                command.ExecuteNonQuery();

                command = new NpgsqlCommand("ALTER TABLE Manufact ALTER COLUMN Name TYPE VARCHAR(40)", Connection, Transaction);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    155
        // Стало   156
        bool Update156()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Добавить Email в таблицу сотрудников
                var command = new NpgsqlCommand("ALTER TABLE Person ADD Email VARCHAR(50)", Connection, Transaction);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    156
        // Стало   157
        bool Update157()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Уведомления
                var command = new NpgsqlCommand("CREATE TABLE " +
                    "Notices (ID int GENERATED BY DEFAULT AS IDENTITY PRIMARY KEY, " +
                    "Event INT, " +
                    "ToPersonID INT, " +
                    "CcPersonID INT, " +
                    "Topic VARCHAR(40), " +
                    "Body VARCHAR(100), " +
                    "Path VARCHAR(255), " +
                    "CONSTRAINT FK_Notices_Person_1 FOREIGN KEY (ToPersonID) REFERENCES Person (ID), " +
                    "CONSTRAINT FK_Notices_Person_2 FOREIGN KEY (CcPersonID) REFERENCES Person (ID))",
                    Connection, Transaction);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    157
        // Стало   158
        bool Update158()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Уведомления
                var command = new NpgsqlCommand("ALTER TABLE Notices ADD BccPersonID INT", Connection, Transaction);
                command.ExecuteNonQuery();
                command = new NpgsqlCommand("ALTER TABLE Notices ADD CONSTRAINT FK_Notices_Person_3 FOREIGN KEY (BccPersonID) REFERENCES Person (ID)", Connection, Transaction);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    158
        // Стало   159
        bool Update159()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Widens Topic to 200 and Body to 4000 characters and adds CcList. These changes
                // rely on Notices from Update157, which Update guarantees by running steps in
                // order.
                var command = new NpgsqlCommand("ALTER TABLE Notices ALTER COLUMN Topic TYPE VARCHAR(200)", Connection, Transaction);
                command.ExecuteNonQuery();
                command = new NpgsqlCommand("ALTER TABLE Notices ALTER COLUMN Body TYPE VARCHAR(4000)", Connection, Transaction);
                command.ExecuteNonQuery();
                command = new NpgsqlCommand("ALTER TABLE Notices ADD CcList VARCHAR(1000)", Connection, Transaction);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    159
        // Стало   160
        bool Update160()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Добавление перечня ролей пользователя
                var command = new NpgsqlCommand("ALTER TABLE Users ADD Roles VARCHAR(1000)", Connection, Transaction);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    160
        // Стало   161
        bool Update161()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Родительский заказ для исполнения
                var command = new NpgsqlCommand("ALTER TABLE Kit ADD ParentOrderID INT", Connection, Transaction);
                command.ExecuteNonQuery();
                command = new NpgsqlCommand("ALTER TABLE Kit ADD CONSTRAINT FK_Kit_Kit FOREIGN KEY (ParentOrderID) REFERENCES Kit (ID)", Connection, Transaction);
                command.ExecuteNonQuery();

                // Добавить хранение настроек UI
                command = new NpgsqlCommand("ALTER TABLE Users ADD UI TEXT", Connection, Transaction);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    161
        // Стало   162
        bool Update162()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Скрытие позиции комплектации
                var command = new NpgsqlCommand("ALTER TABLE Component ADD Hidden BOOLEAN", Connection, Transaction);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    162
        // Стало   163
        bool Update163()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Для задачи указать автора задачи
                var command = new NpgsqlCommand("ALTER TABLE Task ADD Author INT", Connection, Transaction);
                command.ExecuteNonQuery();
                command = new NpgsqlCommand("ALTER TABLE Task ADD CONSTRAINT FK_Task_Person_2 FOREIGN KEY (Author) REFERENCES Person (ID)", Connection, Transaction);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    163
        // Стало   164
        bool Update164()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // ToList, 1000 characters, sits next to the CcList added in Update159.
                var command = new NpgsqlCommand("ALTER TABLE Notices ADD ToList VARCHAR(1000)", Connection, Transaction);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    164
        // Стало   165
        bool Update165()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Послабление - ограничение на примечания - 100 симв
                var command = new NpgsqlCommand("ALTER TABLE Doc ALTER COLUMN Note TYPE VARCHAR(100)", Connection, Transaction);
                command.ExecuteNonQuery();
                command = new NpgsqlCommand("ALTER TABLE LogProduct ALTER COLUMN Note TYPE VARCHAR(100)", Connection, Transaction);
                command.ExecuteNonQuery();

                //Вид задачи
                command = new NpgsqlCommand("ALTER TABLE Task ADD Kind INT", Connection, Transaction);
                command.ExecuteNonQuery();

                // Accounts and Contacts each belong to a row of Providers through OrgID. Column
                // sizes limit what callers may store; an INN longer than 20 characters, for
                // example, is rejected on insert.
                command = new NpgsqlCommand("CREATE TABLE " +
                    "Accounts (ID INT GENERATED BY DEFAULT AS IDENTITY PRIMARY KEY, " +
                    "OrgID INT, " +
                    "Name VARCHAR(100), " +
                    "INN VARCHAR(20), " +
                    "KPP VARCHAR(10), " +
                    "BIC VARCHAR(20), " +
                    "Bank VARCHAR(50), " +
                    "CorrAcc VARCHAR(20), " +
                    "Account VARCHAR(20), " +
                    "Note VARCHAR(100), " +
                    "CONSTRAINT FK_Acc_Prov FOREIGN KEY (OrgID) REFERENCES Providers (ID))",
                    Connection, Transaction);
                command.ExecuteNonQuery();

                // Contacts later becomes the target of ServiceOrders.ContactID in Update173, so
                // this table must exist before that step runs.
                command = new NpgsqlCommand("CREATE TABLE " +
                   "Contacts (ID INT GENERATED BY DEFAULT AS IDENTITY PRIMARY KEY, " +
                   "OrgID INT, " +
                   "Name VARCHAR(50), " +
                   "Email VARCHAR(50), " +
                   "Phone VARCHAR(20), " +
                   "Note VARCHAR(100), " +
                   "CONSTRAINT FK_Con_Prov FOREIGN KEY (OrgID) REFERENCES Providers (ID))",
                   Connection, Transaction);
                command.ExecuteNonQuery();

            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    165
        // Стало   166
        bool Update166()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Принадлежность серийника складу
                var command = new NpgsqlCommand("ALTER TABLE SN ADD StoreID INT", Connection, Transaction);
                command.ExecuteNonQuery();
                command = new NpgsqlCommand("ALTER TABLE SN ADD CONSTRAINT FK_SN_Store FOREIGN KEY (StoreID) REFERENCES Store (ID)", Connection, Transaction);
                command.ExecuteNonQuery();

            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    166
        // Стало   167
        bool Update167()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Сервисные заказы. Шапка сервисного заказа
                var command = new NpgsqlCommand("CREATE TABLE " +
                    "ServiceOrders (ID INT GENERATED BY DEFAULT AS IDENTITY PRIMARY KEY, " +
                    "Num VARCHAR(20), " +
                    "DateOrder TIMESTAMP, " +
                    "DatePlan TIMESTAMP, " +
                    "DateFact TIMESTAMP, " +
                    "PartnerID INT, " +
                    "PersonID INT, " +
                    "State INT, " +
                    "Note VARCHAR(100), " +
                    "CONSTRAINT FK_ServOrd_Prov FOREIGN KEY (PartnerID) REFERENCES Providers (ID), " +
                    "CONSTRAINT FK_ServOrd_Person FOREIGN KEY (PersonID) REFERENCES Person (ID))",
                    Connection, Transaction);
                command.ExecuteNonQuery();

            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    167
        // Стало   168
        bool Update168()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Сервисные заказы. Сервис-изделия (строки табличной части)
                var command = new NpgsqlCommand("CREATE TABLE " +
                    "ServiceItems (ID INT GENERATED BY DEFAULT AS IDENTITY PRIMARY KEY, " +
                    "ServOrderID INT, " +
                    "SNoID INT, " +
                    "Note VARCHAR(100), " +
                    "CONSTRAINT FK_ServItem_ServOrd FOREIGN KEY (ServOrderID) REFERENCES ServiceOrders (ID), " +
                    "CONSTRAINT FK_ServItem_SN FOREIGN KEY (SNoID) REFERENCES SN (ID))",
                    Connection, Transaction);
                command.ExecuteNonQuery();

            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    168
        // Стало   169
        bool Update169()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Фотографии серийных изделий
                var command = new NpgsqlCommand("CREATE TABLE " +
                    "Photo (ID INT GENERATED BY DEFAULT AS IDENTITY PRIMARY KEY, " +
                    "SNoID INT, " +
                    "FilePath VARCHAR(255), " +
                    "Note VARCHAR(100), " +
                    "CONSTRAINT FK_Photo_SN FOREIGN KEY (SNoID) REFERENCES SN (ID))",
                    Connection, Transaction);
                command.ExecuteNonQuery();

            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    169
        // Стало   170
        bool Update170()
        {
            // This step is split into two try blocks. The first uses IF NOT EXISTS and IF EXISTS
            // so it can run against a database where DeptID or FK_Eq_Dept is already present. Any
            // exception it throws is caught and discarded, so control always moves on to the Bills
            // change.
            Transaction = Connection.BeginTransaction();
            try
            {
                // Подразделение в оборудовании
                var command = new NpgsqlCommand("ALTER TABLE Equipment ADD COLUMN IF NOT EXISTS DeptID INT", Connection, Transaction);
                command.ExecuteNonQuery();

                // Ссылка на таблицу Depts
                command = new NpgsqlCommand("ALTER TABLE Equipment DROP CONSTRAINT IF EXISTS FK_Eq_Dept", Connection, Transaction);
                command.ExecuteNonQuery();
                command = new NpgsqlCommand("ALTER TABLE Equipment ADD CONSTRAINT FK_Eq_Dept FOREIGN KEY (DeptID) REFERENCES Depts (ID)", Connection, Transaction);
                command.ExecuteNonQuery();
            }
            catch
            {
            }
            // Сумма НДС если заполнен признак общего, а не позиции
            try
            {
                // Only this second block decides the outcome: its failure rolls back the whole
                // transaction, including whatever the first block did, and returns false.
                // DECIMAL(11,2) holds up to 9 digits before the point and 2 after, for example
                // 123456789.99.
                var command = new NpgsqlCommand("ALTER TABLE Bills ADD Tax DECIMAL(11,2)", Connection, Transaction);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    170
        // Стало   171
        bool Update171()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Поле ссылки на заказ покупателя в резерве
                var command = new NpgsqlCommand("ALTER TABLE Reserve ADD CustOrderID INT", Connection, Transaction);
                command.ExecuteNonQuery();

                // Ссылка
                command = new NpgsqlCommand("ALTER TABLE Reserve ADD CONSTRAINT FK_Res_CustOrder FOREIGN KEY (CustOrderID) REFERENCES CustomerOrder (ID)", Connection, Transaction);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    171
        // Стало   172
        bool Update172()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Сервисные заказы. Сервисный центр и склад для выдачи
                var command = new NpgsqlCommand("ALTER TABLE ServiceOrders ADD StoreID INT", Connection, Transaction);
                command.ExecuteNonQuery();

                command = new NpgsqlCommand("ALTER TABLE ServiceOrders ADD CONSTRAINT FK_ServOrd_Store FOREIGN KEY (StoreID) REFERENCES Store (ID)", Connection, Transaction);
                command.ExecuteNonQuery();

            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    172
        // Стало   173
        bool Update173()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Сервисные заказы. Контакт сервисного центра
                var command = new NpgsqlCommand("ALTER TABLE ServiceOrders ADD ContactID INT", Connection, Transaction);
                command.ExecuteNonQuery();

                command = new NpgsqlCommand("ALTER TABLE ServiceOrders ADD CONSTRAINT FK_ServOrd_Contact FOREIGN KEY (ContactID) REFERENCES Contacts (ID)", Connection, Transaction);
                command.ExecuteNonQuery();

            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    173
        // Стало   174
        bool Update174()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Сервисные заказы. Добавить фото к строке табличной части
                var command = new NpgsqlCommand("ALTER TABLE Photo ADD ServItemID INT", Connection, Transaction);
                command.ExecuteNonQuery();
                command = new NpgsqlCommand("ALTER TABLE Photo ADD CONSTRAINT FK_Photo_ServItem FOREIGN KEY (ServItemID) REFERENCES ServiceItems (ID)", Connection, Transaction);
                command.ExecuteNonQuery();

                // В табличную часть сервис-ордера добавить некоторые расширяющие поля
                command = new NpgsqlCommand("ALTER TABLE ServiceItems ADD ProductID INT, ADD Name VARCHAR(100), ADD SN VARCHAR(20), ADD Qty INT", Connection, Transaction);
                command.ExecuteNonQuery();
                command = new NpgsqlCommand("ALTER TABLE ServiceItems ADD CONSTRAINT FK_ServItem_Product FOREIGN KEY (ProductID) REFERENCES Product (ID)", Connection, Transaction);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    174
        // Стало   175
        bool Update175()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Возможность делать кооперацию вместо ремонта
                var command = new NpgsqlCommand("ALTER TABLE TechProc ADD Repair BOOLEAN", Connection, Transaction);
                command.ExecuteNonQuery();

                // Кооперация в операции ТПП
                command = new NpgsqlCommand("ALTER TABLE OpTP ADD Coop BOOLEAN, ADD PartnerID INT", Connection, Transaction);
                command.ExecuteNonQuery();
                command = new NpgsqlCommand("ALTER TABLE OpTP ADD CONSTRAINT FK_OTP_Prov FOREIGN KEY (PartnerID) REFERENCES Providers (ID)", Connection, Transaction);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    175
        // Стало   176
        bool Update176()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Признак архивного ТП
                var command = new NpgsqlCommand("ALTER TABLE TechProc ADD Archive BOOLEAN", Connection, Transaction);
                command.ExecuteNonQuery();

                // Переставить статус ТП с Заблокирован на Архивный
                command = new NpgsqlCommand("UPDATE TechProc SET Archive = TRUE, State = 2 WHERE State = 3", Connection, Transaction);
                command.ExecuteNonQuery();

                // Если был признак ремонтного ТП, то статус на ремонтный. Утилита поможет
                command = new NpgsqlCommand("UPDATE TechProc SET State = 3 WHERE Repair = TRUE", Connection, Transaction);
                command.ExecuteNonQuery();
                // Dropping Repair must come last, after its values have been copied into State;
                // from this version on the column no longer exists.
                command = new NpgsqlCommand("ALTER TABLE TechProc DROP COLUMN Repair", Connection, Transaction);
                command.ExecuteNonQuery();

                // Дата оплаты ЗПокупателя
                command = new NpgsqlCommand("ALTER TABLE CustomerOrder ADD DatePay TIMESTAMP", Connection, Transaction);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    176
        // Стало   177
        bool Update177()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Дата завершения ЗПокупателя
                var command = new NpgsqlCommand("ALTER TABLE CustomerOrder ADD DateFinished TIMESTAMP", Connection, Transaction);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    177
        // Стало   178
        bool Update178()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Комментарии для клиента, для диагноста, для генерального директора
                var command = new NpgsqlCommand("ALTER TABLE ServiceItems ADD ComClient VARCHAR(100), ADD ComDiag VARCHAR(100), ADD ComGen VARCHAR(100)", Connection, Transaction);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    178
        // Стало   179
        bool Update179()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Сервисные заказы добавить фото для шапки
                var command = new NpgsqlCommand("ALTER TABLE Photo ADD ServOrderID INT", Connection, Transaction);
                command.ExecuteNonQuery();
                command = new NpgsqlCommand("ALTER TABLE Photo ADD CONSTRAINT FK_Photo_ServOrder FOREIGN KEY (ServOrderID) REFERENCES ServiceOrders (ID)", Connection, Transaction);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    179
        // Стало   180
        bool Update180()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // К ШПЗ привязать спецификацию
                var command = new NpgsqlCommand("ALTER TABLE KIts ADD SpecID INT", Connection, Transaction);
                command.ExecuteNonQuery();
                command = new NpgsqlCommand("ALTER TABLE Kits ADD CONSTRAINT FK_Kits_Spec FOREIGN KEY (SpecID) REFERENCES Spec (ID)", Connection, Transaction);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        // Было    180
        // Стало   181
        bool Update181()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Расширить тип для количественного поля
                var command = new NpgsqlCommand("ALTER TABLE CustomerOrderPos ALTER COLUMN Qty TYPE DECIMAL(12,3)", Connection, Transaction);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }
        // Было    181
        // Стало   182
        bool Update182()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Расширить тип для количественного поля
                var command = new NpgsqlCommand("ALTER TABLE ResPos ALTER COLUMN Qty TYPE DECIMAL(12,3)", Connection, Transaction);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ClassLog.Write(e.Message);
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

    }
}

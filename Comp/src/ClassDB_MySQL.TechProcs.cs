/*
 * Stores technological processes and their operations, work types, tool-to-workplace assignments,
 * measure types, measures and route maps in MySQL, using the Connection, Adapter and Transaction
 * members this partial class shares with the rest of ClassDB_MySQL. Each load method empties the
 * caller's list, returns false if the connection is not open, fills a DataSet through the shared
 * Adapter and turns every row into a new object. Add methods run an INSERT and then reuse the same
 * command for SELECT @@IDENTITY, returning the new key or 0. Edit and delete methods report any
 * exception as false. TechProcDel starts a transaction in the shared Transaction field, and
 * OpsTPDel attaches its command to it, so a process and its operations are deleted or kept
 * together.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using Npgsql;

namespace Comp
{
    /// <summary>
    /// Класс работы c базой данных MySql
    /// </summary>
    public partial class ClassDB_MySQL : ClassDB
    {
        #region ТехПроцесс

        /// <summary>
        /// Редактирование записи ТехПроцесса
        /// </summary>
        /// <param name="obj">Редактируемый экземпляр</param>
        public override bool TechProcEdit(ClassTechProc obj)
        {
            // Mod is written in backticks because MOD is a reserved word in MySQL and would not
            // parse as a bare column name. Every column is overwritten from the object, so the
            // caller must pass a fully loaded ClassTechProc, not just the changed fields.
            MySqlCommand Command = new MySqlCommand("UPDATE TechProc SET Des = @Des, Name = @Name, Act = @Act, " +
                "ActDate = @ActDate, `Mod` = @Mod, Notice = @Notice, NoticeDate = @NoticeDate, State = @State, " +
                "Typical = @Typical, ProductID = @ProductID, Products = @Products, Archive = @Archive " +
                "WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("Des", obj.Des);
            Command.Parameters.AddWithValue("Name", obj.Name);
            Command.Parameters.AddWithValue("Act", obj.Act);
            // ActDate is nullable. With no value, DBNull is sent so the column is set to SQL NULL
            // instead of a default date.
            if (obj.ActDate != null)
            {
                Command.Parameters.AddWithValue("ActDate", obj.ActDate.Value);
            }
            else
            {
                Command.Parameters.AddWithValue("ActDate", DBNull.Value);
            }
            // Mod and Notice are passed as they are, with no null-to-DBNull conversion like the
            // date fields get.
            Command.Parameters.AddWithValue("Mod", obj.Mod);
            Command.Parameters.AddWithValue("Notice", obj.Notice);
            // NoticeDate follows the same rule as ActDate: a missing value becomes SQL NULL.
            if (obj.NoticeDate != null)
            {
                Command.Parameters.AddWithValue("NoticeDate", obj.NoticeDate.Value);
            }
            else
            {
                Command.Parameters.AddWithValue("NoticeDate", DBNull.Value);
            }
            // The State enum is stored as its integer value, so the numbers of the enum members
            // must stay stable for rows already saved.
            Command.Parameters.AddWithValue("State", (int)obj.State);
            Command.Parameters.AddWithValue("Typical", obj.Typical);
            // A product ID of 0 means no linked product and is stored as NULL. obj.Product is
            // dereferenced, so it must not be null even when nothing is linked.
            if (obj.Product.ID != 0)
            {
                Command.Parameters.AddWithValue("ProductID", obj.Product.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("ProductID", DBNull.Value);
            }
            // The Products column holds the JSON text the object builds from its own data, so the
            // list of products is saved as one string rather than as separate rows.
            Command.Parameters.AddWithValue("Products", obj.GetJsonFromObj());
            Command.Parameters.AddWithValue("Archive", obj.Archive);
            // ID is used only in the WHERE clause. If no row has this ID, the update affects zero
            // rows and the method still returns true.
            Command.Parameters.AddWithValue("ID", obj.ID);
            // Выполнение команды
            try
            {
                // The affected-row count is ignored, so success here means only that the statement
                // ran without an exception.
                Command.ExecuteNonQuery();
            }
            catch
            {
                // Any exception, including a lost connection, becomes false with nothing logged,
                // so the caller cannot tell the causes apart.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Удаление ТехПроцесса
        /// </summary>
        /// <param name="ID">Идентификатор удаляемого экземпляра</param>
        public override bool TechProcDel(int ID)
        {
            // Начало транзакции
            Transaction = Connection.BeginTransaction();

            // Удаление операций
            if (!OpsTPDel(ID))
            {
                // OpsTPDel ran inside the transaction just started, so rolling back undoes any
                // operation rows it removed before it failed. The process row itself has not been
                // touched yet.
                Transaction.Rollback();
                return false;
            }

            // Создание команды
            MySqlCommand Command = new MySqlCommand("DELETE FROM TechProc WHERE ID = @ID", Connection);
            // Attaching the shared transaction puts the process delete in the same unit of work as
            // the operations delete. Operations go first, so a committed result never leaves
            // operations whose process row is gone.
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("ID", ID);

            // Выполнение команды
            try
            {
                // If the process delete throws, the operations removed earlier are rolled back as
                // well.
                Command.ExecuteNonQuery();
            }
            catch
            {
                // Отмена транзакции
                Transaction.Rollback();

                // After a rollback the Transaction field still holds the finished transaction
                // object, and OpsTPDel and the add methods in this file attach whatever it holds.
                return false;
            }

            // Подтверждение транзакции
            Transaction.Commit();

            // The commit is reached only when both deletes succeeded, so either both tables change
            // or neither does.
            return true;
        }

        /// <summary>
        /// Удаление всех экземпляров
        /// </summary>
        public override bool TechProcDelAll()
        {
            // Создание команды
            MySqlCommand Command = new MySqlCommand("DELETE FROM TechProc", Connection);

            // Выполнение команды
            try
            {
                // Every process row is removed with no transaction and no matching delete of OpTP
                // rows. Callers that need the operations gone as well use OpsTPDelAll.
                Command.ExecuteNonQuery();
            }
            catch
            {
                // Any failure is reported as false and nothing is rolled back, because no
                // transaction is used here.
                return false;
            }

            return true;
        }

        #endregion

        #region Операции технологического процесса

        /// <summary>
        /// Загрузка операций технологического процесса
        /// </summary>
        /// <param name="TProcID">Идентификатор технологического процесса</param>
        /// <param name="Recs">Список загружаемых операций</param>
        public override bool OpsTPLoad(int TProcID, ClassList<ClassTechProcOp> Recs, int MapID = 0)
        {
            // The list is cleared before the connection check, so on a false return the caller is
            // left with an empty list and not with stale rows.
            Recs.Clear();
            // Проверка соединения с БД
            if (Connection.State != ConnectionState.Open)
            {
                // Returning false without touching the database lets callers tell "not connected"
                // apart from "connected, no rows".
                return false;
            }

            // Создание запроса
            string SQL = "SELECT OpTP.*, Operation.Code AS op_code, Operation.Name AS op_name, " +
                "Depts.Name AS d_name, Providers.Name AS p_name FROM OpTP " +
                "LEFT JOIN Operation ON (OpTP.OperationID = Operation.ID) " +
                "LEFT JOIN Depts ON (OpTP.DeptID = Depts.ID) " +
                "LEFT JOIN Providers ON (OpTP.PartnerID = Providers.ID)";
            // Если не выбраны все записи
            if (TProcID != 0)
            {
                // A TProcID of 0 means "all processes" and adds no filter at all.
                SQL += " WHERE TProcID = @TProcID";
            }
            if (MapID != 0)
            {
                // The MapID filter has to start the WHERE clause when no TProcID filter came
                // first. For example, TProcID 5 with MapID 3 gives "WHERE TProcID = @TProcID AND
                // MapID = @MapID", and TProcID 0 with MapID 3 gives "WHERE MapID = @MapID".
                SQL += TProcID != 0 ? " AND MapID = @MapID" : " WHERE MapID = @MapID";
            }
            // Num is read back as a string, so rows come out in the text order of that column's
            // collation and not by numeric value.
            SQL += " ORDER BY OpTP.Num";

            // Parameters are added under the same conditions that added their placeholders, so the
            // SQL text and the parameter list always match.
            MySqlCommand Command = new MySqlCommand(SQL, Connection);
            if (TProcID != 0)
            {
                Command.Parameters.AddWithValue("TProcID", TProcID);
            }
            if (MapID != 0)
            {
                Command.Parameters.AddWithValue("MapID", MapID);
            }

            // The shared Adapter's SelectCommand is replaced on every load. The Fill below uses
            // whichever command the most recent load method set.
            Adapter.SelectCommand = Command;

            // Создание таблицы
            DataSet DS = new DataSet();

            // Заполнение таблицы
            Adapter.Fill(DS);

            // Обработка полученных данных
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                // A new ClassTechProcOp is built for each row. Its nested TP, Operation, Dept, Map
                // and Partner objects are assigned into directly, so the constructor must create
                // them.
                ClassTechProcOp Rec = new ClassTechProcOp();
                // SN is the 1-based position in the result. For example, the third row read gets
                // SN 3 because two records are already in the list.
                Rec.SN = Recs.Count + 1;
                // ID is read without a NULL check because it is the table's key and is always
                // present.
                Rec.ID = (int)Row["ID"];
                if (!Row.IsNull("TProcID"))
                {
                    // Each nullable column is copied only when it is not NULL. Otherwise the
                    // record keeps whatever its constructor set.
                    Rec.TP.ID = (int)Row["TProcID"];
                }
                if (!Row.IsNull("Num"))
                {
                    Rec.Num = (string)Row["Num"];
                }
                if (!Row.IsNull("Content"))
                {
                    Rec.Content = (string)Row["Content"];
                }
                if (!Row.IsNull("OperationID"))
                {
                    Rec.Operation.ID = (int)Row["OperationID"];
                }
                // op_code and op_name come from a LEFT JOIN, so they are NULL when OperationID
                // points at no Operation row. The operation ID is still kept in that case.
                if (!Row.IsNull("op_code"))
                {
                    Rec.Operation.Code = (string)Row["op_code"];
                }
                if (!Row.IsNull("op_name"))
                {
                    Rec.Operation.Name = (string)Row["op_name"];
                }
                if (!Row.IsNull("DeptID"))
                {
                    Rec.Dept.ID = (int)Row["DeptID"];
                }
                if (!Row.IsNull("d_name"))
                {
                    // d_name is the Depts.Name alias from the join. It is NULL when the operation
                    // has no department.
                    Rec.Dept.Name = (string)Row["d_name"];
                }
                if (!Row.IsNull("Ext"))
                {
                    // Ext holds the JSON written by OpTPAdd and OpTPEdit through GetJsonFromObj.
                    // GetObjFromJson reads it back into the same object.
                    Rec.GetObjFromJson((string)Row["Ext"]);
                }
                if (!Row.IsNull("MapID"))
                {
                    Rec.Map.ID = (int)Row["MapID"];
                }
                if (!Row.IsNull("Path"))
                {
                    Rec.Path = (string)Row["Path"];
                }
                if (!Row.IsNull("Coop"))
                {
                    // Convert.ToBoolean turns any non-zero numeric value, or a bool, into true, so
                    // the result does not depend on the exact type the provider uses for this
                    // column.
                    Rec.Coop = Convert.ToBoolean(Row["Coop"]);
                }
                if (!Row.IsNull("PartnerID"))
                {
                    Rec.Partner.ID = (int)Row["PartnerID"];
                }
                if (!Row.IsNull("p_name"))
                {
                    // p_name is the partner name from the Providers join, filled only when
                    // PartnerID matched a provider.
                    Rec.Partner.Name = (string)Row["p_name"];
                }

                // Records are added in the query's ORDER BY OpTP.Num order, which is also the
                // order their SN numbers follow.
                Recs.Add(Rec);
            }

            // True is returned even when no rows matched, so an empty list with true means "no
            // operations".
            return true;
        }

        /// <summary>
        /// Добавление операции технологического процесса
        /// </summary>
        /// <param name="obj">Добавляемый экземпляр</param>
        /// <returns>Идентификатор добавленной записи</returns>
        public override int OpTPAdd(ClassTechProcOp obj)
        {
            // Создание команды
            MySqlCommand Command = new MySqlCommand("INSERT INTO OpTP (TProcID, Num, OperationID, Content, " +
                "DeptID, Ext, MapID, Path, Coop, PartnerID) " +
                "VALUES (@TProcID, @Num, @OperationID, @Content, @DeptID, @Ext, @MapID, @Path, @Coop, @PartnerID)", Connection);
            // A TProcID of 0 is stored as NULL, so an operation can be saved before it is tied to
            // a process.
            if (obj.TP.ID != 0)
            {
                Command.Parameters.AddWithValue("TProcID", obj.TP.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("TProcID", DBNull.Value);
            }
            Command.Parameters.AddWithValue("Num", obj.Num);
            // OperationID is written as it is, even when it is 0, unlike the optional links around
            // it that turn 0 into NULL.
            Command.Parameters.AddWithValue("OperationID", obj.Operation.ID);
            Command.Parameters.AddWithValue("Content", obj.Content);
            if (obj.Dept.ID != 0)
            {
                Command.Parameters.AddWithValue("DeptID", obj.Dept.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("DeptID", DBNull.Value);
            }
            // Ext gets the object's extra fields as JSON. OpsTPLoad reads them back with
            // GetObjFromJson.
            Command.Parameters.AddWithValue("Ext", obj.GetJsonFromObj());
            if (obj.Map.ID != 0)
            {
                Command.Parameters.AddWithValue("MapID", obj.Map.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("MapID", DBNull.Value);
            }
            // Path and Coop are passed straight through. Coop is bool and is stored in the Coop
            // column that OpsTPLoad converts back with Convert.ToBoolean.
            Command.Parameters.AddWithValue("Path", obj.Path);
            Command.Parameters.AddWithValue("Coop", obj.Coop);
            // A PartnerID of 0 means no partner and is stored as NULL. OpsTPLoad then leaves
            // Partner.ID at its default.
            if (obj.Partner.ID != 0)
            {
                Command.Parameters.AddWithValue("PartnerID", obj.Partner.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("PartnerID", DBNull.Value);
            }
            // Выполнение команды
            try
            {
                // This insert does not set Command.Transaction, so it is not tied to the shared
                // transaction.
                Command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // This method and OpTPEdit log the exception message before giving up. The other
                // add and edit methods in this file only return their failure value.
                ClassLog.WriteEx("OpTPAdd Exception " + ex.Message);
                // 0 marks failure to the caller, because a real auto-increment key in MySQL starts
                // at 1.
                return 0;
            }

            // Запрос на получение идентификатора добавленной записи
            Command.CommandText = "SELECT @@IDENTITY";

            // Получение идентификатора
            object id = Command.ExecuteScalar();

            // SELECT @@IDENTITY runs on the same connection right after the insert and returns the
            // key MySQL just generated. For example, if that key is 42, ExecuteScalar returns 42
            // and Convert.ToInt32 gives 42. This call is outside the try, so an exception here
            // reaches the caller.
            if (id == DBNull.Value)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(id);
            }
        }

        /// <summary>
        /// Редактирование записи операции
        /// </summary>
        /// <param name="obj">Редактируемый экземпляр</param>
        public override bool OpTPEdit(ClassTechProcOp obj)
        {
            // Создание команды
            MySqlCommand Command = new MySqlCommand("UPDATE OpTP SET TProcID = @TProcID, Num = @Num, OperationID = @OperationID, " +
                "Content = @Content, DeptID = @DeptID, Ext = @Ext, MapID = @MapID, Path = @Path, Coop = @Coop, PartnerID = @PartnerID " +
                "WHERE ID = @ID", Connection);
            // The column values are built exactly as in OpTPAdd, so an edited row stores the same
            // NULL-for-zero links as a new one.
            if (obj.TP.ID != 0)
            {
                Command.Parameters.AddWithValue("TProcID", obj.TP.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("TProcID", DBNull.Value);
            }
            Command.Parameters.AddWithValue("Num", obj.Num);
            Command.Parameters.AddWithValue("OperationID", obj.Operation.ID);
            Command.Parameters.AddWithValue("Content", obj.Content);
            if (obj.Dept.ID != 0)
            {
                Command.Parameters.AddWithValue("DeptID", obj.Dept.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("DeptID", DBNull.Value);
            }
            // Ext is rebuilt from the current object, replacing the whole stored JSON rather than
            // merging it.
            Command.Parameters.AddWithValue("Ext", obj.GetJsonFromObj());
            if (obj.Map.ID != 0)
            {
                Command.Parameters.AddWithValue("MapID", obj.Map.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("MapID", DBNull.Value);
            }
            Command.Parameters.AddWithValue("Path", obj.Path);
            Command.Parameters.AddWithValue("Coop", obj.Coop);
            if (obj.Partner.ID != 0)
            {
                Command.Parameters.AddWithValue("PartnerID", obj.Partner.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("PartnerID", DBNull.Value);
            }
            // The record is matched by ID. A missing ID updates nothing and still returns true.
            Command.Parameters.AddWithValue("ID", obj.ID);
            // Выполнение команды
            try
            {
                Command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The message is logged before false is returned, so failed edits leave a trace in
                // the log.
                ClassLog.WriteEx("OpTPEdit Exception " + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Удаление операции
        /// </summary>
        /// <param name="ID">Идентификатор удаляемого экземпляра</param>
        public override bool OpTPDel(int ID)
        {
            // Создание команды
            MySqlCommand Command = new MySqlCommand("DELETE FROM OpTP WHERE ID = @ID", Connection);
            // Deletes one operation by key, outside any transaction. A missing ID is not an error.
            Command.Parameters.AddWithValue("ID", ID);

            // Выполнение команды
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
        /// Удаление операций техпроцесса
        /// </summary>
        /// <param name="TProcID">Идентификатора техпроцесса</param>
        public override bool OpsTPDel(int TProcID)
        {
            // Создание команды
            MySqlCommand Command = new MySqlCommand("DELETE FROM OpTP WHERE TProcID = @TProcID", Connection);
            // The command attaches whatever the shared Transaction field holds. TechProcDel sets
            // that field just before calling, which puts this delete inside its transaction.
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("TProcID", TProcID);

            // Выполнение команды
            try
            {
                // Deleting zero rows, for example a process with no operations, is not an error
                // and returns true.
                Command.ExecuteNonQuery();
            }
            catch
            {
                // On failure this method only returns false. Rolling back is left to the caller
                // that owns the transaction.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Удаление всех экземпляров
        /// </summary>
        public override bool OpsTPDelAll()
        {
            // Создание команды
            MySqlCommand Command = new MySqlCommand("DELETE FROM OpTP", Connection);

            // Выполнение команды
            try
            {
                // Every operation row is removed, with no transaction and no filter.
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        #endregion

        #region Виды работ

        /// <summary>
        /// Загрузка видов работ
        /// </summary>
        /// <param name="Items">Список загружаемых видов работ</param>
        public override bool WorksLoad(ClassList<ClassWork> Items)
        {
            // The list is cleared first, so a false return from the connection check leaves the
            // caller with an empty list.
            Items.Clear();
            // Проверка соединения с БД
            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            // Создание запроса
            MySqlCommand Command = new MySqlCommand("SELECT * FROM Works ORDER BY Name", Connection);

            // The shared Adapter gets this command, replacing any earlier SelectCommand.
            Adapter.SelectCommand = Command;

            // Создание таблицы
            DataSet DS = new DataSet();

            // Заполнение таблицы
            Adapter.Fill(DS);

            // Обработка полученных данных
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                // Unlike the other load methods here, no SN is assigned, so records keep the
                // class's default SN.
                ClassWork Rec = new ClassWork();
                Rec.ID = (int)Row["ID"];
                // Name is read without a NULL check, unlike the optional fields in the other
                // loaders.
                Rec.Name = (string)Row["Name"];

                // Records are added in ORDER BY Name order.
                Items.Add(Rec);
            }

            return true;
        }

        /// <summary>
        /// Добавление видов работ
        /// </summary>
        /// <param name="obj">Добавляемый экземпляр</param>
        /// <returns>Идентификатор добавленной записи</returns>
        public override int WorkAdd(ClassWork obj)
        {
            // Создание команды
            MySqlCommand Command = new MySqlCommand("INSERT INTO Works (Name) VALUES (@Name)", Connection);
            // The insert joins the shared transaction if one is set, so its effect depends on that
            // transaction being committed later.
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("Name", obj.Name);

            // Выполнение команды
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                // 0 tells the caller the insert failed.
                return 0;
            }

            // Запрос на получение идентификатора добавленной записи
            Command.CommandText = "SELECT @@IDENTITY";

            // Получение идентификатора
            object id = Command.ExecuteScalar();

            // The key comes from SELECT @@IDENTITY on the same command and connection. DBNull
            // means no key was produced, which is also reported as 0.
            if (id == DBNull.Value)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(id);
            }
        }

        /// <summary>
        /// Редактирование записи вида работ
        /// </summary>
        /// <param name="obj">Редактируемый экземпляр</param>
        public override bool WorkEdit(ClassWork obj)
        {
            // Создание команды
            MySqlCommand Command = new MySqlCommand("UPDATE Works SET Name = @Name WHERE ID = @ID", Connection);
            // Only Name changes. The row is found by ID.
            Command.Parameters.AddWithValue("Name", obj.Name);
            Command.Parameters.AddWithValue("ID", obj.ID);
            // Выполнение команды
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                // Any exception, such as a lost connection, is reported as false.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Удаление вида работы
        /// </summary>
        /// <param name="ID">Идентификатор удаляемого экземпляра</param>
        public override bool WorkDel(int ID)
        {
            // Создание команды
            MySqlCommand Command = new MySqlCommand("DELETE FROM Works WHERE ID = @ID", Connection);
            // Deletes a single work type by key. Zero matching rows still counts as success.
            Command.Parameters.AddWithValue("ID", ID);

            // Выполнение команды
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
        /// Удаление выбранных видов работ
        /// </summary>
        public override bool WorksDel()
        {
            // Создание команды
            MySqlCommand Command = new MySqlCommand("DELETE FROM Works", Connection);

            // Выполнение команды
            try
            {
                // No WHERE clause is used, so every row in Works is deleted.
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        #endregion

        #region Закрепление оборудования за рабочим местом

        /// <summary>
        /// Загрузка закреплённого оборудования за рабочим местом
        /// </summary>
        /// <param name="Items">Список загружаемых записей</param>
        public override bool ToolsPlaceLoad(ClassList<ClassToolPlace> Items)
        {
            // The list is emptied before anything else, so callers never see old entries after a
            // failed load.
            Items.Clear();
            // Проверка соединения с БД
            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            // Создание запроса
            string SQL = "SELECT ToolsPlace.*, Tools.Des AS t_des, Tools.Name AS t_name, " +
                "Person.LastName, Person.FirstName, Person.SecondName, Workplaces.Name AS w_name, " +
                "Depts.Name AS d_name FROM ToolsPlace " +
                "LEFT JOIN Tools ON (ToolsPlace.ToolID = Tools.ID) " +
                "LEFT JOIN Person ON (ToolsPlace.PersonID = Person.ID) " +
                "LEFT JOIN Workplaces ON (ToolsPlace.WorkplaceID = Workplaces.ID) " +
                "LEFT JOIN Depts ON (ToolsPlace.DeptID = Depts.ID) ORDER BY Tools.Name";

            // ORDER BY Tools.Name sorts rows whose tool is missing (a NULL name from the LEFT
            // JOIN) first, because MySQL puts NULLs first in ascending order.
            MySqlCommand Command = new MySqlCommand(SQL, Connection);
            // This replaces the shared Adapter's SelectCommand for this one fill.
            Adapter.SelectCommand = Command;

            // Создание таблицы
            DataSet DS = new DataSet();

            // Заполнение таблицы
            Adapter.Fill(DS);

            // Обработка полученных данных
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                ClassToolPlace Rec = new ClassToolPlace();
                // ID is the only column read without a NULL check.
                Rec.ID = (int)Row["ID"];
                if (!Row.IsNull("ToolID"))
                {
                    // ToolID, t_des and t_name come from the Tools join. The description and name
                    // stay at their defaults when no tool row matched.
                    Rec.Tool.ID = (int)Row["ToolID"];
                }
                if (!Row.IsNull("t_des"))
                {
                    Rec.Tool.Des = (string)Row["t_des"];
                }
                if (!Row.IsNull("t_name"))
                {
                    Rec.Tool.Name = (string)Row["t_name"];
                }
                if (!Row.IsNull("Inv"))
                {
                    Rec.Inv = (string)Row["Inv"];
                }
                if (!Row.IsNull("PersonID"))
                {
                    Rec.Person.ID = (int)Row["PersonID"];
                }
                // The three name parts come straight from the Person join and are copied one by
                // one, so a person with only a last name keeps the other two at their defaults.
                if (!Row.IsNull("LastName"))
                {
                    Rec.Person.LastName = (string)Row["LastName"];
                }
                if (!Row.IsNull("FirstName"))
                {
                    Rec.Person.FirstName = (string)Row["FirstName"];
                }
                if (!Row.IsNull("SecondName"))
                {
                    Rec.Person.SecondName = (string)Row["SecondName"];
                }
                if (!Row.IsNull("WorkplaceID"))
                {
                    Rec.Workplace.ID = (int)Row["WorkplaceID"];
                }
                if (!Row.IsNull("w_name"))
                {
                    // w_name is the workplace name from the Workplaces join. It is NULL when
                    // WorkplaceID is NULL or matches no row.
                    Rec.Workplace.Name = (string)Row["w_name"];
                }
                if (!Row.IsNull("DeptID"))
                {
                    Rec.Dept.ID = (int)Row["DeptID"];
                }
                if (!Row.IsNull("d_name"))
                {
                    // d_name is the department name from the Depts join.
                    Rec.Dept.Name = (string)Row["d_name"];
                }
                
                // SN is set from the list count just before adding, which gives 1 for the first
                // record and so on.
                Rec.SN = Items.Count + 1;
                Items.Add(Rec);
            }
            return true;
        }

        /// <summary>
        /// Добавление закреплённого оборудования за рабочим местом
        /// </summary>
        /// <param name="obj">Добавляемый экземпляр</param>
        /// <returns>Идентификатор добавленной записи</returns>
        public override int ToolsPlaceAdd(ClassToolPlace obj)
        {
            // Создание команды
            string SQL = "INSERT INTO ToolsPlace (ToolID, Inv, PersonID, WorkplaceID, DeptID) " +
                "VALUES (@ToolID, @Inv, @PersonID, @WorkplaceID, @DeptID)";
            MySqlCommand Command = new MySqlCommand(SQL, Connection);
            // The insert uses the shared transaction when one is set.
            Command.Transaction = Transaction;
            // ToolID is written as it is, even when it is 0. Only person, workplace and department
            // turn 0 into NULL.
            Command.Parameters.AddWithValue("ToolID", obj.Tool.ID);
            Command.Parameters.AddWithValue("Inv", obj.Inv);
            if (obj.Person.ID != 0)
            {
                Command.Parameters.AddWithValue("PersonID", obj.Person.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("PersonID", DBNull.Value);
            }
            if (obj.Workplace.ID != 0)
            {
                Command.Parameters.AddWithValue("WorkplaceID", obj.Workplace.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("WorkplaceID", DBNull.Value);
            }
            if (obj.Dept.ID != 0)
            {
                Command.Parameters.AddWithValue("DeptID", obj.Dept.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("DeptID", DBNull.Value);
            }

            // Выполнение команды
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                // A failed insert returns 0, the same value used when no identity comes back.
                return 0;
            }

            // Запрос на получение идентификатора добавленной записи
            Command.CommandText = "SELECT @@IDENTITY";

            // Получение идентификатора
            object id = Command.ExecuteScalar();

            // DBNull from SELECT @@IDENTITY is turned into 0. Any other value is converted with
            // Convert.ToInt32.
            if (id == DBNull.Value)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(id);
            }
        }

        /// <summary>
        /// Редактирование записи закреплённого оборудования за рабочим местом
        /// </summary>
        /// <param name="obj">Редактируемый экземпляр</param>
        public override bool ToolsPlaceEdit(ClassToolPlace obj)
        {
            // Создание команды
            string SQL = "UPDATE ToolsPlace SET " +
                "ToolID = @ToolID, Inv = @Inv, PersonID = @PersonID, WorkplaceID = @WorkplaceID, DeptID = @DeptID " +
                "WHERE ID = @ID";
            MySqlCommand Command = new MySqlCommand(SQL, Connection);
            // ToolID and Inv are written unchanged, matching ToolsPlaceAdd.
            Command.Parameters.AddWithValue("ToolID", obj.Tool.ID);
            Command.Parameters.AddWithValue("Inv", obj.Inv);
            // A zero PersonID, WorkplaceID or DeptID is stored as NULL, as it is in ToolsPlaceAdd.
            if (obj.Person.ID != 0)
            {
                Command.Parameters.AddWithValue("PersonID", obj.Person.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("PersonID", DBNull.Value);
            }
            if (obj.Workplace.ID != 0)
            {
                Command.Parameters.AddWithValue("WorkplaceID", obj.Workplace.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("WorkplaceID", DBNull.Value);
            }
            if (obj.Dept.ID != 0)
            {
                Command.Parameters.AddWithValue("DeptID", obj.Dept.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("DeptID", DBNull.Value);
            }
            // The row is matched by ID. No match means no change and still returns true.
            Command.Parameters.AddWithValue("ID", obj.ID);
            // Выполнение команды
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                // Any exception is reported as false with no log entry.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Удаление записи закреплённого оборудования за рабочим местом
        /// </summary>
        /// <param name="ID">Идентификатор удаляемого экземпляра</param>
        public override bool ToolsPlaceDel(int ID)
        {
            // Создание команды
            MySqlCommand Command = new MySqlCommand("DELETE FROM ToolsPlace WHERE ID = @ID", Connection);
            // Deletes one assignment by key.
            Command.Parameters.AddWithValue("ID", ID);

            // Выполнение команды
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
        /// Удаление всех записей закреплённого оборудования за рабочим местом
        /// </summary>
        public override bool ToolsPlaceDel()
        {
            // Создание команды
            MySqlCommand Command = new MySqlCommand("DELETE FROM ToolsPlace", Connection);

            // Выполнение команды
            try
            {
                // This parameterless overload removes every ToolsPlace row.
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        #endregion

        #region Справочник типов мероприятий

        /// <summary>
        /// Загрузка типов мероприятий
        /// </summary>
        /// <param name="Items">Список загружаемых записей</param>
        public override bool RefMeasuresLoad(ClassList<ClassRefMeasure> Items)
        {
            // The caller's list is cleared before the connection check.
            Items.Clear();
            // Проверка соединения с БД
            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            // Создание запроса
            MySqlCommand Command = new MySqlCommand("SELECT * FROM RefMeasures ORDER BY Name", Connection);

            // The shared Adapter is pointed at this query before filling.
            Adapter.SelectCommand = Command;

            // Создание таблицы
            DataSet DS = new DataSet();

            // Заполнение таблицы
            Adapter.Fill(DS);

            // Обработка полученных данных
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                ClassRefMeasure Rec = new ClassRefMeasure();
                // Unlike most loaders here, no SN is set for these records.
                Rec.ID = (int)Row["ID"];
                if (!Row.IsNull("Name"))
                {
                    Rec.Name = (string)Row["Name"];
                }
                if (!Row.IsNull("Period"))
                {
                    // Period is an integer column. It keeps the class default when NULL.
                    Rec.Period = (int)Row["Period"];
                }

                Items.Add(Rec);
            }

            return true;
        }

        /// <summary>
        /// тип мероприятий
        /// </summary>
        /// <param name="obj">Добавляемый экземпляр</param>
        /// <returns>Идентификатор добавленной записи</returns>
        public override int RefMeasureAdd(ClassRefMeasure obj)
        {
            // Создание команды
            MySqlCommand Command = new MySqlCommand("INSERT INTO RefMeasures (Name, Period) " +
                "VALUES (@Name, @Period)", Connection);
            // The insert joins the shared transaction if one is set.
            Command.Transaction = Transaction;
            Command.Parameters.AddWithValue("Name", obj.Name);
            // Period is written as the object's integer value.
            Command.Parameters.AddWithValue("Period", obj.Period);

            // Выполнение команды
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                // 0 signals that the insert failed.
                return 0;
            }

            // Запрос на получение идентификатора добавленной записи
            Command.CommandText = "SELECT @@IDENTITY";

            // Получение идентификатора
            object id = Command.ExecuteScalar();

            // DBNull from SELECT @@IDENTITY also becomes 0. Otherwise the new key is converted to
            // int.
            if (id == DBNull.Value)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(id);
            }
        }

        /// <summary>
        /// тип мероприятий
        /// </summary>
        /// <param name="obj">Редактируемый экземпляр</param>
        public override bool RefMeasureEdit(ClassRefMeasure obj)
        {
            // Создание команды
            MySqlCommand Command = new MySqlCommand("UPDATE RefMeasures SET " +
                "Name = @Name, Period = @Period WHERE ID = @ID", Connection);
            // Name and Period are both overwritten on the row with this ID.
            Command.Parameters.AddWithValue("Name", obj.Name);
            Command.Parameters.AddWithValue("Period", obj.Period);
            Command.Parameters.AddWithValue("ID", obj.ID);
            // Выполнение команды
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                // Any exception becomes false.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Удаление тип мероприятий
        /// </summary>
        /// <param name="ID">Идентификатор удаляемого экземпляра</param>
        public override bool RefMeasureDel(int ID)
        {
            // Создание команды
            MySqlCommand Command = new MySqlCommand("DELETE FROM RefMeasures WHERE ID = @ID", Connection);
            // Deletes one measure type by key.
            Command.Parameters.AddWithValue("ID", ID);

            // Выполнение команды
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
        /// Удаление всех тип мероприятий
        /// </summary>
        public override bool RefMeasuresDel()
        {
            // Создание команды
            MySqlCommand Command = new MySqlCommand("DELETE FROM RefMeasures", Connection);

            // Выполнение команды
            try
            {
                // No filter is used, so every RefMeasures row is deleted.
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        #endregion

        #region Мероприятия

        /// <summary>
        /// Загрузка мероприятий
        /// </summary>
        /// <param name="Items">Список загружаемых мероприятий</param>
        public override bool MeasuresLoad(ClassList<ClassMeasure> Items)
        {
            // The list is emptied first, so a false return leaves nothing stale in it.
            Items.Clear();
            // Проверка соединения с БД
            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            // Создание запроса
            MySqlCommand Command = new MySqlCommand("SELECT Measures.*, RefMeasures.Name AS r_name, " +
                "Workplaces.Name AS w_name FROM Measures " +
                "LEFT JOIN RefMeasures ON (Measures.RefMeasureID = RefMeasures.ID) " +
                "LEFT JOIN Workplaces ON (Measures.PlaceID = Workplaces.ID) " +
                "ORDER BY RefMeasures.Name", Connection);

            // The shared Adapter's SelectCommand is replaced by this query.
            Adapter.SelectCommand = Command;

            // Создание таблицы
            DataSet DS = new DataSet();

            // Заполнение таблицы
            Adapter.Fill(DS);

            // Обработка полученных данных
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                ClassMeasure Rec = new ClassMeasure();
                // ID is read unconditionally. Every other column is optional.
                Rec.ID = (int)Row["ID"];
                if (!Row.IsNull("RefMeasureID"))
                {
                    Rec.RefMeasure.ID = (int)Row["RefMeasureID"];
                }
                if (!Row.IsNull("Num"))
                {
                    Rec.Num = (string)Row["Num"];
                }
                if (!Row.IsNull("DT"))
                {
                    // DT is stored by MeasureAdd and MeasureEdit with its time part cut off, so it
                    // comes back at midnight.
                    Rec.DT = (DateTime)Row["DT"];
                }
                if (!Row.IsNull("PlaceID"))
                {
                    Rec.Place.ID = (int)Row["PlaceID"];
                }
                // Вычисляемые поля
                if (!Row.IsNull("r_name"))
                {
                    // r_name and w_name come from the LEFT JOINs, so they are NULL when the linked
                    // measure type or workplace does not exist.
                    Rec.RefMeasure.Name = (string)Row["r_name"];
                }
                if (!Row.IsNull("w_name"))
                {
                    Rec.Place.Name = (string)Row["w_name"];
                }

                // SN follows the ORDER BY RefMeasures.Name order, starting at 1.
                Rec.SN = Items.Count + 1;
                Items.Add(Rec);
            }

            return true;
        }

        /// <summary>
        /// Добавление мероприятия
        /// </summary>
        /// <param name="obj">Добавляемый экземпляр</param>
        /// <returns>Идентификатор добавленной записи</returns>
        public override int MeasureAdd(ClassMeasure obj)
        {
            // Создание команды
            MySqlCommand Command = new MySqlCommand("INSERT INTO Measures (RefMeasureID, Num, DT, PlaceID) " +
                "VALUES (@RefMeasureID, @Num, @DT, @PlaceID)", Connection);
            // The insert uses the shared transaction if one is set.
            Command.Transaction = Transaction;
            // RefMeasureID is written as it is, even 0, while PlaceID of 0 becomes NULL.
            Command.Parameters.AddWithValue("RefMeasureID", obj.RefMeasure.ID);
            Command.Parameters.AddWithValue("Num", obj.Num);
            if (obj.DT != null)
            {
                // Only the date part is stored. For example, a DT of 14:30 on some day is sent as
                // 00:00 of that same day.
                Command.Parameters.AddWithValue("DT", obj.DT.Value.Date);
            }
            else
            {
                Command.Parameters.AddWithValue("DT", DBNull.Value);
            }
            // A PlaceID of 0 means no workplace and is stored as NULL.
            if (obj.Place.ID != 0)
            {
                Command.Parameters.AddWithValue("PlaceID", obj.Place.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("PlaceID", DBNull.Value);
            }

            // Выполнение команды
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                // Insert failure is reported as 0.
                return 0;
            }

            // Запрос на получение идентификатора добавленной записи
            Command.CommandText = "SELECT @@IDENTITY";

            // Получение идентификатора
            object id = Command.ExecuteScalar();

            // DBNull from SELECT @@IDENTITY is treated the same as a failed insert.
            if (id == DBNull.Value)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(id);
            }
        }

        /// <summary>
        /// Редактирование записи мероприятия
        /// </summary>
        /// <param name="obj">Редактируемый экземпляр</param>
        public override bool MeasureEdit(ClassMeasure obj)
        {
            // Создание команды
            MySqlCommand Command = new MySqlCommand("UPDATE Measures SET " +
                "RefMeasureID = @RefMeasureID, Num = @Num, DT = @DT, PlaceID = @PlaceID WHERE ID = @ID", Connection);
            Command.Parameters.AddWithValue("RefMeasureID", obj.RefMeasure.ID);
            Command.Parameters.AddWithValue("Num", obj.Num);
            if (obj.DT != null)
            {
                // The date is truncated to midnight here too, so edited and newly added measures
                // store DT the same way.
                Command.Parameters.AddWithValue("DT", obj.DT.Value.Date);
            }
            else
            {
                Command.Parameters.AddWithValue("DT", DBNull.Value);
            }
            if (obj.Place.ID != 0)
            {
                Command.Parameters.AddWithValue("PlaceID", obj.Place.ID);
            }
            else
            {
                Command.Parameters.AddWithValue("PlaceID", DBNull.Value);
            }
            // The row is matched by ID. A missing ID still returns true.
            Command.Parameters.AddWithValue("ID", obj.ID);
            // Выполнение команды
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                // Any exception becomes false.
                return false;
            }
            return true;
        }


        /// <summary>
        /// Удаление мероприятия
        /// </summary>
        /// <param name="ID">Идентификатор удаляемого экземпляра</param>
        public override bool MeasureDel(int ID)
        {
            // Создание команды
            MySqlCommand Command = new MySqlCommand("DELETE FROM Measures WHERE ID = @ID", Connection);
            // Deletes one measure by key. Zero rows deleted still counts as success.
            Command.Parameters.AddWithValue("ID", ID);

            // Выполнение команды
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

        #endregion

        #region Карты маршрутов

        /// <summary>
        /// Загрузка карт маршрутов
        /// </summary>
        /// <param name="Items">Список загружаемых записей</param>
        public override bool RouteMapsLoad(ClassList<ClassRouteMap> Items)
        {
            // The list is cleared before the connection is checked.
            Items.Clear();
            // Проверка соединения с БД
            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            // Создание запроса
            MySqlCommand Command = new MySqlCommand("SELECT * FROM RouteMaps ORDER BY Num", Connection);

            // The shared Adapter is set to this query, which has no joins, so only IDs of linked
            // rows are loaded.
            Adapter.SelectCommand = Command;

            // Создание таблицы
            DataSet DS = new DataSet();

            // Заполнение таблицы
            Adapter.Fill(DS);

            // Обработка полученных данных
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                ClassRouteMap Rec = new ClassRouteMap();
                // ID is the only column read without a NULL check.
                Rec.ID = (int)Row["ID"];
                if (!Row.IsNull("ProductID"))
                {
                    Rec.Product.ID = (int)Row["ProductID"];
                }
                if (!Row.IsNull("Num"))
                {
                    Rec.Num = (string)Row["Num"];
                }
                if (!Row.IsNull("Version"))
                {
                    Rec.Version = (string)Row["Version"];
                }
                if (!Row.IsNull("DateSign"))
                {
                    // The DateSign column is read into DateSigned, and DateApprove below into
                    // DateApproved, so the property names differ from the column names.
                    Rec.DateSigned = (DateTime)Row["DateSign"];
                }
                if (!Row.IsNull("DateApprove"))
                {
                    Rec.DateApproved = (DateTime)Row["DateApprove"];
                }
                if (!Row.IsNull("Repair"))
                {
                    // Convert.ToBoolean maps any non-zero numeric value to true.
                    Rec.Repair = Convert.ToBoolean(Row["Repair"]);
                }
                if (!Row.IsNull("State"))
                {
                    // The column's numeric value is cast directly to eState, so stored numbers
                    // must match the enum's members.
                    Rec.State = (ClassRouteMap.eState)Row["State"];
                }
                if (!Row.IsNull("RepairInfo"))
                {
                    Rec.RepairInfo = (string)Row["RepairInfo"];
                }
                if (!Row.IsNull("Note"))
                {
                    Rec.Note = (string)Row["Note"];
                }
                if (!Row.IsNull("SignUserID"))
                {
                    // Only the user IDs are loaded. The signing and approving users' other fields
                    // stay at their defaults because no user table is joined.
                    Rec.UserSigned.ID = (int)Row["SignUserID"];
                }
                if (!Row.IsNull("AppUserID"))
                {
                    Rec.UserApproved.ID = (int)Row["AppUserID"];
                }

                // SN numbers the maps from 1 in ORDER BY Num order.
                Rec.SN = Items.Count + 1;
                Items.Add(Rec);
            }

            // True is returned even when there are no route maps, so an empty list with true means
            // none exist.
            return true;
        }
        #endregion
    }
}

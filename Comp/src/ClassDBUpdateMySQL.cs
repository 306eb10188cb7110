/*
 * Brings a MySQL database schema up to version 182 one numbered step at a time, starting from
 * whatever version the caller says the database is at. Update walks the range 148 to 182 and, for
 * each step above the current version, finds the private method named UpdateN by reflection, runs
 * it, and then records N in the Info table through VersionEdit. Each step method issues its DDL
 * and data statements over the single Connection, and most of them share the Transaction field for
 * that step. The steps must run in ascending order because later ones alter tables, columns and
 * constraints that earlier ones create.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using System.IO;
using MySql.Data.MySqlClient;
using ClosedXML.Excel;
using System.Security.Cryptography;

namespace Comp
{
    /// <summary>
    /// Version-upgrade driver for MySQL: every step is a private parameterless instance method
    /// returning bool, named by the version number it produces, so Update can locate it from the
    /// number alone.
    /// </summary>
    public class ClassDBUpdateMySQL : ClassDBUpdate
    {
        /// <summary>
        /// Taken from the constructor and used by every step; BeginTransaction and ExecuteNonQuery
        /// need it to be open before Update is called.
        /// </summary>
        private MySqlConnection Connection;
        /// <summary>
        /// Shared by all step methods; each transactional step overwrites it with a fresh
        /// transaction and then commits or rolls it back before returning, so no step leaves it
        /// pending for the next.
        /// </summary>
        private MySqlTransaction Transaction;

        /// <summary>
        /// The cast throws InvalidCastException if the caller passes a connection of another
        /// provider, so only a MySqlConnection can be used here.
        /// </summary>
        public ClassDBUpdateMySQL(DbConnection objConnection)
        {
            Connection = (MySqlConnection)objConnection;
        }

        /// <summary>
        /// Обновление структуры БД
        /// </summary>
        /// <param name="Version">Текущая версия</param>
        /// <returns>false - Ошибка, true - Всё ОК</returns>
        public override bool Update(int Version)
        {
            //Исходная версия не может быть выше 182
            if (Version > 182)
                return false;
            //Ранние версии не поддерживаются
            if (Version < 147)
                return false;

            // The upper bound must match the check at the top and the highest UpdateN present;
            // adding a step means raising both limits and adding the method.
            for (int I = 148; I <= 182; I++)
            {
                // Skips steps already applied, e.g. Version = 180 runs only Update181 and
                // Update182, while Version = 147 runs all 35 steps from 148 to 182, and Version =
                // 182 runs none and returns true.
                if (Version < I)
                {
                    // The name is built from the loop counter, so a step method must be named
                    // exactly UpdateN with no padding, e.g. Update148.
                    string S = "Update" + I.ToString();
                    // GetMethod looks only at non-public instance methods, so a public or static
                    // step is not found; a missing method yields null and the Invoke call throws,
                    // and the (bool) cast requires the step to return bool.
                    if ((bool)GetType().GetMethod(S, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(this, null) == false)
                        return false;
                    else if (!VersionEdit(I))
                        return false;
                }
            }
            // Reached only after every needed step and its version write succeeded; any false
            // stops the loop at once, leaving the stored version at the last step that was
            // recorded.
            return true;
        }

        /// <summary>
        /// Writes the new version number after a step has already finished, outside that step's
        /// transaction, so a failure here leaves the step applied but the stored version unchanged,
        /// and Update returns false.
        /// </summary>
        private bool VersionEdit(int newVersion)
        {
            // No WHERE clause, so every row of Info gets the version; this relies on Info holding
            // the single settings row.
            MySqlCommand Command = new MySqlCommand("UPDATE Info SET Version = @Version", Connection);
            Command.Parameters.AddWithValue("@Version", newVersion);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                // Any exception is swallowed and reported only as false, which Update passes on
                // without detail.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds a batch link and a document number to LogProduct and a tag column to Info.
        /// </summary>
        private bool Update148()
        {
            // The same pattern repeats in most steps: begin, run every statement with this
            // transaction attached, roll back and return false on the first exception, commit
            // otherwise.
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE LogProduct ADD BatchID INT",
                  Connection, Transaction).ExecuteNonQuery();
                // The BatchID column must exist before the foreign key on it can be added, so the
                // order of these two statements is fixed.
                new MySqlCommand("ALTER TABLE LogProduct ADD CONSTRAINT FK_LogProduct_Batch FOREIGN KEY (BatchID) " +
                    "REFERENCES Batch (ID)", Connection, Transaction).ExecuteNonQuery();
                new MySqlCommand("ALTER TABLE LogProduct ADD DocN VARCHAR(20)",
                  Connection, Transaction).ExecuteNonQuery();
                new MySqlCommand("ALTER TABLE Info ADD Tag VARCHAR(100)",
                  Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                // Returning false here makes Update stop without calling VersionEdit for this
                // step.
                Transaction.Rollback();
                return false;
            }
            // Commit runs only when every statement in the try block succeeded.
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Links each workplace to a store through a nullable StoreID with a foreign key to Store.
        /// </summary>
        private bool Update149()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE Workplaces ADD StoreID INT",
                  Connection, Transaction).ExecuteNonQuery();
                new MySqlCommand("ALTER TABLE Workplaces ADD CONSTRAINT FK_WP_Store FOREIGN KEY (StoreID) " +
                    "REFERENCES Store (ID)", Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Widens or redefines Complect.Note to VARCHAR(100); MODIFY restates the whole column
        /// definition, so any attribute not written here is dropped from the column.
        /// </summary>
        private bool Update150()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE Complect MODIFY Note VARCHAR(100)",
                  Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Adds person links to Kit and CustomerOrder, widens CustomerOrder.Note and adds
        /// AltComps.Inverse; each statement runs on its own command with no transaction, so
        /// statements that succeeded before a failing one stay applied.
        /// </summary>
        private bool Update151()
        {
            // Column first, then its foreign key below, for both Kit and CustomerOrder.
            MySqlCommand Command = new MySqlCommand("ALTER TABLE Kit ADD PersonID INT", Connection);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                //Ошибка, обновление не получилось
                return false;
            }
            // Requires Person(ID) to exist and Kit.PersonID to have been added by the statement
            // above.
            Command = new MySqlCommand("ALTER TABLE Kit ADD CONSTRAINT FK_Kit_Person FOREIGN KEY (PersonID) REFERENCES Person (ID)", Connection);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            Command = new MySqlCommand("ALTER TABLE CustomerOrder ADD PersonID INT", Connection);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                //Ошибка, обновление не получилось
                return false;
            }
            // The constraint name differs from the Kit one because foreign key names must be
            // distinct within a database.
            Command = new MySqlCommand("ALTER TABLE CustomerOrder ADD CONSTRAINT FK_CustOrd_Person FOREIGN KEY (PersonID) REFERENCES Person (ID)", Connection);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                //Ошибка, обновление не получилось
                return false;
            }
            Command = new MySqlCommand("ALTER TABLE CustomerOrder MODIFY Note VARCHAR(100)", Connection);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                //Ошибка, обновление не получилось
                return false;
            }
            Command = new MySqlCommand("ALTER TABLE AltComps ADD Inverse BIT", Connection);
            try
            {
                Command.ExecuteNonQuery();
            }
            catch
            {
                //Ошибка, обновление не получилось
                return false;
            }
            // True only if all six statements succeeded; the first failure returns false and skips
            // the rest.
            return true;
        }

        /// <summary>
        /// Adds a file path to CustomerOrder and renumbers order states to open two gaps in the
        /// numbering.
        /// </summary>
        private bool Update152()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE CustomerOrder ADD `Path` VARCHAR(255)",
                  Connection, Transaction).ExecuteNonQuery();
                // Must run before the shift of 3 and 4: states 5 and 6 become 7 and 8, freeing 5
                // and 6.
                new MySqlCommand("UPDATE CustomerOrder SET State = State + 2 WHERE State IN (5, 6)",
                  Connection, Transaction).ExecuteNonQuery();
                // States 3 and 4 become 4 and 5, leaving 3 and 6 free; in the other order a row at
                // 4 would become 5 and then be moved again to 7.
                new MySqlCommand("UPDATE CustomerOrder SET State = State + 1 WHERE State IN (3, 4)",
                  Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Re-creates the InventoryPos to Inventory foreign key under the same name and adds
        /// Person.Hidden.
        /// </summary>
        private bool Update153()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // The old constraint has to be dropped first, since a new one with the same name
                // cannot coexist with it.
                new MySqlCommand("ALTER TABLE InventoryPos DROP FOREIGN KEY FK_InvPos_Inv",
                  Connection, Transaction).ExecuteNonQuery();
                // No ON DELETE or ON UPDATE clause is given, so MySQL's default restrict behaviour
                // applies to the re-created key.
                new MySqlCommand("ALTER TABLE InventoryPos ADD CONSTRAINT FK_InvPos_Inv FOREIGN KEY(InventoryID) " +
                    "REFERENCES Inventory(ID)",
                  Connection, Transaction).ExecuteNonQuery();
                new MySqlCommand("ALTER TABLE Person ADD Hidden BIT",
                  Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Adds a Hidden flag to Product; as a BIT column with no default, existing rows get NULL.
        /// </summary>
        private bool Update154()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE Product ADD Hidden BIT",
                  Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Adds a part number to Product and an executing person to Kit, and redefines
        /// Manufact.Name.
        /// </summary>
        private bool Update155()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE Product ADD PartNumber VARCHAR(50)",
                  Connection, Transaction).ExecuteNonQuery();
                new MySqlCommand("ALTER TABLE Kit ADD ExecPersonID INT",
                  Connection, Transaction).ExecuteNonQuery();
                // Named FK_Kit_Pers so it does not clash with FK_Kit_Person created in Update151
                // for Kit.PersonID.
                new MySqlCommand("ALTER TABLE Kit ADD CONSTRAINT FK_Kit_Pers FOREIGN KEY (ExecPersonID) " +
                    "REFERENCES Person (ID)", Connection, Transaction).ExecuteNonQuery();
                // Sets Manufact.Name to VARCHAR(40); values longer than 40 characters make the
                // statement fail or truncate depending on the server's SQL mode.
                new MySqlCommand("ALTER TABLE Manufact MODIFY Name VARCHAR(40)",
                  Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Adds an email column of up to 50 characters to Person.
        /// </summary>
        private bool Update156()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE Person ADD Email VARCHAR(50)",
                  Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Creates the Notices table with an event code, topic, body, path and two person links,
        /// each with its own foreign key to Person.
        /// </summary>
        private bool Update157()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Both person links are declared inline with the table, so Person must already
                // exist when this step runs.
                new MySqlCommand("CREATE TABLE Notices (ID INT AUTO_INCREMENT PRIMARY KEY, " +
                    "Event INT, ToPersonID INT, CcPersonID INT, Topic VARCHAR(40), Body VARCHAR(100), " +
                    "Path VARCHAR(255), CONSTRAINT FK_Notices_Person_1 FOREIGN KEY (ToPersonID) REFERENCES Person (ID), " +
                    "CONSTRAINT FK_Notices_Person_2 FOREIGN KEY (CcPersonID) REFERENCES Person (ID))",
                  Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Adds a third person link to Notices, numbered after the two keys created in Update157.
        /// </summary>
        private bool Update158()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE Notices ADD BccPersonID INT",
                  Connection, Transaction).ExecuteNonQuery();
                new MySqlCommand("ALTER TABLE Notices ADD CONSTRAINT FK_Notices_Person_3 FOREIGN KEY (BccPersonID) " +
                    "REFERENCES Person (ID)", Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Enlarges Notices.Topic and Notices.Body and adds a CcList text column.
        /// </summary>
        private bool Update159()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE Notices MODIFY Topic VARCHAR(200)",
                  Connection, Transaction).ExecuteNonQuery();
                // Grows Body from 100 to 4000 characters; widening keeps existing values intact.
                new MySqlCommand("ALTER TABLE Notices MODIFY Body VARCHAR(4000)",
                  Connection, Transaction).ExecuteNonQuery();
                new MySqlCommand("ALTER TABLE Notices ADD CcList VARCHAR(1000)",
                  Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Adds a Roles text column of up to 1000 characters to Users.
        /// </summary>
        private bool Update160()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE Users ADD Roles VARCHAR(1000)",
                  Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Adds a self-reference to Kit and a UI column to Users.
        /// </summary>
        private bool Update161()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE Kit ADD ParentOrderID INT",
                  Connection, Transaction).ExecuteNonQuery();
                // ParentOrderID points back into Kit itself, so one Kit row can refer to another.
                new MySqlCommand("ALTER TABLE Kit ADD CONSTRAINT FK_Kit_Kit FOREIGN KEY (ParentOrderID) " +
                    "REFERENCES Kit (ID)", Connection, Transaction).ExecuteNonQuery();
                // MEDIUMTEXT holds up to about 16 MB, much more than the VARCHAR columns used
                // elsewhere.
                new MySqlCommand("ALTER TABLE Users ADD UI MEDIUMTEXT",
                  Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Adds a Hidden flag to Component, matching the ones added to Person and Product in
        /// earlier steps.
        /// </summary>
        private bool Update162()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE Component ADD Hidden BIT",
                  Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Adds an Author person link to Task with its own foreign key.
        /// </summary>
        private bool Update163()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // The column is named Author rather than ending in ID, and the key below refers to
                // it by that name.
                new MySqlCommand("ALTER TABLE Task ADD Author INT",
                  Connection, Transaction).ExecuteNonQuery();
                new MySqlCommand("ALTER TABLE Task ADD CONSTRAINT FK_Task_Person_2 FOREIGN KEY (Author) " +
                    "REFERENCES Person (ID)", Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Adds ToList to Notices, sized like CcList from Update159.
        /// </summary>
        private bool Update164()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE Notices ADD ToList VARCHAR(1000)",
                  Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Redefines two Note columns, adds Task.Kind and creates the Accounts and Contacts tables.
        /// </summary>
        private bool Update165()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE Doc MODIFY Note VARCHAR(100)",
                  Connection, Transaction).ExecuteNonQuery();
                new MySqlCommand("ALTER TABLE LogProduct MODIFY Note VARCHAR(100)",
                  Connection, Transaction).ExecuteNonQuery();
                new MySqlCommand("ALTER TABLE Task ADD Kind INT",
                  Connection, Transaction).ExecuteNonQuery();
                // Accounts rows belong to a Providers row through OrgID; Providers must exist
                // before this step.
                new MySqlCommand("CREATE TABLE Accounts (ID INT AUTO_INCREMENT PRIMARY KEY, " +
                    "OrgID INT, Name VARCHAR(100), INN VARCHAR(20), KPP VARCHAR(10), " +
                    "BIC VARCHAR(20), Bank VARCHAR(50), CorrAcc VARCHAR(20), Account VARCHAR(20), " +
                    "Note VARCHAR(100), CONSTRAINT FK_Acc_Prov FOREIGN KEY (OrgID) REFERENCES Providers (ID))",
                  Connection, Transaction).ExecuteNonQuery();
                // Contacts is created here so that Update173 can later reference Contacts(ID) from
                // ServiceOrders.
                new MySqlCommand("CREATE TABLE Contacts (ID INT AUTO_INCREMENT PRIMARY KEY, " +
                    "OrgID INT, Name VARCHAR(50), Email VARCHAR(50), Phone VARCHAR(20), Note VARCHAR(100), " +
                    "CONSTRAINT FK_Con_Prov FOREIGN KEY (OrgID) REFERENCES Providers (ID))",
                  Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Links SN rows to a store through StoreID with a foreign key to Store.
        /// </summary>
        private bool Update166()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE SN ADD StoreID INT",
                  Connection, Transaction).ExecuteNonQuery();
                new MySqlCommand("ALTER TABLE SN ADD CONSTRAINT FK_SN_Store FOREIGN KEY (StoreID) " +
                    "REFERENCES Store (ID)", Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Creates ServiceOrders with number, three dates, partner, person, state and note; later
        /// steps 168, 172, 173, 174 and 179 depend on it.
        /// </summary>
        private bool Update167()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // The three DATETIME columns hold the order date, planned date and actual date,
                // all nullable.
                new MySqlCommand("CREATE TABLE ServiceOrders (ID INT AUTO_INCREMENT PRIMARY KEY, " +
                    "Num VARCHAR(20), DateOrder DATETIME, DatePlan DATETIME, DateFact DATETIME, " +
                    "PartnerID INT, PersonID INT, State INT, Note VARCHAR(100), " +
                    "CONSTRAINT FK_ServOrd_Prov FOREIGN KEY (PartnerID) REFERENCES Providers (ID), " +
                    "CONSTRAINT FK_ServOrd_Person FOREIGN KEY (PersonID) REFERENCES Person (ID))",
                  Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Creates ServiceItems, each row tied to a ServiceOrders row and to an SN row.
        /// </summary>
        private bool Update168()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // Needs ServiceOrders from Update167 and SN to exist, which the ascending loop
                // order in Update guarantees for the first.
                new MySqlCommand("CREATE TABLE ServiceItems (ID INT AUTO_INCREMENT PRIMARY KEY, " +
                    "ServOrderID INT, SNoID INT, Note VARCHAR(100), " +
                    "CONSTRAINT FK_ServItem_ServOrd FOREIGN KEY (ServOrderID) REFERENCES ServiceOrders (ID), " +
                    "CONSTRAINT FK_ServItem_SN FOREIGN KEY (SNoID) REFERENCES SN (ID))",
                  Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Creates Photo, tying a file path to an SN row; Update174 and Update179 add further links
        /// to it.
        /// </summary>
        private bool Update169()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                // FilePath stores a path of up to 255 characters.
                new MySqlCommand("CREATE TABLE Photo (ID INT AUTO_INCREMENT PRIMARY KEY, "+
                    "SNoID INT, FilePath VARCHAR(255), Note VARCHAR(100), " +
                    "CONSTRAINT FK_Photo_SN FOREIGN KEY (SNoID) REFERENCES SN (ID))",
                  Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Adds Tax to Bills as DECIMAL(11,2), which allows up to 9 digits before the point and 2
        /// after, e.g. 123456789.99.
        /// </summary>
        private bool Update170()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE Bills ADD Tax DECIMAL(11,2)",
                  Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true; 
        }

        /// <summary>
        /// Links a reservation to a customer order through CustOrderID with a foreign key to
        /// CustomerOrder.
        /// </summary>
        private bool Update171()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE Reserve ADD CustOrderID INT",
                  Connection, Transaction).ExecuteNonQuery();
                new MySqlCommand("ALTER TABLE Reserve ADD CONSTRAINT FK_Res_CustOrder FOREIGN KEY (CustOrderID) " +
                    "REFERENCES CustomerOrder (ID)", Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Adds a store link to ServiceOrders with its own foreign key to Store.
        /// </summary>
        private bool Update172()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE ServiceOrders ADD StoreID INT",
                  Connection, Transaction).ExecuteNonQuery();
                new MySqlCommand("ALTER TABLE ServiceOrders ADD CONSTRAINT FK_ServOrd_Store FOREIGN KEY (StoreID) " +
                    "REFERENCES Store (ID)", Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Adds a contact link to ServiceOrders.
        /// </summary>
        private bool Update173()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE ServiceOrders ADD ContactID INT",
                  Connection, Transaction).ExecuteNonQuery();
                // References Contacts, created in Update165, so that step must already have run.
                new MySqlCommand("ALTER TABLE ServiceOrders ADD CONSTRAINT FK_ServOrd_Contact FOREIGN KEY (ContactID) " +
                    "REFERENCES Contacts (ID)", Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Links photos to service items and gives service items a product, name, serial number and
        /// quantity.
        /// </summary>
        private bool Update174()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE Photo ADD ServItemID INT",
                  Connection, Transaction).ExecuteNonQuery();
                new MySqlCommand("ALTER TABLE Photo ADD CONSTRAINT FK_Photo_ServItem FOREIGN KEY (ServItemID) " +
                    "REFERENCES ServiceItems (ID)", Connection, Transaction).ExecuteNonQuery();
                // One ALTER with several ADD clauses adds all four columns in a single statement;
                // ProductID must exist before the key added next.
                new MySqlCommand("ALTER TABLE ServiceItems ADD ProductID INT, ADD Name VARCHAR(100), " +
                    "ADD SN VARCHAR(20), ADD Qty INT", Connection, Transaction).ExecuteNonQuery();
                new MySqlCommand("ALTER TABLE ServiceItems ADD CONSTRAINT FK_ServItem_Product FOREIGN KEY (ProductID) " +
                    "REFERENCES Product (ID)", Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Adds a Repair flag to TechProc and cooperation fields with a partner link to OpTP.
        /// </summary>
        private bool Update175()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE TechProc ADD Repair BIT",
                  Connection, Transaction).ExecuteNonQuery();
                // Coop and PartnerID are added together, then the key on PartnerID follows.
                new MySqlCommand("ALTER TABLE OpTP ADD Coop BIT, ADD PartnerID INT",
                  Connection, Transaction).ExecuteNonQuery();
                new MySqlCommand("ALTER TABLE OpTP ADD CONSTRAINT FK_OTP_Prov FOREIGN KEY (PartnerID) " +
                    "REFERENCES Providers (ID)", Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Replaces the TechProc Repair flag with a state value and adds an Archive flag, then adds
        /// CustomerOrder.DatePay.
        /// </summary>
        private bool Update176()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE TechProc ADD Archive BIT",
                  Connection, Transaction).ExecuteNonQuery();
                // Runs first so state 3 is emptied before it is reused: a row at state 3 becomes
                // Archive = 1, State = 2.
                new MySqlCommand("UPDATE TechProc SET Archive = 1, State = 2 WHERE State = 3",
                  Connection, Transaction).ExecuteNonQuery();
                // Reuses state 3 for repair routes; a row with State = 3 and Repair = 1 ends as
                // Archive = 1, State = 3 after both updates.
                new MySqlCommand("UPDATE TechProc SET State = 3 WHERE Repair = 1",
                  Connection, Transaction).ExecuteNonQuery();
                // Must come after the update above, which still reads Repair.
                new MySqlCommand("ALTER TABLE TechProc DROP COLUMN Repair",
                  Connection, Transaction).ExecuteNonQuery();
                new MySqlCommand("ALTER TABLE CustomerOrder ADD DatePay DATETIME",
                  Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Adds a finish date column to CustomerOrder, next to DatePay from Update176.
        /// </summary>
        private bool Update177()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE CustomerOrder ADD DateFinished DATETIME",
                  Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Adds three comment columns of up to 100 characters each to ServiceItems in one
        /// statement.
        /// </summary>
        private bool Update178()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE ServiceItems ADD ComClient VARCHAR(100), " +
                    "ADD ComDiag VARCHAR(100), ADD ComGen VARCHAR(100)",
                  Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Links a photo directly to a service order, alongside the item link from Update174.
        /// </summary>
        private bool Update179()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE Photo ADD ServOrderID INT",
                  Connection, Transaction).ExecuteNonQuery();
                new MySqlCommand("ALTER TABLE Photo ADD CONSTRAINT FK_Photo_ServOrder FOREIGN KEY (ServOrderID) " +
                    "REFERENCES ServiceOrders (ID)", Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Adds a Spec link with a foreign key to Spec on the Kits table.
        /// </summary>
        private bool Update180()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE Kits ADD SpecID INT",
                  Connection, Transaction).ExecuteNonQuery();
                new MySqlCommand("ALTER TABLE Kits ADD CONSTRAINT FK_Kits_Spec FOREIGN KEY (SpecID) " +
                    "REFERENCES Spec (ID)", Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Changes CustomerOrderPos.Qty to DECIMAL(12,3), allowing fractional quantities with up to
        /// 9 digits before the point and 3 after, e.g. 123456789.125.
        /// </summary>
        private bool Update181()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE CustomerOrderPos MODIFY Qty DECIMAL(12,3)",
                  Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Applies the same DECIMAL(12,3) quantity type to ResPos.Qty; this is the last step,
        /// matching the 182 limit in Update.
        /// </summary>
        private bool Update182()
        {
            Transaction = Connection.BeginTransaction();
            try
            {
                new MySqlCommand("ALTER TABLE ResPos MODIFY Qty DECIMAL(12,3)",
                  Connection, Transaction).ExecuteNonQuery();
            }
            catch
            {
                Transaction.Rollback();
                return false;
            }
            Transaction.Commit();
            return true;
        }
    }

}

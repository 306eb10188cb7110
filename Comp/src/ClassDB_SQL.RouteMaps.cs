/*
 * Handles the SQL Server storage for several record groups: works, tool places, check references,
 * scheduled measures, route maps, holidays, contracts and links between documents and customer
 * orders. It does this through the class's shared Connection, Adapter and Transaction. Each Load
 * method clears the caller's list and returns false if the connection is not open. Otherwise it
 * fills a DataSet through Adapter and copies each row into a new object, skipping NULL columns.
 * Add methods run an INSERT and then read SELECT @@IDENTITY on the same command to return the new
 * key. Edit and Delete methods run one statement and turn any exception into false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;

namespace Comp
{
    public partial class ClassDB_SQL : ClassDB
    {
        //---Работы (Works)
        #region Работы (Works)

        //Удалить работу
        public override bool WorkDel(int ID)
        {
            // Deletes by primary key. An ID that matches no row still returns true, because
            // ExecuteNonQuery throws nothing when zero rows are affected. Only an exception makes
            // the result false.
            SqlCommand Cmd = new SqlCommand("DELETE FROM [Works] WHERE [ID] = @ID", Connection);
            Cmd.Parameters.AddWithValue("@ID", ID);

            // Any exception, such as a rejected statement or a closed connection, is swallowed.
            // The caller sees only false and gets no error detail.
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        //Удалить все работы
        public override bool WorksDel()
        {
            // Removes every row of Works with no filter. The result shows only whether the
            // statement ran without an exception, not how many rows were removed.
            SqlCommand Cmd = new SqlCommand("DELETE FROM [Works]", Connection);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        #endregion

        //---Работное место рабочего (инструмент) (ToolsPlace)
        #region Работое место рабочего (инструмент) (ToolsPlace)
        //Загрузить ToolsPlace
        public override bool ToolsPlaceLoad(ClassList<ClassToolPlace> Items)
        {
            // The list is emptied before the connection check. A caller that gets false is
            // therefore left with an empty list, not its old contents.
            Items.Clear();

            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            // The LEFT JOINs keep a tool place even when its tool, person, workplace or department
            // is NULL or has no matching row; those joined columns arrive as NULL and are skipped
            // below. Aliases such as t_name, w_name and d_name keep the several Name columns
            // apart. Rows are ordered by tool name, so unmatched tools with NULL names come first
            // in SQL Server's ascending order.
            SqlCommand Cmd = new SqlCommand("SELECT ToolsPlace.*, Tools.Des AS t_des, Tools.Name AS t_name, " +
                "Person.LastName, Person.FirstName, Person.SecondName, Workplaces.Name AS w_name, " +
                "Depts.Name AS d_name FROM ToolsPlace LEFT JOIN Tools ON (ToolsPlace.ToolID = Tools.ID) " +
                "LEFT JOIN Person ON (ToolsPlace.PersonID = Person.ID) " +
                "LEFT JOIN Workplaces ON (ToolsPlace.WorkplaceID = Workplaces.ID) " +
                "LEFT JOIN Depts ON (ToolsPlace.DeptID = Depts.ID) " +
                "ORDER BY Tools.Name", Connection);
            // Adapter is a shared field, so each Load method points its SelectCommand at its own
            // query right before calling Fill.
            Adapter.SelectCommand = Cmd;
            DataSet DS = new DataSet();
            // Fill reads the whole result into the first table of the DataSet before any object is
            // built.
            Adapter.Fill(DS);

            foreach (DataRow dr in DS.Tables[0].Rows)
            {
                ClassToolPlace i = new ClassToolPlace();
                // ID is read without an IsNull check, as the row key. Every other column is copied
                // only when not NULL, so a NULL leaves the object's own default in place.
                i.ID = (int)dr["ID"];
                // Tool, Person, Workplace and Dept are written into in place and never created
                // here, so ClassToolPlace must already hold these objects.
                if (!dr.IsNull("ToolID")) i.Tool.ID = (int)dr["ToolID"];
                if (!dr.IsNull("t_des")) i.Tool.Des = (string)dr["t_des"];
                if (!dr.IsNull("t_name")) i.Tool.Name = (string)dr["t_name"];
                if (!dr.IsNull("Inv")) i.Inv = (string)dr["Inv"];

                if (!dr.IsNull("PersonID")) i.Person.ID = (int)dr["PersonID"];
                if (!dr.IsNull("LastName")) i.Person.LastName = (string)dr["LastName"];
                if (!dr.IsNull("FirstName")) i.Person.FirstName = (string)dr["FirstName"];
                if (!dr.IsNull("SecondName")) i.Person.SecondName = (string)dr["SecondName"];

                if (!dr.IsNull("WorkplaceID")) i.Workplace.ID = (int)dr["WorkplaceID"];
                if (!dr.IsNull("w_name")) i.Workplace.Name = (string)dr["w_name"];

                if (!dr.IsNull("DeptID")) i.Dept.ID = (int)dr["DeptID"];
                if (!dr.IsNull("d_name")) i.Dept.Name = (string)dr["d_name"];

                // SN is a 1-based running number in query order. Count is read before Add, so the
                // first row gets 1 and the third gets 3.
                i.SN = Items.Count + 1;
                Items.Add(i);
            }
            return true;
        }
        //Добавить ToolPlace
        public override int ToolsPlaceAdd(ClassToolPlace obj)
        {
            // Inserts one tool place and returns its new identity. It returns 0 when the insert
            // throws or no identity comes back, so 0 marks failure.
            SqlCommand Cmd = new SqlCommand("INSERT INTO [ToolsPlace] ([ToolID], [Inv], [PersonID], " +
             "[WorkplaceID], [DeptID]) VALUES (@ToolID, @Inv, @PersonID, @WorkplaceID, @DeptID)", Connection);

            // The command joins the shared Transaction, so the insert commits or rolls back with
            // the rest of that transaction. The later SELECT @@IDENTITY reuses this command, so it
            // runs in the same transaction and connection.
            Cmd.Transaction = Transaction;

            Cmd.Parameters.AddWithValue("@ToolID", obj.Tool.ID);
            Cmd.Parameters.AddWithValue("@Inv", obj.Inv);

            // An ID of 0 means no person and is sent as NULL, so the column holds no reference
            // rather than the key 0. For example, Person.ID 0 stores NULL and Person.ID 7 stores
            // 7. Workplace and Dept below follow the same rule.
            if (obj.Person.ID != 0)
                Cmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            else
                Cmd.Parameters.AddWithValue("@PersonID", DBNull.Value);

            if (obj.Workplace.ID != 0)
                Cmd.Parameters.AddWithValue("@WorkplaceID", obj.Workplace.ID);
            else
                Cmd.Parameters.AddWithValue("@WorkplaceID", DBNull.Value);

            if (obj.Dept.ID != 0)
                Cmd.Parameters.AddWithValue("@DeptID", obj.Dept.ID);
            else
                Cmd.Parameters.AddWithValue("@DeptID", DBNull.Value);

            // A failing insert returns 0 at once, so the identity query runs only after a
            // successful insert.
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            // @@IDENTITY gives the last identity value created on this connection in any table,
            // including tables written by triggers that the insert fires.
            Cmd.CommandText = "SELECT @@IDENTITY";

            object Obj = Cmd.ExecuteScalar();

            // DBNull comes back when the session has produced no identity. It is mapped to 0, the
            // same value a failed insert returns.
            if (Obj == DBNull.Value) return 0;

            // @@IDENTITY is numeric(38,0) and arrives as a decimal, so Convert.ToInt32 is used
            // instead of a direct int cast, which would throw.
            return Convert.ToInt32(Obj);
        }
        //Отредактировать ToolPlace
        public override bool ToolsPlaceEdit(ClassToolPlace obj)
        {
            // Rewrites all five data columns of the row with the object's values, matched by
            // obj.ID. An ID with no row changes nothing and still returns true.
            SqlCommand Cmd = new SqlCommand("UPDATE [ToolsPlace] SET [ToolID] = @ToolID, [Inv] = @Inv, [PersonID] = @PersonID, " +
                     "[WorkplaceID] = @WorkplaceID, [DeptID] = @DeptID WHERE [ID] = @ID", Connection);

            Cmd.Parameters.AddWithValue("@ToolID", obj.Tool.ID);
            Cmd.Parameters.AddWithValue("@Inv", obj.Inv);

            if (obj.Person.ID != 0)
                Cmd.Parameters.AddWithValue("@PersonID", obj.Person.ID);
            else
                Cmd.Parameters.AddWithValue("@PersonID", DBNull.Value);

            if (obj.Workplace.ID != 0)
                Cmd.Parameters.AddWithValue("@WorkplaceID", obj.Workplace.ID);
            else
                Cmd.Parameters.AddWithValue("@WorkplaceID", DBNull.Value);

            // The department ID uses the same 0-to-NULL mapping as PersonID and WorkplaceID above.
            if (obj.Dept.ID != 0)
                Cmd.Parameters.AddWithValue("@DeptID", obj.Dept.ID);
            else
                Cmd.Parameters.AddWithValue("@DeptID", DBNull.Value);
            Cmd.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }
        //Удалить ToolPlace
        public override bool ToolsPlaceDel(int ID)
        {
            // Follows the WorkDel pattern: it returns false only when the server or connection
            // throws, for example when the delete is rejected.
            SqlCommand Cmd = new SqlCommand("DELETE FROM [ToolsPlace] WHERE [ID] = @ID", Connection);
            Cmd.Parameters.AddWithValue("@ID", ID);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }
        //Удалить все ToolsPlace
        public override bool ToolsPlaceDel()
        {
            // This overload takes no ID and clears the whole ToolsPlace table.
            SqlCommand Cmd = new SqlCommand("DELETE FROM [ToolsPlace]", Connection);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }
        #endregion

        //---Сведения о проверках (RefMeasures)
        #region Сведения о проверках (RefMeasures)
        //Загрузить RefMeasures
        public override bool RefMeasuresLoad(ClassList<ClassRefMeasure> Items)
        {
            Items.Clear();

            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            // Reads the table alone, ordered by Name; no join is needed because only Name and
            // Period are kept.
            SqlCommand Cmd = new SqlCommand("SELECT * FROM [RefMeasures] ORDER BY [Name]", Connection);
            Adapter.SelectCommand = Cmd;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);

            foreach (DataRow dr in DS.Tables[0].Rows)
            {
                ClassRefMeasure i = new ClassRefMeasure();
                i.ID = (int)dr["ID"];
                if (!dr.IsNull("Name")) i.Name = (string)dr["Name"];
                // Period is copied as an int when present; a NULL leaves the object's default.
                if (!dr.IsNull("Period")) i.Period = (int)dr["Period"];

                Items.Add(i);
            }
            return true;
        }
        //Добавить RefMeasure
        public override int RefMeasureAdd(ClassRefMeasure obj)
        {
            SqlCommand Cmd = new SqlCommand("INSERT INTO [RefMeasures] ([Name], [Period]) VALUES (@Name, @Period)", Connection);

            // Uses the shared Transaction, so the later identity read runs in the same transaction
            // as the insert.
            Cmd.Transaction = Transaction;
            Cmd.Parameters.AddWithValue("@Name", obj.Name);
            Cmd.Parameters.AddWithValue("@Period", obj.Period);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            Cmd.CommandText = "SELECT @@IDENTITY";

            object Obj = Cmd.ExecuteScalar();

            if (Obj == DBNull.Value) return 0;

            return Convert.ToInt32(Obj);
        }
        //Отредактировать RefMeasure
        public override bool RefMeasureEdit(ClassRefMeasure obj)
        {
            // Overwrites Name and Period for the row with obj.ID. Zero matched rows still return
            // true.
            SqlCommand Cmd = new SqlCommand("UPDATE [RefMeasures] SET [Name] = @Name, [Period] = @Period WHERE [ID] = @ID", Connection);

            Cmd.Parameters.AddWithValue("@Name", obj.Name);
            Cmd.Parameters.AddWithValue("@Period", obj.Period);
            Cmd.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }
        //Удалить RefMeasure
        public override bool RefMeasureDel(int ID)
        {
            SqlCommand Cmd = new SqlCommand("DELETE FROM [RefMeasures] WHERE [ID] = @ID", Connection);
            Cmd.Parameters.AddWithValue("@ID", ID);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }
        //Удалить все RefMeasures
        public override bool RefMeasuresDel()
        {
            SqlCommand Cmd = new SqlCommand("DELETE FROM [RefMeasures]", Connection);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }
        #endregion

        //---Регламентные работы (Measures)
        #region Регламентные работы (Measures)
        //Загрузить Measures
        public override bool MeasuresLoad(ClassList<ClassMeasure> Items)
        {
            Items.Clear();

            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            // Joins in the check reference name as r_name and the workplace name as w_name. A NULL
            // or unmatched RefMeasureID or PlaceID gives a NULL name, which is skipped. Rows are
            // ordered by the reference name, not by date.
            SqlCommand Cmd = new SqlCommand("SELECT Measures.*, RefMeasures.Name AS r_name, Workplaces.Name AS w_name FROM Measures " +
                "LEFT JOIN RefMeasures ON (Measures.RefMeasureID = RefMeasures.ID) " +
                "LEFT JOIN Workplaces ON (Measures.PlaceID = Workplaces.ID) ORDER BY RefMeasures.Name", Connection);
            Adapter.SelectCommand = Cmd;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);

            foreach (DataRow dr in DS.Tables[0].Rows)
            {
                ClassMeasure i = new ClassMeasure();
                i.ID = (int)dr["ID"];
                if (!dr.IsNull("RefMeasureID")) i.RefMeasure.ID = (int)dr["RefMeasureID"];
                if (!dr.IsNull("Num")) i.Num = (string)dr["Num"];
                if (!dr.IsNull("DT")) i.DT = (DateTime)dr["DT"];
                if (!dr.IsNull("PlaceID")) i.Place.ID = (int)dr["PlaceID"];
                // The joined names go into the same nested objects whose IDs were set from the
                // Measures columns just above.
                if (!dr.IsNull("r_name")) i.RefMeasure.Name = (string)dr["r_name"];
                if (!dr.IsNull("w_name")) i.Place.Name = (string)dr["w_name"];


                // Same 1-based SN numbering as in ToolsPlaceLoad, in the order the query returns
                // rows.
                i.SN = Items.Count + 1;
                Items.Add(i);
            }
            return true;
        }
        //Добавить Measure
        public override int MeasureAdd(ClassMeasure obj)
        {
            SqlCommand Cmd = new SqlCommand("INSERT INTO [Measures] ([RefMeasureID], [Num], [DT], " +
            "[PlaceID]) VALUES (@RefMeasureID, @Num, @DT, @PlaceID)", Connection);

            Cmd.Transaction = Transaction;

            // RefMeasureID is always sent as given, even when 0. Only PlaceID below maps 0 to
            // NULL.
            Cmd.Parameters.AddWithValue("@RefMeasureID", obj.RefMeasure.ID);
            Cmd.Parameters.AddWithValue("@Num", obj.Num);

            // Only the date part is stored: a DT with a time of 14:30 is sent as midnight of the
            // same day, so the time of day is lost on the round trip. A null DT becomes NULL.
            if (obj.DT != null)
                Cmd.Parameters.AddWithValue("@DT", ((DateTime)obj.DT).Date);
            else
                Cmd.Parameters.AddWithValue("@DT", DBNull.Value);

            if (obj.Place.ID != 0)
                Cmd.Parameters.AddWithValue("@PlaceID", obj.Place.ID);
            else
                Cmd.Parameters.AddWithValue("@PlaceID", DBNull.Value);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            Cmd.CommandText = "SELECT @@IDENTITY";

            object Obj = Cmd.ExecuteScalar();

            if (Obj == DBNull.Value) return 0;

            return Convert.ToInt32(Obj);
        }
        //Отредактировать Measure
        public override bool MeasureEdit(ClassMeasure obj)
        {
            // Rewrites the reference, number, date and place of the row with obj.ID, using the
            // same value mapping as MeasureAdd.
            SqlCommand Cmd = new SqlCommand("UPDATE [Measures] SET [RefMeasureID] = @RefMeasureID, [Num] = @Num, " +
                     "[DT] = @DT, [PlaceID] = @PlaceID WHERE [ID] = @ID", Connection);

            Cmd.Parameters.AddWithValue("@RefMeasureID", obj.RefMeasure.ID);
            Cmd.Parameters.AddWithValue("@Num", obj.Num);

            // The date is trimmed and nulls are mapped as in MeasureAdd, so an edit also drops any
            // time of day.
            if (obj.DT != null)
                Cmd.Parameters.AddWithValue("@DT", ((DateTime)obj.DT).Date);
            else
                Cmd.Parameters.AddWithValue("@DT", DBNull.Value);

            if (obj.Place.ID != 0)
                Cmd.Parameters.AddWithValue("@PlaceID", obj.Place.ID);
            else
                Cmd.Parameters.AddWithValue("@PlaceID", DBNull.Value);

            Cmd.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }
        //Удалить Measure
        public override bool MeasureDel(int ID)
        {
            // Same single-row delete pattern; false only on an exception.
            SqlCommand Cmd = new SqlCommand("DELETE FROM [Measures] WHERE [ID] = @ID", Connection);
            Cmd.Parameters.AddWithValue("@ID", ID);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        #endregion

        //---Маршрутные карты
        #region Маршрутные карты
        //Загрузить маршрутные карты
        public override bool RouteMapsLoad(ClassList<ClassRouteMap> Items)
        {
            Items.Clear();

            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            // A plain select with no joins, so only the IDs of the product and users are loaded
            // and their names stay unset. Num is text, so ordering compares strings: "10" sorts
            // before "9".
            SqlCommand Cmd = new SqlCommand("SELECT * FROM RouteMaps ORDER BY Num", Connection);
            Adapter.SelectCommand = Cmd;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);

            foreach (DataRow dr in DS.Tables[0].Rows)
            {
                ClassRouteMap i = new ClassRouteMap();
                i.ID = (int)dr["ID"];
                if (!dr.IsNull("ProductID")) i.Product.ID = (int)dr["ProductID"];
                if (!dr.IsNull("Num")) i.Num = (string)dr["Num"];
                if (!dr.IsNull("Version")) i.Version = (string)dr["Version"];
                // Column DateSign fills DateSigned and DateApprove fills DateApproved; the other
                // columns match their property names.
                if (!dr.IsNull("DateSign")) i.DateSigned = (DateTime)dr["DateSign"];
                if (!dr.IsNull("DateApprove")) i.DateApproved = (DateTime?)dr["DateApprove"];
                if (!dr.IsNull("Repair")) i.Repair = (bool)dr["Repair"];
                // State is stored as an int and cast to ClassRouteMap.eState. C# enum casts do not
                // check range, so an int with no matching member still converts.
                if (!dr.IsNull("State")) i.State = (ClassRouteMap.eState)((int)dr["State"]);
                if (!dr.IsNull("RepairInfo")) i.RepairInfo = (string)dr["RepairInfo"];
                if (!dr.IsNull("Note")) i.Note = (string)dr["Note"];
                // SignUserID and AppUserID fill only the ID of UserSigned and UserApproved; no
                // user details are read here.
                if (!dr.IsNull("SignUserID")) i.UserSigned.ID = (int)dr["SignUserID"];
                if (!dr.IsNull("AppUserID")) i.UserApproved.ID = (int)dr["AppUserID"];

                i.SN = Items.Count + 1;
                Items.Add(i);
            }
            return true;
        }
        //Добавить маршрутную карту
        public override int RouteMapAdd(ClassRouteMap obj)
        {
            // Inserts one route map with all eleven columns and returns its new identity, or 0 on
            // failure.
            SqlCommand Cmd = new SqlCommand("INSERT INTO [RouteMaps] ([ProductID], [Num], [Version], " +
                "[DateSign], [DateApprove], [SignUserID], [AppUserID], [State], [Repair], [RepairInfo], [Note]) " +
                "VALUES (@ProductID, @Num, @Version, @DateSign, @DateApprove, @SignUserID, @AppUserID, @State, @Repair, " +
                "@RepairInfo, @Note)", Connection);

            Cmd.Transaction = Transaction;

            // Product, signing user and approving user all map ID 0 to NULL, so an unassigned
            // reference is stored as NULL.
            if (obj.Product.ID != 0)
                Cmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            else
                Cmd.Parameters.AddWithValue("@ProductID", DBNull.Value);

            // Num, Version, RepairInfo and Note are passed as they are. With AddWithValue, a null
            // string makes a parameter with no value, which SQL Server rejects, so the insert
            // fails and returns 0.
            Cmd.Parameters.AddWithValue("@Num", obj.Num);
            Cmd.Parameters.AddWithValue("@Version", obj.Version);

            // Both dates are trimmed to their date part, and a null one is stored as NULL.
            if (obj.DateSigned != null)
                Cmd.Parameters.AddWithValue("@DateSign", ((DateTime)obj.DateSigned).Date);
            else
                Cmd.Parameters.AddWithValue("@DateSign", DBNull.Value);

            if (obj.DateApproved != null)
                Cmd.Parameters.AddWithValue("@DateApprove", ((DateTime)obj.DateApproved).Date);
            else
                Cmd.Parameters.AddWithValue("@DateApprove", DBNull.Value);

            if (obj.UserSigned.ID != 0)
                Cmd.Parameters.AddWithValue("@SignUserID", obj.UserSigned.ID);
            else
                Cmd.Parameters.AddWithValue("@SignUserID", DBNull.Value);

            if (obj.UserApproved.ID != 0)
                Cmd.Parameters.AddWithValue("@AppUserID", obj.UserApproved.ID);
            else
                Cmd.Parameters.AddWithValue("@AppUserID", DBNull.Value);

            // State goes in as its int value, the same form RouteMapsLoad casts back to the enum.
            Cmd.Parameters.AddWithValue("@State", (int)obj.State);
            Cmd.Parameters.AddWithValue("@Repair", obj.Repair);
            Cmd.Parameters.AddWithValue("@RepairInfo", obj.RepairInfo);
            Cmd.Parameters.AddWithValue("@Note", obj.Note);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            // Reuses the command, and so its transaction, to read the identity created by the
            // insert above.
            Cmd.CommandText = "SELECT @@IDENTITY";

            object Obj = Cmd.ExecuteScalar();

            if (Obj == DBNull.Value) return 0;

            return Convert.ToInt32(Obj);
        }
        //Отредактировать маршрутную карту
        public override bool RouteMapEdit(ClassRouteMap obj)
        {
            // Rewrites all eleven data columns of the row with obj.ID, using the same NULL mapping
            // and date trimming as RouteMapAdd.
            SqlCommand Cmd = new SqlCommand("UPDATE [RouteMaps] SET [ProductID] = @ProductID, [Num] = @Num, " +
                "[Version] = @Version, [DateSign] = @DateSign, [DateApprove] = @DateApprove, [SignUserID] = @SignUserID, " +
                "[AppUserID] = @AppUserID, [State] = @State, [Repair] = @Repair, [RepairInfo] = @RepairInfo, [Note] = @Note " +
                "WHERE [ID] = @ID", Connection);

            if (obj.Product.ID != 0)
                Cmd.Parameters.AddWithValue("@ProductID", obj.Product.ID);
            else
                Cmd.Parameters.AddWithValue("@ProductID", DBNull.Value);

            Cmd.Parameters.AddWithValue("@Num", obj.Num);
            Cmd.Parameters.AddWithValue("@Version", obj.Version);

            if (obj.DateSigned != null)
                Cmd.Parameters.AddWithValue("@DateSign", ((DateTime)obj.DateSigned).Date);
            else
                Cmd.Parameters.AddWithValue("@DateSign", DBNull.Value);

            if (obj.DateApproved != null)
                Cmd.Parameters.AddWithValue("@DateApprove", ((DateTime)obj.DateApproved).Date);
            else
                Cmd.Parameters.AddWithValue("@DateApprove", DBNull.Value);

            if (obj.UserSigned.ID != 0)
                Cmd.Parameters.AddWithValue("@SignUserID", obj.UserSigned.ID);
            else
                Cmd.Parameters.AddWithValue("@SignUserID", DBNull.Value);

            if (obj.UserApproved.ID != 0)
                Cmd.Parameters.AddWithValue("@AppUserID", obj.UserApproved.ID);
            else
                Cmd.Parameters.AddWithValue("@AppUserID", DBNull.Value);

            Cmd.Parameters.AddWithValue("@State", (int)obj.State);
            Cmd.Parameters.AddWithValue("@Repair", obj.Repair);
            Cmd.Parameters.AddWithValue("@RepairInfo", obj.RepairInfo);
            Cmd.Parameters.AddWithValue("@Note", obj.Note);
            Cmd.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }
        //Удалить маршрутную карту
        public override bool RouteMapDel(int ID)
        {
            SqlCommand Cmd = new SqlCommand("DELETE FROM [RouteMaps] WHERE [ID] = @ID", Connection);
            Cmd.Parameters.AddWithValue("@ID", ID);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Clears every route map, with no filter.
        /// </summary>
        public override bool RouteMapsDel()
        {
            SqlCommand Cmd = new SqlCommand("DELETE FROM [RouteMaps]", Connection);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            return true;
        }

        #endregion

        //---Выходные
        #region Выходные
        //Загрузить Holidays
        public override bool HolidaysLoad(List<ClassHoliday> Items)
        {
            Items.Clear();

            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            // Rows are ordered by Data, so the list comes out in date order.
            SqlCommand Cmd = new SqlCommand("SELECT * FROM Holiday ORDER BY Data", Connection);
            Adapter.SelectCommand = Cmd;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);

            foreach (DataRow dr in DS.Tables[0].Rows)
            {
                ClassHoliday i = new ClassHoliday();
                i.ID = (int)dr["ID"];
                // Data is cast without an IsNull check, so every row must have a date. A NULL
                // raises InvalidCastException and ends the load.
                i.Data = (DateTime)dr["Data"];
                Items.Add(i);
            }
            return true;
        }
        //Добавить Holiday
        public override int HolidayAdd(ClassHoliday obj)
        {
            SqlCommand Cmd = new SqlCommand("INSERT INTO [Holiday] ([Data]) VALUES (@Data)", Connection);

            Cmd.Transaction = Transaction;
            // Data goes in unchanged, keeping any time part, unlike the trimmed route map dates.
            Cmd.Parameters.AddWithValue("@Data", obj.Data);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            Cmd.CommandText = "SELECT @@IDENTITY";

            object Obj = Cmd.ExecuteScalar();

            if (Obj == DBNull.Value) return 0;

            return Convert.ToInt32(Obj);
        }
        //Удалить Holiday
        public override bool HolidayDel(int ID)
        {
            SqlCommand Cmd = new SqlCommand("DELETE FROM [Holiday] WHERE [ID] = @ID", Connection);
            Cmd.Parameters.AddWithValue("@ID", ID);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }
        //Удалить все Holidays
        public override bool HolidaysDel()
        {
            SqlCommand Cmd = new SqlCommand("DELETE FROM [Holiday]", Connection);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

        #endregion


        //---Контракты
        #region Контракт
        public override bool ContractsLoad(int State, ClassList<ClassContract> Contracts)
        {
            // Logs at the start and again at the end with the row count, so each load leaves two
            // log entries.
            ClassLog.WriteEx("ContractsLoad Loading");

            Contracts.Clear();
            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }
            string Str = "SELECT Contract.*, Providers.Name AS p_name FROM Contract LEFT JOIN Providers ON (Contract.PartnerID = Providers.ID)" ;

            // The condition is always present, so each optional filter can simply start with AND.
            // It also leaves out rows whose ID is 0 or below.
            Str += " WHERE Contract.ID > 0";
            // State 0 means no state filter. For example, State 2 gives "... WHERE Contract.ID > 0
            // AND Contract.State = @State ORDER BY Contract.Data, Contract.Num" with @State set to
            // 2.
            if (State != 0) Str += " AND Contract.State = @State";
            Str += " ORDER BY Contract.Data, Contract.Num";
            SqlCommand Cmd = new SqlCommand(Str, Connection);

            // The parameter is added under the same test as the clause, so the SQL text and its
            // parameters always agree.
            if (State != 0) Cmd.Parameters.AddWithValue("@State", State);

            Adapter.SelectCommand = Cmd;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);

            foreach (DataRow dr in DS.Tables[0].Rows)
            {
                ClassContract i = new ClassContract();
                i.SN = Contracts.Count + 1;
                i.ID = (int)dr["ID"];
                // Num is cast without an IsNull check, so every contract row needs a number; a
                // NULL raises InvalidCastException.
                i.Num = (string)dr["Num"];
                if (!dr.IsNull("Data")) i.Data = (DateTime)dr["Data"];
                if (!dr.IsNull("DataEnd")) i.DataEnd = (DateTime?)dr["DataEnd"];
                if (!dr.IsNull("PartnerID")) i.Partner.ID = (int)dr["PartnerID"];
                if (!dr.IsNull("p_name")) i.Partner.Name = (string)dr["p_name"];
                if (!dr.IsNull("State")) i.State = (ClassContract.eState)((int)dr["State"]);
                if (!dr.IsNull("Note")) i.Note = (string)dr["Note"];
                if (!dr.IsNull("Account")) i.Account = (string)dr["Account"];
                if (!dr.IsNull("Path")) i.Path = (string)dr["Path"];

                Contracts.Add(i);

            }

            // The count comes from the DataSet table and equals the number of objects added.
            ClassLog.WriteEx("ContractsLoad (Rows = " + DS.Tables[0].Rows.Count.ToString() + ") Loaded");
            return true;
        }
        //Добавить Contract
        public override int ContractAdd(ClassContract obj)
        {
            // Inserts one contract, writes the new identity back into obj.ID, and also returns it.
            SqlCommand Cmd = new SqlCommand("INSERT INTO Contract ([Num], [Data], [DataEnd], [PartnerID], " +
                "[State], [Note], [Account], [Path]) VALUES (@Num, @Data, @DataEnd, @PartnerID, @State, " +
                "@Note, @Account, @Path)", Connection);

            Cmd.Parameters.AddWithValue("@Num", obj.Num);
            Cmd.Parameters.AddWithValue("@Data", obj.Data);
            // DataEnd keeps its time part, and a missing value becomes NULL. Data is sent as it
            // is, with no NULL mapping.
            if (obj.DataEnd.HasValue) 
                Cmd.Parameters.AddWithValue("@DataEnd", obj.DataEnd); 
            else 
                Cmd.Parameters.AddWithValue("@DataEnd", DBNull.Value);

            if (obj.Partner.ID != 0)
                Cmd.Parameters.AddWithValue("@PartnerID", obj.Partner.ID);
            else
                Cmd.Parameters.AddWithValue("@PartnerID", DBNull.Value);

            Cmd.Parameters.AddWithValue("@State", (int)obj.State);
            Cmd.Parameters.AddWithValue("@Note", obj.Note);
            Cmd.Parameters.AddWithValue("@Account", obj.Account);
            Cmd.Parameters.AddWithValue("@Path", obj.Path);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return 0;
            }

            Cmd.CommandText = "SELECT @@IDENTITY";

            object Obj = Cmd.ExecuteScalar();

            if (Obj == DBNull.Value) return 0;

            int id = Convert.ToInt32(Obj);
            // The new ID is written back only when non-zero, so a zero result leaves obj.ID as it
            // was.
            if (id != 0) obj.ID = id;

            return id;
        }
        //Отредактировать Contract
        public override bool ContractEdit(ClassContract obj)
        {
            // Rewrites every data column of the contract with obj.ID. DataEnd and PartnerID follow
            // the same NULL mapping as in ContractAdd.
            SqlCommand Cmd = new SqlCommand("UPDATE [Contract] SET [Num] = @Num, [Data] = @Data, [DataEnd] = @DataEnd, " +
                     "[PartnerID] = @PartnerID, [State] = @State, [Note] = @Note, [Account] = @Account, " +
                     "[Path] = @Path WHERE [ID] = @ID", Connection);

            Cmd.Parameters.AddWithValue("@Num", obj.Num);
            Cmd.Parameters.AddWithValue("@Data", obj.Data);
            if (obj.DataEnd.HasValue)
                Cmd.Parameters.AddWithValue("@DataEnd", obj.DataEnd);
            else
                Cmd.Parameters.AddWithValue("@DataEnd", DBNull.Value);
            if (obj.Partner.ID != 0)
                Cmd.Parameters.AddWithValue("@PartnerID", obj.Partner.ID);
            else
                Cmd.Parameters.AddWithValue("@PartnerID", DBNull.Value);
            Cmd.Parameters.AddWithValue("@State", (int)obj.State);
            Cmd.Parameters.AddWithValue("@Note", obj.Note);
            Cmd.Parameters.AddWithValue("@Account", obj.Account);
            Cmd.Parameters.AddWithValue("@Path", obj.Path);

            Cmd.Parameters.AddWithValue("@ID", obj.ID);
            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }
        //Удалить Contract
        public override bool ContractDel(int ID)
        {
            // Deletes one contract by ID and reports false only on an exception.
            SqlCommand Cmd = new SqlCommand("DELETE FROM [Contract] WHERE [ID] = @ID", Connection);
            Cmd.Parameters.AddWithValue("@ID", ID);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }
        //Удалить все Contracts
        public override bool ContractsDel()
        {
            // Clears the whole Contract table.
            SqlCommand Cmd = new SqlCommand("DELETE FROM [Contract]", Connection);

            try
            {
                Cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }
        #endregion

        //---Связь документов с заказчиками
        #region Связь документов с заказчиками
        //Загрузить LinkDocOrders
        public override bool LinkDocOrdersLoad(int DocID, int CustOrderID, List<ClassLinkDocOrder> lst)
        {
            lst.Clear();

            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            // The LEFT JOIN adds the customer order Number, which is NULL when no order row
            // matches. As in ContractsLoad, ID > 0 lets each filter be appended with AND.
            string Str = "SELECT LinkDocOrder.*, CustomerOrder.Number FROM LinkDocOrder LEFT JOIN CustomerOrder " +
                "ON LinkDocOrder.CustOrderID = CustomerOrder.ID WHERE LinkDocOrder.ID > 0";
            // A DocID or CustOrderID of 0 or less drops that filter. For example, DocID 5 with
            // CustOrderID 0 selects all links of document 5, and both 0 select every link.
            if (DocID > 0) Str += " AND DocID = @DocID";
            if (CustOrderID > 0) Str += " AND CustOrderID = @CustOrderID";
            Str += " ORDER BY LinkDocOrder.ID";
            SqlCommand Cmd = new SqlCommand(Str, Connection);

            if (DocID > 0) Cmd.Parameters.AddWithValue("@DocID", DocID);
            if (CustOrderID > 0) Cmd.Parameters.AddWithValue("@CustOrderID", CustOrderID);

            Adapter.SelectCommand = Cmd;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);

            foreach (DataRow dr in DS.Tables[0].Rows)
            {
                ClassLinkDocOrder i = new ClassLinkDocOrder();
                i.SN = lst.Count + 1;
                i.ID = (int)dr["ID"];
                // DocID and CustOrderID are cast without IsNull checks, so both must be filled in
                // every link row, or InvalidCastException ends the load.
                i.Doc.ID = (int)dr["DocID"];
                i.CustOrder.ID = (int)dr["CustOrderID"];
                // Only the order Number comes from the join; the document side gets just its ID.
                if (!dr.IsNull("Number")) i.CustOrder.Number = (string)dr["Number"];

                lst.Add(i);

            }
            return true;
        }
        #endregion
    }
}

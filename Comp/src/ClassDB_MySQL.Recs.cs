/*
 * Reads stock movement records from the MySQL Rec table, joined with their documents and reference
 * tables, into ClassRec or ClassRecPrim lists, or sums their quantities. Most loaders follow one
 * path: clear the target list, return false if Connection is not open, and build SQL text whose
 * optional WHERE clauses and parameters are added under matching conditions. They then hand the
 * command to Adapter as its SelectCommand, Fill a fresh DataSet, and map each row of its first
 * table into a new object whose SN counts from 1. Connection and Adapter come from the enclosing
 * class and are used by every loader, so each call replaces Adapter.SelectCommand. The three
 * RecsGetQty methods skip the adapter and read a single SUM through ExecuteScalar, treating a NULL
 * sum as zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using MySql.Data.MySqlClient;

namespace Comp
{
    public partial class ClassDB_MySQL : ClassDB
    {
        /// <summary>
        /// Загрузка записей по фильтру
        /// </summary>
        /// <param name="Filter">параметры фильтрации</param>
        /// <param name="Recs">список для записи результата</param>
        /// <returns>true если OK</returns>
        public override bool RecsLoad(ClassFilterRec Filter, BindingList<ClassRec> Recs)
        {
            // The list is emptied before the connection check, so a caller that gets false back
            // also sees an empty list rather than stale rows.
            Recs.Clear();

            //Проверка состояния соединения
            if (Connection.State != ConnectionState.Open)
                return false;

            //Формирование запроса 
            string sql = "SELECT Rec.*, " +
                //Comp
                "Component.Name AS c_name, Component.Code AS c_code, " +
                //МФ и Корпус
                "Manufact.Name AS m_name, Body.Name AS b_name, " +
                //Единица измерения
                "Unit.ID AS uid, Unit.Symbol AS u_sym, " +
                //Валюта
                "Curr.ID AS cid, Curr.Symbol AS c_sym, " +
                //Store
                "Store.Name AS s_name, " +

                "Users.Name AS u_name, " +
                //Док

                "Doc.Kind, Doc.DocN, " +
                "Doc.Data AS d_data, " +
                //примечание
                "Doc.Note " +
                "FROM Rec " +
                "LEFT JOIN Component ON (Rec.Comp = Component.ID) " +
                "LEFT JOIN Manufact ON (Component.Manufact = Manufact.ID) " +
                "LEFT JOIN Body ON (Component.Body = Body.ID) " +
                "LEFT JOIN Unit ON (Rec.UnitID = Unit.ID) " +
                "LEFT JOIN Curr ON (Rec.CurrID = Curr.ID) " +
                "LEFT JOIN Store ON (Rec.Store = Store.ID) " +
                "LEFT JOIN Users ON (Rec.UserID = Users.ID) " +
                "LEFT JOIN Doc ON (Rec.Doc = Doc.ID) " +
                "WHERE Rec.ID > 0";


            // Each optional clause below has a twin parameter block further down, guarded by the
            // same condition. If a placeholder is left without its parameter, the command fails
            // when it runs. Zero, or a false flag, means the filter is off.
            if (Filter.IsPeriod)
                //фильтр по периоду
                sql += " AND Rec.DT >= @Begin AND Rec.DT < @End";

            // Zero is treated as "any": a component ID of 0 adds no clause, so records for all
            // components are returned.
            if (Filter.CompID != 0)
                //фильтр по компоненту
                sql += " AND Rec.Comp = @Comp";

            if (Filter.ItemID != 0)
                //фильтр по номенклатуре
                sql += " AND Rec.ItemID = @ItemID";

            if (Filter.UserID != 0)
                //фильтр по сотруднику
                sql += " AND Rec.UserID = @UserID";

            if (Filter.Event != 0)
                //фильтр по событию
                sql += " AND Rec.Event = @Event";

            if (Filter.StoreID != 0)
                //фильтр складу
                sql += " AND Rec.Store = @StoreID";

            // Only DocWith and DocWithout add a clause. Any other DocFlag value leaves records
            // both with and without a document in the result.
            if (Filter.DocFlag == ClassFilterRec.EnumDoc.DocWith)
                //с документом
                sql += " AND Rec.Doc IS NOT NULL";

            if (Filter.DocFlag == ClassFilterRec.EnumDoc.DocWithout)
                //без документа
                sql += " AND Rec.Doc IS NULL";

            // Rows come back in Rec.ID order. DT only decides the order among rows that share the
            // same ID.
            sql += " ORDER BY Rec.ID, Rec.DT";


            //Объявление комманды
            MySqlCommand comm = new MySqlCommand(sql, Connection);

            //Добавления транкзации
            comm.Transaction = Transaction;

            //Добавление параметров фильтрации

            if (Filter.IsPeriod)
            {
                //фильтр по периоду
                comm.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                // The period end is inclusive of the whole DTEnd day: one day is added and the
                // query uses a strict "<", so DTEnd 10.03 matches records before 11.03 00:00. As
                // in the other loaders, the time parts of DTBegin and DTEnd are dropped with .Date.
                comm.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
            }

            // Added under the same condition as the matching SQL clause, so the placeholder and
            // the parameter are present together or absent together.
            if (Filter.CompID != 0)
                //фильтр по компоненту
                comm.Parameters.AddWithValue("@Comp", Filter.CompID);

            if (Filter.ItemID != 0)
                //фильтр по номенклатуре
                comm.Parameters.AddWithValue("@ItemID", Filter.ItemID);

            if (Filter.UserID != 0)
                //фильтр по сотруднику
                comm.Parameters.AddWithValue("@UserID", Filter.UserID);

            // The enum is cast to int, so its numeric value is compared with Rec.Event.
            if (Filter.Event != 0)
                //фильтр по событию
                comm.Parameters.AddWithValue("@Event", (int)Filter.Event);

            if (Filter.StoreID != 0)
                //фильтр по складу
                comm.Parameters.AddWithValue("@StoreID", Filter.StoreID);

            //Все приготовления окончены - выполнение запроса и получение данных
            Adapter.SelectCommand = comm;
            // A new DataSet is used for every call, so the result always lands in Tables[0] with
            // no rows left over from earlier loads.
            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            //Обработка результатов
            int i = 0;
            // Rows are mapped in query order. For the document date, the record's own DT is
            // preferred, and the joined Doc.Data (aliased d_data) is only used when DT is NULL.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                i++;
                //Создание новой записи
                ClassRec R = new ClassRec();

                // SN is the 1-based position in the result: the first row gets 1, the second gets
                // 2, and so on.
                R.SN = i;
                // ID is read with no null check, because every row passed the Rec.ID > 0
                // condition.
                R.ID = (int)row["ID"];

                //Компонент
                if (!row.IsNull("Comp"))
                    R.Comp.ID = (int)row["Comp"];

                // Columns from LEFT JOINs are NULL when the linked row is absent. Each guard then
                // leaves the field at the default set by the ClassRec constructor.
                if (!row.IsNull("c_name"))
                    R.Comp.Name = (string)row["c_name"];

                if (!row.IsNull("c_code"))
                    R.Comp.Code = (string)row["c_code"];

                if (!row.IsNull("m_name"))
                    R.Comp.ManufactName = (string)row["m_name"];

                if (!row.IsNull("b_name"))
                    R.Comp.Body.Name = (string)row["b_name"];

                //Единица учета
                if (!row.IsNull("uid"))
                    R.Unit.ID = (int)row["uid"];

                if (!row.IsNull("u_sym"))
                    R.Unit.Symbol = (string)row["u_sym"];

                // Num and Price are read through Convert rather than a cast, so any numeric column
                // type the provider returns is accepted.
                R.Num = Convert.ToDecimal(row["Num"]);
                R.Price = Convert.ToSingle(row["Price"]);

                //Валюта
                if (!row.IsNull("cid"))
                    R.Curr.ID = (int)row["cid"];

                if (!row.IsNull("c_sym"))
                    R.Curr.Symbol = (string)row["c_sym"];

                //Склад
                if (!row.IsNull("Store"))
                    R.Store.ID = (int)row["Store"];

                if (!row.IsNull("s_name"))
                    R.Store.Name = (string)row["s_name"];

                //Документ
                if (!row.IsNull("DT"))
                    R.Doc.Data = (DateTime)row["DT"];
                else
                    if (!row.IsNull("d_data"))
                    R.Doc.Data = (DateTime)row["d_data"];

                // The stored integer is cast straight to enumEvent, so a number with no named
                // member still becomes an enum value.
                if (!row.IsNull("Event"))
                    R.EventCode = (ClassRec.enumEvent)row["Event"];

                // The user name comes from the Users join. Only the name is copied, not the user's
                // ID.
                if (!row.IsNull("u_name"))
                    R.UserName = (string)row["u_name"];


                // Doc stays at its default ID when the record has no document, which is the case
                // that DocFlag.DocWithout selects.
                if (!row.IsNull("Doc"))
                    R.Doc.ID = (int)row["Doc"];

                // Doc.Kind is an integer in the table and is cast to ClassDoc.enumKind without
                // range checking.
                if (!row.IsNull("Kind"))
                    R.Doc.Kind = (ClassDoc.enumKind)row["Kind"];

                if (!row.IsNull("DocN"))
                    R.Doc.DocN = (string)row["DocN"];

                if (!row.IsNull("Note"))
                    R.Doc.Note = (string)row["Note"];

                //Ставка НДС
                if (!row.IsNull("TaxRate"))
                    R.TaxRate = (int)row["TaxRate"];

                // Only the product ID is known here. A new ClassProduct is created with just that
                // ID set, and its other fields keep their defaults.
                if (!row.IsNull("ItemID"))
                    R.Item = new ClassProduct() { ID = (int)row["ItemID"] };

                //Добавление записи в список
                Recs.Add(R);
            }

            //Удача
            return true;
        }

        /// <summary>
        /// Загрузка записей по Документу
        /// </summary>
        /// <param name="DocID">ID документа</param>
        /// <param name="Recs">список для записи результата</param>
        /// <returns>true если OK</returns>
        public override bool RecsLoad(int DocID, BindingList<ClassRec> Recs)
        {
            // Emptied before the connection check, as in the filtered loader, so a false result
            // still leaves an empty list.
            Recs.Clear();

            //Проверка состояния соединения
            if (Connection.State != ConnectionState.Open)
                return false;

            //Формирование запроса 
            string sql =
                //Компонент
                "SELECT Rec.*, Component.ID AS cid, " +
                "Component.Name AS c_name, " +
                "Component.Code AS c_code, " +
                "Component.PartNumber AS c_pn, " +
                //МФ
                "Manufact.Name AS m_name, " +
                //Единица измерения
                "Unit.ID AS uid, Unit.Symbol AS u_sym, Unit.Code AS u_code, " +
                //Store
                "Store.Name AS s_name " +

                "FROM Rec " +
                "LEFT JOIN Component ON (Rec.Comp = Component.ID) " +
                "LEFT JOIN Manufact ON (Component.Manufact = Manufact.ID) " +
                "LEFT JOIN Unit ON (Rec.UnitID = Unit.ID) " +
                "LEFT JOIN Store ON (Rec.Store = Store.ID) " +
                "WHERE Doc = @Doc ORDER BY Rec.ID";


            //Объявление комманды
            MySqlCommand comm = new MySqlCommand(sql, Connection);

            //Параметры запроса
            comm.Parameters.AddWithValue("@Doc", DocID);

            //Все приготовления окончены - выполнение запроса и получение данных
            Adapter.SelectCommand = comm;
            // Like the filtered loader, this one fills a fresh DataSet through Adapter. However,
            // it does not assign Transaction to the command.
            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            //Обработка результатов
            int i = 0;
            // Rows arrive in Rec.ID order for the single document, and SN numbers them from 1.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                i++;
                //Создание новой записи
                ClassRec R = new ClassRec();
                R.SN = i;
                // ID is read with no null check. Rows come from Rec itself, so the column is
                // always present.
                R.ID = (int)row["ID"];

                // Компонент
                if (!row.IsNull("cid"))
                    R.Comp.ID = (int)row["cid"];

                // Joined columns may be NULL when the component or manufacturer row is missing. In
                // that case the field keeps its default.
                if (!row.IsNull("c_name"))
                    R.Comp.Name = (string)row["c_name"];

                if (!row.IsNull("c_code"))
                    R.Comp.Code = (string)row["c_code"];

                // Of the loaders in this file, only this per-document one reads the component
                // PartNumber and the unit Code.
                if (!row.IsNull("c_pn"))
                    R.Comp.PartNumber = (string)row["c_pn"];

                if (!row.IsNull("m_name"))
                    R.Comp.ManufactName = (string)row["m_name"];

                // Единица измерения
                if (!row.IsNull("uid"))
                    R.Unit.ID = (int)row["uid"];

                if (!row.IsNull("u_sym"))
                    R.Unit.Symbol = (string)row["u_sym"];

                if (!row.IsNull("u_code"))
                    R.Unit.Code = (string)row["u_code"];

                // Num goes through Convert.ToDecimal, so any numeric column type is accepted.
                R.Num = Convert.ToDecimal(row["Num"]);
                // This is an unboxing cast rather than Convert.ToSingle, so it only succeeds when
                // the provider returns Price as a float. A double or decimal column would throw
                // InvalidCastException.
                R.Price = (float)row["Price"];

                // Склад
                if (!row.IsNull("Store"))
                    R.Comp.Store.ID = (int)row["Store"];

                // The store is written into Comp.Store here (ID and name) and again into R.Store
                // below (ID only), so both objects carry the same store ID.
                if (!row.IsNull("s_name"))
                    R.Comp.Store.Name = (string)row["s_name"];

                //ставка НДС
                if (!row.IsNull("TaxRate"))
                    R.TaxRate = (int)row["TaxRate"];

                //Event
                if (!row.IsNull("Event"))
                    R.EventCode = (ClassRec.enumEvent)row["Event"];

                //Store
                if (!row.IsNull("Store"))
                    R.Store.ID = (int)row["Store"];

                // Only the product ID is set on a new ClassProduct. The rest of the product is not
                // loaded.
                if (!row.IsNull("ItemID"))
                    R.Item = new ClassProduct() { ID = (int)row["ItemID"] };

                // StatusID is read only in this per-document loader and is copied into Status as a
                // plain int.
                if (!row.IsNull("StatusID"))
                    R.Status = (int)row["StatusID"];

                //Добавление записи в список
                Recs.Add(R);
            }

            //Удача
            return true;
        }

        /// <summary>
        /// Загрузка записей
        /// </summary>
        /// <param name="dtBegin">дата начала периода</param>
        /// <param name="dtEnd">дата окончания периода</param>
        /// <param name="Recs">контейнер сущностей типа ClassRecPrim</param>
        /// <returns></returns>
        public override bool RecsLoadByProviders(DateTime dtBegin, DateTime dtEnd, List<ClassRecPrim> Recs)
        {
            //Очистка списка
            Recs.Clear();

            //Проверка состояния соединения
            if (Connection.State != ConnectionState.Open)
                return false;

            // Groups receipt records (Doc.Kind = 1) by provider name. X counts rows with a
            // non-NULL Comp, Y sums quantities, and Z sums quantity times price. Because the WHERE
            // clause tests Doc columns, records without a document drop out. Documents with no
            // provider form one group whose Name is NULL.
            string sql = "SELECT COUNT(Rec.Comp) AS X, SUM(Rec.Num) AS Y, SUM(Rec.Num * Rec.Price) AS Z, Providers.Name " +
                "FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Providers ON (Doc.Provider = Providers.ID) " +
                "WHERE Doc.Kind = 1 AND Doc.Data >= @Begin AND Doc.Data <= @End " +
                "GROUP BY Providers.Name ORDER BY Providers.Name";

            //Объявление комманды
            MySqlCommand comm = new MySqlCommand(sql, Connection);
            //Параметры фильтрации
            comm.Parameters.AddWithValue("@Begin", dtBegin.Date);
            // The end date is taken at midnight and compared with <=, with no extra day added. For
            // example, dtEnd 10.03 15:00 becomes 10.03 00:00, so only Doc.Data values up to that
            // instant match.
            comm.Parameters.AddWithValue("@End", dtEnd.Date);

            //Все приготовления окончены - выполнение запроса и получение данных
            Adapter.SelectCommand = comm;
            // The aggregate result has one row per provider group. These rows land in Tables[0] of
            // a fresh DataSet.
            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            //Обработка результатов
            int i = 0;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // SN is the 1-based position of the provider group in name order.
                i++;
                //Создание новой записи
                ClassRecPrim R = new ClassRecPrim();
                R.SN = i;

                // A NULL provider name leaves VendorName at its default. Below, Convert.ToInt32
                // rounds the summed quantity Y to the nearest integer, with halves going to even
                // (for example, 2.5 becomes 2 and 3.5 becomes 4). Z becomes a float.
                if (!row.IsNull("Name"))
                    R.VendorName = (string)row["Name"];

                //Количество позиций в приходных накладных
                R.Count = Convert.ToInt32(row["X"]);
                //Кол-во поступления товаров
                R.CountIn = Convert.ToInt32(row["Y"]);
                //Сумма по поступлениям
                R.SummaIn = Convert.ToSingle(row["Z"]);

                //Добавление записи в список
                Recs.Add(R);
            }

            //Удача
            return true;
        }


        /// <summary>
        /// Загрузка записей
        /// </summary>
        /// <param name="ProviderID">ID поставщика</param>
        /// <param name="dtBegin">дата начала периода</param>
        /// <param name="dtEnd">дата окончания периода</param>
        /// <param name="Recs">контейнер сущностей типа ClassRec</param>
        /// <returns></returns>
        public override bool RecsLoadByProvider(int ProviderID, DateTime dtBegin, DateTime dtEnd, List<ClassRec> Recs)
        {
            //Очистка списка
            Recs.Clear();

            //Проверка состояния соединения
            if (Connection.State != ConnectionState.Open)
                return false;

            // Lists the receipt records (Doc.Kind = 1) of one provider within the period, sorted
            // by component name and then Rec.ID. The Component join supplies only the name.
            string sql = "SELECT Rec.*, Component.Name FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) " +
                "LEFT JOIN Component ON (Rec.Comp = Component.ID) " +
                "WHERE Doc.Kind = 1 AND Doc.Provider = @ProviderID AND Doc.Data >= @Begin AND Doc.Data <= @End " +
                "ORDER BY Component.Name, Rec.ID";

            //Объявление комманды
            MySqlCommand comm = new MySqlCommand(sql, Connection);
            //Параметры фильтрации
            comm.Parameters.AddWithValue("@ProviderID", ProviderID);
            // Both dates are cut to midnight, and the end is compared with <=, so dtEnd 10.03
            // matches Doc.Data up to 10.03 00:00.
            comm.Parameters.AddWithValue("@Begin", dtBegin.Date);
            comm.Parameters.AddWithValue("@End", dtEnd.Date);

            //Все приготовления окончены - выполнение запроса и получение данных
            Adapter.SelectCommand = comm;
            // Results go into Tables[0] of a new DataSet through the Adapter.
            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            //Обработка результатов
            int i = 0;
            // Each row becomes a ClassRec with only SN, the component name, Num and Price set.
            // Rec.ID and the other fields keep their defaults.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                i++;
                //Создание новой записи
                ClassRec R = new ClassRec();
                // SN counts from 1 in component-name order.
                R.SN = i;

                // A record whose component row is missing has a NULL Name and keeps the default
                // component name.
                if (!row.IsNull("Name"))
                    R.Comp.Name = (string)row["Name"];

                // Num and Price use Convert, so decimal, double or float columns are all accepted.
                R.Num = Convert.ToDecimal(row["Num"]);
                R.Price = Convert.ToSingle(row["Price"]);

                //Добавление записи в список
                Recs.Add(R);
            }

            //Удача
            return true;
        }


        /// <summary>
        /// Загрузка записей по Компонентам со всех расходных и приходных накладных
        /// </summary>
        /// <param name="dtBegin">дата начала периода</param>
        /// <param name="dtEnd">дата окончания периода</param>
        /// <param name="StoreID">ID склада, 0 - для всех</param>
        /// <param name="Recs">контейнер сущностей типа ClassRec</param>
        /// <returns>true если действие прошло успешно</returns>
        public override bool RecsLoadByComponents(DateTime dtBegin, DateTime dtEnd, int StoreID, List<ClassRec> Recs)
        {
            //Очистка списка
            Recs.Clear();

            //Проверка состояния соединения
            if (Connection.State != ConnectionState.Open)
                return false;

            //Формирование SQL-запроса
            string sql = "SELECT Rec.*, Doc.Kind, Component.ID AS c_id, Component.Name AS c_name, Component.Code, " +
                "Body.ID AS b_id, Body.Name AS b_name " +
                "FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Component ON (Rec.Comp = Component.ID) " +
                "LEFT JOIN Body ON (Component.Body = Body.ID) " +
                "WHERE ((Doc.Data >= @Begin AND Doc.Data < @End) OR (Rec.Doc IS NULL AND Rec.DT >= @Begin AND Rec.DT < @End))";

            //Склад
            if (StoreID != 0)
                {
                // The store filter starts as the single ID in text form, for example "5".
                string s_StoreID = StoreID.ToString();

                // s_StoreID is passed by ref, so StoreSubset may replace the text. Whatever it
                // holds afterwards is placed inside the IN list.
                this.StoreSubset(StoreID, ref s_StoreID);

                // The store list is joined into the SQL text instead of being sent as a parameter.
                // The text must therefore form a valid IN list, such as "5" or "5,7".
                sql += " AND Rec.Store IN (" + s_StoreID + ")";  
                }

            //Сортировка
            sql += " ORDER BY Component.Name, Component.ID";

            //Объявление комманды
            MySqlCommand comm = new MySqlCommand(sql, Connection);

            //Параметры фильтрации
            comm.Parameters.AddWithValue("@Begin", dtBegin.Date);
            // One day is added before cutting to midnight, and the query uses a strict <, so the
            // whole dtEnd day is included. For example, dtEnd 10.03 becomes 11.03 00:00. Records
            // with a document match on Doc.Data; records without one match on their own Rec.DT.
            comm.Parameters.AddWithValue("@End", dtEnd.AddDays(1.0).Date);

            //Все приготовления окончены - выполнение запроса и получение данных
            Adapter.SelectCommand = comm;
            // Rows are sorted by component name and then component ID, so records of one component
            // sit next to each other.
            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            //Обработка результатов
            int i = 0;
            // Each row becomes a ClassRec carrying component, body, document kind, quantity,
            // price, tax rate, event and product ID. Rec.ID is not copied.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                i++;
                //Создание новой записи
                ClassRec R = new ClassRec();
                // SN is the 1-based position in component order.
                R.SN = i;

                // c_id comes from the Component join and is NULL when the component row is
                // missing. In that case Comp.ID keeps its default.
                if (!row.IsNull("c_id"))
                    R.Comp.ID = (int)row["c_id"];

                if (!row.IsNull("c_name"))
                    R.Comp.Name = (string)row["c_name"];

                if (!row.IsNull("Code"))
                    R.Comp.Code = (string)row["Code"];

                // Body fields are NULL when the component has no linked body row.
                if (!row.IsNull("b_id"))
                    R.Comp.Body.ID = (int)row["b_id"];

                if (!row.IsNull("b_name"))
                    R.Comp.Body.Name = (string)row["b_name"];

                // Kind is NULL for records without a document. The Doc kind then keeps its
                // default.
                if (!row.IsNull("Kind"))
                    R.Doc.Kind = (ClassDoc.enumKind)row["Kind"];

                // Num and Price are read through Convert with no null check.
                R.Num = Convert.ToDecimal(row["Num"]);
                R.Price = Convert.ToSingle(row["Price"]);

                //ставка НДС
                if (!row.IsNull("TaxRate"))
                    R.TaxRate = (int)row["TaxRate"];

                //Event
                if (!row.IsNull("Event"))
                    R.EventCode = (ClassRec.enumEvent)row["Event"];

                // Only the product ID is set on a new ClassProduct.
                if (!row.IsNull("ItemID"))
                    R.Item = new ClassProduct() { ID = (int)row["ItemID"] };

                //Добавление записи в список
                Recs.Add(R);
            }

            //Удача
            return true;
        }


        /// <summary>
        /// Loads records for a ClassFilterRec with the component name, the document date and
        /// provider name, the unit and the currency, sorted by component, date and provider.
        /// Filter.Event matches either the document kind or the record's own event, and the period
        /// matches Doc.Data or, for records without a document, Rec.DT. This loader reads the
        /// event, component, provider and period fields of the filter.
        /// </summary>
        public override bool RecsLoadByComponent(ClassFilterRec Filter, List<ClassRec> Recs)
        {
            // Очистка списка
            Recs.Clear();

            // Проверка состояния соединения
            if (Connection.State != ConnectionState.Open)
                return false;

            // Формирование запроса
            string sql = "SELECT Rec.*, Component.Name AS c_name, Doc.Data, Providers.Name as p_name, " +
                "Unit.ID AS uid, Unit.Symbol AS u_sym, " +
                "Curr.ID AS cid, Curr.Symbol AS c_sym FROM Rec " +
                "LEFT JOIN Component ON (Rec.Comp = Component.ID) " +
                "LEFT JOIN Doc ON (Rec.Doc = Doc.ID) " +
                "LEFT JOIN Curr ON (Rec.CurrID = Curr.ID) " +
                "LEFT JOIN Unit ON (Rec.UnitID = Unit.ID) " +
                "LEFT JOIN Providers ON (Doc.Provider = Providers.ID) " +
                "WHERE Rec.ID > 0";

            // Событие
            if (Filter.Event != 0)
                sql += " AND (Doc.Kind = @Event OR Rec.Event = @Event)";

            // КОМПОНЕНТ
            if (Filter.CompID != 0)
                sql += " AND (Rec.Comp = @ComponentID)";

            // ID поставщика
            if (Filter.Provider.ID != 0)
                sql += " AND (Providers.ID = @ProviderID)";

            // Период
            if (Filter.IsPeriod)
                sql += " AND ((Doc.Data >= @Begin AND Doc.Data < @End) OR (Rec.Doc IS NULL AND Rec.DT >= @Begin AND Rec.DT < @End))";

            // Records without a document have a NULL Doc.Data and Providers.Name. Within a
            // component, MySQL sorts these NULLs first in ascending order.
            sql += " ORDER BY Component.Name, Doc.Data, Providers.Name";

            // Объявление комманды
            MySqlCommand comm = new MySqlCommand(sql, Connection);
            // Параметры фильтрации
            if (Filter.Event != 0)
                comm.Parameters.AddWithValue("@Event", Filter.Event);

            // Zero component or provider IDs add no clause and no parameter, matching the SQL
            // built above.
            if (Filter.CompID != 0)
                comm.Parameters.AddWithValue("@ComponentID", Filter.CompID);

            if (Filter.Provider.ID != 0)
                comm.Parameters.AddWithValue("@ProviderID", Filter.Provider.ID);

            // The end date is shifted by one day and then cut to midnight, so DTEnd 10.03 becomes
            // 11.03 00:00 and the strict < covers the whole day.
            if (Filter.IsPeriod)
            {
                comm.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                comm.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
            }

            // Все приготовления окончены - выполнение запроса и получение данных
            Adapter.SelectCommand = comm;

            // The result goes into Tables[0] of a new DataSet through the Adapter.
            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            // Обработка результатов
            int i = 0;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // SN is the 1-based row position in the sorted result.
                i++;
                //Создание новой записи
                ClassRec R = new ClassRec();

                R.SN = i;

                if (!row.IsNull("Comp"))
                    R.Comp.ID = (int)row["Comp"];

                if (!row.IsNull("c_name"))
                    R.Comp.Name = (string)row["c_name"];

                // The record's own DT is written first and then overwritten by Doc.Data when that
                // is non-NULL. So a record with DT 05.03 on a document dated 07.03 shows 07.03,
                // which is the reverse of the preference in RecsLoad.
                if (!row.IsNull("DT"))
                    R.Doc.Data = (DateTime)row["DT"];

                if (!row.IsNull("Data"))
                    R.Doc.Data = (DateTime)row["Data"];

                // The provider name is NULL for records without a document or provider. The name
                // then keeps its default.
                if (!row.IsNull("p_name"))
                    R.Doc.Provider.Name = (string)row["p_name"];

                if (!row.IsNull("uid"))
                    R.Unit.ID = (int)row["uid"];

                if (!row.IsNull("u_sym"))
                    R.Unit.Symbol = (string)row["u_sym"];

                // Num and Price are read through Convert with no null check.
                R.Num = Convert.ToDecimal(row["Num"]);
                R.Price = Convert.ToSingle(row["Price"]);

                // Currency fields come from the Curr join and stay at their defaults when the
                // record has no currency row.
                if (!row.IsNull("cid"))
                    R.Curr.ID = (int)row["cid"];

                if (!row.IsNull("c_sym"))
                    R.Curr.Symbol = (string)row["c_sym"];

                //ставка НДС
                if (!row.IsNull("TaxRate"))
                    R.TaxRate = (int)row["TaxRate"];

                //Добавление записи в список
                Recs.Add(R);
            }

            //Удача
            return true;
        }



        /// <summary>
        /// Builds the movement history of one component. Each record is classified as Receipt,
        /// Issue, Restock or Correct, and its quantity is placed in Num or Qty by that class. A
        /// record qualifies through a document kind of 1 to 3 or an event code of 1 to 4.
        /// </summary>
        public override bool RecsLoadByMovement(ClassFilterRec Filter, List<ClassRec> Recs)
        {
            //Очистка списка
            Recs.Clear();

            //Проверка состояния соединения
            if (Connection.State != ConnectionState.Open)
                return false;

            //Формирование запроса
            string sql = "SELECT Rec.*, Doc.Data, Doc.Kind FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) " +
                "WHERE Rec.Comp = @ComponentID AND (Doc.Kind = 1 OR Doc.Kind = 2 OR Doc.Kind = 3 OR " +
                "Rec.Event = 1 OR Rec.Event = 2 OR Rec.Event = 3 OR Rec.Event = 4)";
            //Период
            if (Filter.IsPeriod)
                sql += " AND ((Doc.Data >= @Begin AND Doc.Data < @End) OR (Rec.Doc IS NULL AND Rec.DT >= @Begin AND Rec.DT < @End))";
            // Sorted by document date only. Records without a document have a NULL Doc.Data, which
            // MySQL places first in ascending order.
            sql += " ORDER BY Doc.Data";

            //Объявление комманды
            MySqlCommand comm = new MySqlCommand(sql, Connection);
            // The component parameter is always added, because the SQL always contains Rec.Comp =
            // @ComponentID. A CompID of 0 therefore matches only records whose Comp is 0.
            comm.Parameters.AddWithValue("@ComponentID", Filter.CompID);

            // The end is pushed to midnight of the next day for the strict < comparison. For
            // example, DTEnd 10.03 becomes 11.03 00:00.
            if (Filter.IsPeriod)
            {
                //фильтр по периоду
                comm.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                comm.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
            }

            //Все приготовления окончены - выполнение запроса и получение данных
            Adapter.SelectCommand = comm;

            // The result goes into Tables[0] of a new DataSet through the Adapter.
            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            //Обработка результатов
            int i = 0;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // SN numbers the rows from 1 in document-date order.
                i++;
                //Создание новой записи
                ClassRec R = new ClassRec();

                R.SN = i;

                // Rec.DT is written first and then replaced by Doc.Data when present, so a
                // document date takes precedence over the record's own date.
                if(!row.IsNull("DT"))
                    R.Doc.Data = (DateTime)row["DT"];

                if (!row.IsNull("Data"))
                    R.Doc.Data = (DateTime)row["Data"];

                //Event
                if (!row.IsNull("Event"))
                {
                    // A record's own Event takes priority over its document Kind. Values 1 to 4
                    // map to the four events, and any other value leaves EventCode at its default.
                    int Doc = (int)row["Event"];

                    if (Doc == 1) R.EventCode = ClassRec.enumEvent.Receipt;
                    if (Doc == 2) R.EventCode = ClassRec.enumEvent.Issue;
                    if (Doc == 3) R.EventCode = ClassRec.enumEvent.Restock;
                    if (Doc == 4) R.EventCode = ClassRec.enumEvent.Correct;

                }
                else
                    if (!row.IsNull("Kind"))
                    {
                        // Only reached when Event is NULL. Kind values 1 to 3 map to events; Kind
                        // has no mapping to Correct.
                        int Doc = (int)row["Kind"];

                        if (Doc == 1) R.EventCode = ClassRec.enumEvent.Receipt;
                        if (Doc == 2) R.EventCode = ClassRec.enumEvent.Issue;
                        if (Doc == 3) R.EventCode = ClassRec.enumEvent.Restock;
                    }

                // This is an unboxing cast, so it needs Num to come back as decimal; another
                // numeric type would throw InvalidCastException.
                decimal Value = (decimal)row["Num"];

                // The quantity goes to Num for Receipt and Restock and to Qty for Issue. An
                // EventCode that matches no case leaves both at their defaults.
                switch (R.EventCode)
                {
                    case ClassRec.enumEvent.Receipt:
                        R.Num = Value;
                        break;
                    case ClassRec.enumEvent.Issue:
                        R.Qty = Value;
                        break;
                    case ClassRec.enumEvent.Restock:
                        R.Num = Value;
                        break;
                    case ClassRec.enumEvent.Correct:
                        // Correct splits by sign. For example, +5 sets Num to 5 and -3 sets Qty to
                        // 3. Zero sets neither field.
                        if (Value > 0)
                            R.Num = Value;

                        if (Value < 0)
                            R.Qty = Math.Abs(Value);
                        break;
                }



                //ставка НДС
                if (!row.IsNull("TaxRate"))
                    R.TaxRate = (int)row["TaxRate"];

                //Добавление записи в список
                Recs.Add(R);
            }

            //Удача
            return true;
        }


        /// <summary>
        /// Загрузка записей
        /// </summary>
        /// <param name="dtBegin">дата начала периода</param>
        /// <param name="dtEnd">дата окончания периода</param>
        /// <param name="Recs">контейнер сущностей типа ClassRecPrim</param>
        /// <returns></returns>
        public override bool RecsLoadByProducts(DateTime dtBegin, DateTime dtEnd, List<ClassRecPrim> Recs)
        {
            //Очистка списка
            Recs.Clear();

            //Проверка состояния соединения
            if (Connection.State != ConnectionState.Open)
                return false;

            // Sums issue records (Doc.Kind = 2) per product of their document. X is the total
            // quantity and Y is the total of quantity times price. Records without a document are
            // excluded by the Doc conditions, and documents without a product form one group with
            // NULL pid and Name.
            string sql = "SELECT SUM(Rec.Num) AS X, SUM(Rec.Num * Rec.Price) AS Y, Product.ID AS pid, Product.Name " +
                "FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Product ON (Doc.Product = Product.ID) " +
                "WHERE Doc.Kind = 2 AND Doc.Data >= @Begin AND Doc.Data <= @End " +
                "GROUP BY Product.ID, Product.Name ORDER BY Product.Name";

            //Объявление комманды
            MySqlCommand comm = new MySqlCommand(sql, Connection);
            //Параметры фильтрации
            comm.Parameters.AddWithValue("@Begin", dtBegin.Date);
            // The end is taken at midnight and compared with <=, with no day added. For example,
            // dtEnd 10.03 matches Doc.Data up to 10.03 00:00.
            comm.Parameters.AddWithValue("@End", dtEnd.Date);

            //Все приготовления окончены - выполнение запроса и получение данных
            Adapter.SelectCommand = comm;

            // One aggregate row per product is filled into Tables[0] of a new DataSet.
            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            //Обработка результатов
            int i = 0;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                i++;
                //Создание новой записи
                ClassRecPrim R = new ClassRecPrim();
                // SN is the 1-based position of the product group in name order.
                R.SN = i;

                // For the group without a product, pid and Name are NULL, and the product fields
                // keep their defaults.
                if (!row.IsNull("pid"))
                    R.Product.ID = (int)row["pid"];

                // Below, Convert.ToInt32 rounds the summed quantity X to the nearest integer, with
                // halves going to even, and Y becomes a float.
                if (!row.IsNull("Name"))
                    R.Product.Name = (string)row["Name"];

                //Кол-во товаров в расходных накладных
                R.CountOut = Convert.ToInt32(row["X"]);

                //Сумма по расходным
                R.SummaOut = Convert.ToSingle(row["Y"]);

                //Добавление записи в список
                Recs.Add(R);
            }

            //Удача
            return true;
        }



        /// <summary>
        /// Загружает перечень поставщиков по указанному компоненту. Для расчета средней цены.
        /// </summary>
        /// <param name="ComponentID">ID компонента</param>
        /// <param name="Recs">контейнер сущностей типа ClassRec</param>
        /// <returns></returns>
        public override bool RecsLoadForVendor(int ComponentID, List<ClassRec> Recs)
        {

            //Проверка состояния соединения
            if (Connection.State != ConnectionState.Open)
                return false;

            // Lists every receipt record (Doc.Kind = 1) of one component, newest Rec.ID first,
            // together with the provider name of its document.
            string sql = "SELECT Rec.*, Doc.Data, Doc.Provider, Providers.Name " +
                "FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Providers ON (Doc.Provider = Providers.ID) " +
                "WHERE Comp = @Comp AND Doc.Kind = 1 ORDER BY Rec.ID DESC";

            //Объявление комманды
            MySqlCommand comm = new MySqlCommand(sql, Connection);
            // The list is not cleared in this method, so the rows are appended to whatever the
            // caller passed in.
            comm.Parameters.AddWithValue("@Comp", ComponentID);

            //Все приготовления окончены - выполнение запроса и получение данных
            Adapter.SelectCommand = comm;

            // Results are filled into Tables[0] of a new DataSet through the Adapter.
            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            //Обработка результатов
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                //Создание новой записи
                ClassRec R = new ClassRec();

                // Only the provider name is copied, into Comp.ProviderName. There is one entry per
                // record, so a provider appears once for each of its receipt records.
                if (!row.IsNull("Name"))
                    R.Comp.ProviderName = (string)row["Name"];

                // The entry is added even when Name is NULL, in which case ProviderName keeps its
                // default.
                Recs.Add(R);
            }

            //Удача
            return true;
        }


        /// <summary>
        /// Returns the summed quantity of a batch's records for one document kind, optionally
        /// narrowed to a component and a product. It returns 0 both when the connection is closed
        /// and when nothing matches.
        /// </summary>
        public override int RecsGetQtyIssuedOnBatch(int BatchID, int CompID, int Kind, int ItemID = 0)
        {
            // Количество выданных или выработанных позиционных ед. основных компонентов по партии(сборке)
            int res = 0;

            //Проверка состояния соединения
            if (Connection.State != ConnectionState.Open)
                return 0;

            // Records reach the batch only through their document, so records without a document
            // never count.
            string sql = "SELECT SUM(Rec.Num) FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) " +
                "WHERE Doc.Batch = @BatchID AND Doc.Kind = @Kind";

            // A zero CompID or ItemID means "all", and neither a clause nor a parameter is added.
            if (CompID != 0)
                sql += " AND Rec.Comp = @CompID";

            if (ItemID != 0)
                sql += " AND Rec.ItemID = @ItemID";

            //Объявление комманды
            MySqlCommand comm = new MySqlCommand(sql, Connection);

            // The batch and kind parameters are always needed, because both placeholders are
            // always in the SQL.
            comm.Parameters.AddWithValue("@BatchID", BatchID);
            comm.Parameters.AddWithValue("@Kind", Kind);

            if (CompID != 0)
                comm.Parameters.AddWithValue("@CompID", CompID);

            if (ItemID != 0)
                comm.Parameters.AddWithValue("@ItemID", ItemID);

            // SUM over zero matching rows yields NULL, which ExecuteScalar returns as
            // DBNull.Value.
            object scalar = comm.ExecuteScalar();

            // The sum is converted with rounding to the nearest integer, with halves going to
            // even. For example, 2.5 gives 2 and 3.5 gives 4.
            if (scalar != DBNull.Value)
                res = Convert.ToInt32(scalar);

            return res;
        }


        /// <summary>
        /// Sums the quantity of every record whose document belongs to the given order, for all
        /// document kinds, optionally for one component. Unlike the other methods, it does not
        /// check the connection state first.
        /// </summary>
        public override decimal RecsGetQtyIssuedOnOrder(int OrderID, int CompID)
        {
            // The request and the result are both written to ClassLog.
            ClassLog.WriteEx("RecsGetQtyIssuedOnOrder Loading (Order = " + OrderID.ToString() + ", Item = "+CompID.ToString()+")");
            // Количество выданных или выработанных позиционных ед. основных компонентов по заказу
            decimal result = 0;

            // Kit is joined on Doc.ProdOrderID and filtered by Kit.ID, so a record counts only
            // when its document links to an existing Kit row with that ID.
            string sql = "SELECT SUM(Rec.Num) FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) " +
                            "LEFT JOIN Kit ON (Doc.ProdOrderID = Kit.ID) WHERE Kit.ID = @OrderID";

            // A CompID of 0 sums every component of the order.
            if (CompID != 0)
                sql += " AND Rec.Comp = @CompID";

            MySqlCommand comm = new MySqlCommand(sql, Connection);

            comm.Parameters.AddWithValue("@OrderID", OrderID);

            if (CompID != 0)
                comm.Parameters.AddWithValue("@CompID", CompID);

            // An empty match returns DBNull.Value, which leaves the result at 0.
            var scalar = comm.ExecuteScalar();

            // The result stays a decimal, so fractional quantities are kept, unlike the int result
            // of the batch sum.
            if (scalar != DBNull.Value)
                result = Convert.ToDecimal(scalar);

            ClassLog.WriteEx("RecsGetQtyIssuedOnOrder Loaded - " + result.ToString());

            return result;
        }

        /// <summary>
        /// Sums the quantity of one component over documents of the given kind, with optional
        /// limits on order state, planned date, client, order and product. With the defaults, it
        /// counts Kind 2 documents whose orders have State 1.
        /// </summary>
        public override decimal RecsGetQtyIssuedOnOrders(int CompID, DateTime? DTEnd, int ClientID, int ProdOrderID, int State = 1, int Kind = 2, int Product = 0)
        {
            // Количество выданных или выработанных позиционных ед. основных компонентов по заказам
            ClassLog.WriteEx("RecsGetQtyIssuedOnOrders Loading (Order = " + ProdOrderID.ToString() + ", Item = " + CompID.ToString() + ")");

            decimal result = 0;

            string sql = "SELECT SUM(Rec.Num) FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) " +
                "LEFT JOIN Kit ON (Doc.ProdOrderID = Kit.ID) WHERE Rec.Comp = @CompID AND Doc.Kind = @Kind";

            // The state filter applies only when no specific order is given. With ProdOrderID 0
            // and State 1 the clause is Kit.State = 1; with ProdOrderID 12 the state is ignored.
            if (State != 0 && ProdOrderID == 0)
                sql += " AND Kit.State = @State";

            // A null DTEnd means no date limit. Otherwise only orders planned on or before that
            // date count, compared with DTEnd at midnight.
            if (DTEnd != null)
                sql += " AND Kit.DataPlan <= @DTEnd";

            // Client, order and product filters are each off at zero.
            if (ClientID != 0)
                sql += " AND Kit.ClientID = @ClientID";

            // Filters on Doc.ProdOrderID directly, so the order match does not depend on the Kit
            // row existing.
            if (ProdOrderID != 0)
                sql += " AND Doc.ProdOrderID = @ProdOrderID";

            if (Product != 0)
                sql += " AND Doc.Product = @Product";

            MySqlCommand comm = new MySqlCommand(sql, Connection);

            // CompID and Kind are always added, because their placeholders are always in the SQL.
            comm.Parameters.AddWithValue("@CompID", CompID);
            comm.Parameters.AddWithValue("@Kind", Kind);

            // Uses the same condition as the SQL clause, so @State is present exactly when
            // Kit.State is tested.
            if (State != 0 && ProdOrderID == 0)
                comm.Parameters.AddWithValue("@State", State);

            // The nullable date is unwrapped and cut to midnight. For example, 10.03 18:00 is sent
            // as 10.03 00:00.
            if (DTEnd != null)
                comm.Parameters.AddWithValue("@DTEnd", ((DateTime)DTEnd).Date);

            if (ClientID != 0)
                comm.Parameters.AddWithValue("@ClientID", ClientID);

            if (ProdOrderID != 0)
                comm.Parameters.AddWithValue("@ProdOrderID", ProdOrderID);

            if (Product != 0)
                comm.Parameters.AddWithValue("@Product", Product);

            // SUM over no matching rows comes back as DBNull.Value.
            var scalar = comm.ExecuteScalar();

            // When the sum is NULL, the result keeps its starting value of 0. Otherwise the
            // decimal sum is returned unrounded.
            if (scalar != DBNull.Value)
                result = Convert.ToDecimal(scalar);

            ClassLog.WriteEx("RecsGetQtyIssuedOnOrders Loaded - " + result.ToString());

            return result;
        }
    }
}

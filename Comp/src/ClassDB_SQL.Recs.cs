/*
 * Reads stock movement records from SQL Server into lists of ClassRec or ClassRecPrim, and also
 * works out summed quantities. Each list loader clears the caller's list and returns false if the
 * shared Connection is not open. It then builds a query whose optional WHERE clauses are matched
 * one for one by parameters, fills a new DataSet through the shared Adapter, and maps each row
 * into an object numbered from 1. The quantity methods run a single SUM through ExecuteScalar and
 * return 0 when there is nothing to sum.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Comp
{
    public partial class ClassDB_SQL : ClassDB
    {
        /// <summary>
        /// Each optional filter is added twice, once to the SQL text and once as a parameter, under
        /// the same test. If one test is changed without the other, the command either names an
        /// undeclared variable or sends an unused one. The method returns true even when no rows
        /// match.
        /// </summary>
        public override bool RecsLoad(ClassFilterRec Filter, BindingList<ClassRec> Recs)
        {
            // Clearing comes before the connection check, so a closed connection leaves the
            // caller's list empty rather than holding stale rows.
            Recs.Clear();

            // Any state other than Open, such as Closed or Broken, ends the load with false and no
            // query is run.
            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            // The joined columns are renamed (c_name, m_name, s_name, u_name and so on) because
            // several joined tables have a Name, ID or Symbol column that would clash with each
            // other and with Rec.*. With LEFT JOINs, a record with a null or dangling reference is
            // still returned; its joined columns simply come back NULL. The WHERE starts with
            // Rec.ID > 0 so that every later filter can begin with " AND".
            string SQL = "SELECT Rec.*, Component.Name AS c_name, Component.Code AS c_code, Manufact.Name AS m_name, Body.Name AS b_name, Unit.ID AS uid, Unit.Symbol AS u_sym, Curr.ID AS cid, Curr.Symbol AS c_sym, Store.Name AS s_name, Users.Name AS u_name, Doc.Kind, Doc.DocN, Doc.Data AS d_data, Doc.Note " +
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
            // The period is half-open, from @Begin up to but not including @End.
            if (Filter.IsPeriod)
            {
                SQL += " AND Rec.DT >= @Begin AND Rec.DT < @End";
            }
            // Here and for ItemID, UserID and StoreID, the value 0 means "no filter". Because of
            // this, a record whose stored value really is 0 cannot be selected on its own.
            if (Filter.CompID != 0)
            {
                SQL += " AND Rec.Comp = @Comp";
            }

            if (Filter.ItemID != 0)
            {
                SQL += " AND Rec.ItemID = @ItemID";
            }

            if (Filter.UserID != 0)
            {
                SQL += " AND Rec.UserID = @UserID";
            }

            // enumEvent.All turns the event filter off. Any other value is sent as its integer
            // code.
            if (Filter.Event != ClassRec.enumEvent.All)
            {
                SQL += " AND Rec.Event = @Event";
            }

            if (Filter.StoreID != 0)
            {
                SQL += " AND Rec.Store = @StoreID";
            }

            // DocWith and DocWithout need no parameter. Any other DocFlag value adds no document
            // condition at all.
            if (Filter.DocFlag == ClassFilterRec.EnumDoc.DocWith)
            {
                SQL += " AND Rec.Doc IS NOT NULL";
            }

            if (Filter.DocFlag == ClassFilterRec.EnumDoc.DocWithout)
            {
                SQL += " AND Rec.Doc IS NULL";
            }

            // Sorting is by ID first, so DT only decides the order between rows that share an ID.
            SQL += " ORDER BY Rec.ID, Rec.DT";

            SqlCommand Command = new SqlCommand(SQL, Connection);
            // Only this loader attaches the shared Transaction, so it can run while that
            // transaction is open on Connection. The other loaders in this file do not set it.
            Command.Transaction = Transaction;
            if (Filter.IsPeriod)
            {
                Command.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                // The end date is moved forward by one day and compared with "<", so the whole
                // last day of the period is included. As in the other loaders, DTBegin and DTEnd
                // are truncated with .Date, so any time part they carry is ignored.
                Command.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
            }
            if (Filter.CompID != 0)
            {
                Command.Parameters.AddWithValue("@Comp", Filter.CompID);
            }

            if (Filter.ItemID != 0)
            {
                Command.Parameters.AddWithValue("@ItemID", Filter.ItemID);
            }

            if (Filter.UserID != 0)
            {
                Command.Parameters.AddWithValue("@UserID", Filter.UserID);
            }

            if (Filter.Event != ClassRec.enumEvent.All)
            {
                Command.Parameters.AddWithValue("@Event", (int)Filter.Event);
            }

            if (Filter.StoreID != 0)
            {
                Command.Parameters.AddWithValue("@StoreID", Filter.StoreID);
            }

            // Adapter is shared by all loaders. Each one replaces SelectCommand just before Fill,
            // so the command must be assigned right before the Fill that uses it.
            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);

            // SN is a running number starting at 1 in result order. It is separate from the
            // database ID, e.g. rows with IDs 40, 41 and 57 get SN 1, 2 and 3.
            int SN = 0;
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                SN++;

                ClassRec Rec = new ClassRec();

                Rec.SN = SN;

                // ID is read without a NULL check. The condition Rec.ID > 0 already drops rows
                // whose ID is NULL, because a comparison with NULL is never true.
                Rec.ID = (int)Row["ID"];

                // The component ID comes from Rec.Comp itself, so it is set even when the
                // Component row is missing and c_name is NULL.
                if (!Row.IsNull("Comp"))
                {
                    Rec.Comp.ID = (int)Row["Comp"];
                }
                if (!Row.IsNull("c_name"))
                {
                    Rec.Comp.Name = (string)Row["c_name"];
                }
                if (!Row.IsNull("c_code"))
                {
                    Rec.Comp.Code = (string)Row["c_code"];
                }
                if (!Row.IsNull("m_name"))
                {
                    Rec.Comp.ManufactName = (string)Row["m_name"];
                }
                if (!Row.IsNull("b_name"))
                {
                    Rec.Comp.Body.Name = (string)Row["b_name"];
                }

                if (!Row.IsNull("uid"))
                {
                    Rec.Unit.ID = (int)Row["uid"];
                }
                if (!Row.IsNull("u_sym"))
                {
                    Rec.Unit.Symbol = (string)Row["u_sym"];
                }

                // Num and Price are expected to be non-NULL, because Convert cannot turn DBNull
                // into a number and throws. Price is stored as a float, so fractional prices may
                // be rounded slightly.
                Rec.Num = Convert.ToDecimal(Row["Num"]);
                Rec.Price = Convert.ToSingle(Row["Price"]);

                if (!Row.IsNull("cid"))
                {
                    Rec.Curr.ID = (int)Row["cid"];
                }
                if (!Row.IsNull("c_sym"))
                {
                    Rec.Curr.Symbol = (string)Row["c_sym"];
                }

                if (!Row.IsNull("Store"))
                {
                    Rec.Store.ID = (int)Row["Store"];
                }
                if (!Row.IsNull("s_name"))
                {
                    Rec.Store.Name = (string)Row["s_name"];
                }

                // The record's own DT wins over the document date. For example, DT 5 Mar and
                // Doc.Data 3 Mar give 5 Mar. d_data is only used when DT is NULL, and both values
                // go into Rec.Doc.Data.
                if (!Row.IsNull("DT"))
                {
                    Rec.Doc.Data = (DateTime)Row["DT"];
                }
                else
                {
                    if (!Row.IsNull("d_data"))
                    {
                        Rec.Doc.Data = (DateTime)Row["d_data"];
                    }
                }
                // The stored number becomes the enum value as it is, with no range check, so
                // unknown codes pass through unchanged.
                if (!Row.IsNull("Event"))
                {
                    Rec.EventCode = (ClassRec.enumEvent)Row["Event"];
                }

                if (!Row.IsNull("u_name"))
                {
                    Rec.UserName = (string)Row["u_name"];
                }

                // Документ

                if (!Row.IsNull("Doc"))
                {
                    // Rec.Doc.ID comes from Rec.Doc, while Kind, DocN and Note come from the
                    // joined Doc row. A dangling reference therefore gives an ID with empty
                    // details.
                    Rec.Doc.ID = (int)Row["Doc"];
                }

                if (!Row.IsNull("Kind"))
                {
                    Rec.Doc.Kind = (ClassDoc.enumKind)Row["Kind"];
                }

                if (!Row.IsNull("DocN"))
                {
                    Rec.Doc.DocN = (string)Row["DocN"];
                }

                if (!Row.IsNull("Note"))
                {
                    Rec.Doc.Note = (string)Row["Note"];
                }

                if (!Row.IsNull("TaxRate"))
                {
                    Rec.TaxRate = (int)Row["TaxRate"];
                }
                // Only the item ID is known here. Every other field of the new ClassProduct keeps
                // its default.
                if (!Row.IsNull("ItemID"))
                {
                    ClassProduct item = new ClassProduct();
                    item.ID = (int)Row["ItemID"];
                    Rec.Item = item;
                }

                // Each Add raises a ListChanged notification on the BindingList, so any bound
                // control refreshes once per row.
                Recs.Add(Rec);
            }

            return true;
        }

        /// <summary>
        /// Loads the lines of one document, ordered by record ID, without the shared Transaction.
        /// An unknown DocID gives an empty list and true.
        /// </summary>
        public override bool RecsLoad(int DocID, BindingList<ClassRec> Recs)
        {
            Recs.Clear();

            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            // This query also brings in the component's PartNumber and the unit Code. It has no
            // Body, Curr, Users or Doc joins, so those parts of each ClassRec stay at their
            // defaults.
            SqlCommand Command = new SqlCommand("SELECT Rec.*, Component.ID AS cid, Component.Name AS c_name, Component.Code AS c_code, Component.PartNumber AS c_pn, Manufact.Name AS m_name, Unit.ID AS uid, Unit.Symbol AS u_sym, Unit.Code AS u_code, Store.Name AS s_name " +
                "FROM Rec " +
                "LEFT JOIN Component ON (Rec.Comp = Component.ID) " +
                "LEFT JOIN Manufact ON (Component.Manufact = Manufact.ID) " +
                "LEFT JOIN Unit ON (Rec.UnitID = Unit.ID) " +
                "LEFT JOIN Store ON (Rec.Store = Store.ID) " +
                "WHERE [Doc] = @Doc " +
                "ORDER BY Rec.ID", Connection);
            Command.Parameters.AddWithValue("@Doc", DocID);
            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);

            int SN = 0;
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                SN++;

                ClassRec Rec = new ClassRec();

                Rec.SN = SN;

                // Unlike RecsLoad there is no Rec.ID > 0 condition, so this cast relies on every
                // matching row having a non-NULL ID.
                Rec.ID = (int)Row["ID"];

                // The NULL check and the value both use cid, the joined Component.ID. If Comp
                // points to a missing component, cid is NULL and the ID is left unset.
                if (!Row.IsNull("cid"))
                {
                    Rec.Comp.ID = (int)Row["cid"];
                }
                if (!Row.IsNull("c_name"))
                {
                    Rec.Comp.Name = (string)Row["c_name"];
                }
                if (!Row.IsNull("c_code"))
                {
                    Rec.Comp.Code = (string)Row["c_code"];
                }
                if (!Row.IsNull("c_pn"))
                {
                    Rec.Comp.PartNumber = (string)Row["c_pn"];
                }
                if (!Row.IsNull("m_name"))
                {
                    Rec.Comp.ManufactName = (string)Row["m_name"];
                }
                if (!Row.IsNull("uid"))
                {
                    Rec.Unit.ID = (int)Row["uid"];
                }
                if (!Row.IsNull("u_sym"))
                {
                    Rec.Unit.Symbol = (string)Row["u_sym"];
                }
                if (!Row.IsNull("u_code"))
                {
                    Rec.Unit.Code = (string)Row["u_code"];
                }

                Rec.Num = Convert.ToDecimal(Row["Num"]);
                Rec.Price = Convert.ToSingle(Row["Price"]);

                // Склад

                if (!Row.IsNull("Store"))
                {
                    // The store ID and name are written to the component's Store. The same ID is
                    // copied again into Rec.Store further down, so both objects carry the ID but
                    // only Comp.Store gets the name.
                    Rec.Comp.Store.ID = (int)Row["Store"];
                }
                if (!Row.IsNull("s_name"))
                {
                    Rec.Comp.Store.Name = (string)Row["s_name"];
                }

                // Ставка налога

                if (!Row.IsNull("TaxRate"))
                {
                    Rec.TaxRate = (int)Row["TaxRate"];
                }

                // Событие

                if (!Row.IsNull("Event"))
                {
                    Rec.EventCode = (ClassRec.enumEvent)Row["Event"];
                }
                if (!Row.IsNull("Store"))
                {
                    Rec.Store.ID = (int)Row["Store"];
                }
                if (!Row.IsNull("ItemID"))
                {
                    ClassProduct item = new ClassProduct();
                    item.ID = (int)Row["ItemID"];
                    Rec.Item = item;
                }
                // StatusID is mapped only by this loader.
                if (!Row.IsNull("StatusID"))
                {
                    Rec.Status = (int)Row["StatusID"];
                }

                Recs.Add(Rec);
            }

            return true;
        }

        /// <summary>
        /// Builds one summary per provider name for documents of Kind 1 within the period. It
        /// returns the number of lines (X), the total quantity (Y) and the total value (Z).
        /// </summary>
        public override bool RecsLoadByProviders(DateTime dtBegin, DateTime dtEnd, List<ClassRecPrim> Recs)
        {
            Recs.Clear();

            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            // The WHERE on Doc.Kind and Doc.Data throws out every record whose Doc row is NULL, so
            // the LEFT JOIN to Doc acts like an inner join. A document with no provider still
            // forms a group whose Name is NULL. Grouping by name merges providers that share a
            // name. COUNT(Rec.Comp) counts non-NULL component references, not distinct components.
            SqlCommand Command = new SqlCommand("SELECT COUNT(Rec.Comp) AS X, SUM(Rec.Num) AS Y, SUM(Rec.Num * Rec.Price) AS Z, Providers.Name FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Providers ON (Doc.Provider = Providers.ID) WHERE Doc.Kind = 1 AND Doc.Data >= @Begin AND Doc.Data <= @End GROUP BY Providers.Name ORDER BY Providers.Name", Connection);
            Command.Parameters.AddWithValue("@Begin", dtBegin.Date);
            // Unlike the loaders that use AddDays(1), the end here is inclusive and set to
            // midnight. With dtEnd on 31 Mar, a document dated 31 Mar 00:00 is included, but one
            // dated 31 Mar 09:00 is not.
            Command.Parameters.AddWithValue("@End", dtEnd.Date);
            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);

            int SN = 0;
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                SN++;

                ClassRecPrim Rec = new ClassRecPrim();

                Rec.SN = SN;
                if (!Row.IsNull("Name"))
                {
                    Rec.VendorName = (string)Row["Name"];
                }
                // COUNT yields an int, so a direct cast works. The SUMs follow the column types,
                // so they go through Convert. Convert.ToInt32 rounds a decimal to the nearest even
                // integer on ties: a total of 2.5 becomes 2, and 3.5 becomes 4.
                Rec.Count = (int)Row["X"];
                Rec.CountIn = Convert.ToInt32(Row["Y"]);
                Rec.SummaIn = Convert.ToSingle(Row["Z"]);

                Recs.Add(Rec);
            }

            return true;
        }

        /// <summary>
        /// Lists the lines of Kind 1 documents from one provider within the period, using the same
        /// inclusive end as RecsLoadByProviders. Only component name, Num and Price are filled; ID,
        /// SN aside, and everything else stay at their defaults.
        /// </summary>
        public override bool RecsLoadByProvider(int ProviderID, DateTime dtBegin, DateTime dtEnd, List<ClassRec> Recs)
        {
            Recs.Clear();

            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            // The results are sorted by component name, then by record ID, so all lines for one
            // component come together.
            SqlCommand Command = new SqlCommand("SELECT Rec.*, Component.Name FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Component ON (Rec.Comp = Component.ID) WHERE Doc.Kind = 1 AND Doc.Provider = @ProviderID AND Doc.Data >= @Begin AND Doc.Data <= @End ORDER BY Component.Name, Rec.ID", Connection);
            Command.Parameters.AddWithValue("@ProviderID", ProviderID);
            Command.Parameters.AddWithValue("@Begin", dtBegin.Date);
            Command.Parameters.AddWithValue("@End", dtEnd.Date);
            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);

            int SN = 0;
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                SN++;

                ClassRec Rec = new ClassRec();

                Rec.SN = SN;
                if (!Row.IsNull("Name"))
                {
                    Rec.Comp.Name = (string)Row["Name"];
                }
                Rec.Num = Convert.ToDecimal(Row["Num"]);
                Rec.Price = Convert.ToSingle(Row["Price"]);

                Recs.Add(Rec);
            }

            return true;
        }

        /// <summary>
        /// Loads every record in the period, optionally limited to a set of stores, ordered by
        /// component. A record is dated by its document's date when it has a document, and by its
        /// own DT when it has none.
        /// </summary>
        public override bool RecsLoadByComponents(DateTime dtBegin, DateTime dtEnd, int StoreID, List<ClassRec> Recs)
        {
            Recs.Clear();

            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            // A record whose Doc column is set but whose Doc row is missing passes neither branch
            // of the date test, because Doc.Data is NULL and Rec.Doc is not. Such a record is left
            // out.
            string SQL = "SELECT Rec.*," +
                " Doc.Kind," +
                " Component.ID AS c_id, Component.Name AS c_name, Component.Code," +
                " Body.ID AS b_id, Body.Name AS b_name" +
                " FROM Rec" +
                " LEFT JOIN Doc ON (Rec.Doc = Doc.ID)" +
                " LEFT JOIN Component ON (Rec.Comp = Component.ID)" +
                " LEFT JOIN Body ON (Component.Body = Body.ID)" +
                " WHERE ((Doc.Data >= @Begin AND Doc.Data < @End)" +
                " OR (Rec.Doc IS NULL AND Rec.DT >= @Begin AND Rec.DT < @End))";

            if (StoreID != 0)
            {
                // StoreRange starts as the store's own ID and is passed to StoreSubset by ref.
                // Whatever string StoreSubset leaves is placed into IN (...) as is, so it must
                // remain a comma-separated list of integers such as "5" or "5,7,9".
                string StoreRange = StoreID.ToString();

                StoreSubset(StoreID, ref StoreRange);

                SQL += " AND Rec.Store IN (" + StoreRange + ")";
            }

            // Sorting by name and then by ID keeps each component's rows next to each other, even
            // when two components share a name.
            SQL += " ORDER BY Component.Name, Component.ID";
            SqlCommand Command = new SqlCommand(SQL, Connection);
            Command.Parameters.AddWithValue("@Begin", dtBegin.Date);
            // Example: dtBegin 1 Mar 10:30 and dtEnd 31 Mar 15:00 give @Begin 1 Mar 00:00 and @End
            // 1 Apr 00:00. A record at 31 Mar 23:59 is therefore still included.
            Command.Parameters.AddWithValue("@End", dtEnd.AddDays(1).Date);
            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);

            int SN = 0;
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                SN++;

                ClassRec Rec = new ClassRec();

                Rec.SN = SN;
                if (!Row.IsNull("c_id"))
                {
                    Rec.Comp.ID = (int)Row["c_id"];
                }
                if (!Row.IsNull("c_name"))
                {
                    Rec.Comp.Name = (string)Row["c_name"];
                }
                if (!Row.IsNull("Code"))
                {
                    Rec.Comp.Code = (string)Row["Code"];
                }
                if (!Row.IsNull("b_id"))
                {
                    Rec.Comp.Body.ID = (int)Row["b_id"];
                }
                if (!Row.IsNull("b_name"))
                {
                    Rec.Comp.Body.Name = (string)Row["b_name"];
                }

                // Kind is NULL for records with no document, and then Rec.Doc.Kind keeps its
                // default.
                if (!Row.IsNull("Kind"))
                {
                    Rec.Doc.Kind = (ClassDoc.enumKind)Row["Kind"];
                }

                Rec.Num = Convert.ToDecimal(Row["Num"]);
                Rec.Price = Convert.ToSingle(Row["Price"]);

                // Ставка налога

                if (!Row.IsNull("TaxRate"))
                {
                    Rec.TaxRate = (int)Row["TaxRate"];
                }

                // Событие

                if (!Row.IsNull("Event"))
                {
                    Rec.EventCode = (ClassRec.enumEvent)Row["Event"];
                }
                if (!Row.IsNull("ItemID"))
                {
                    Rec.Item = new ClassProduct() { ID = (int)Row["ItemID"] };
                }

                Recs.Add(Rec);
            }

            return true;
        }

        /// <summary>
        /// Filters on event, component, provider and period. It sorts by component name, then
        /// document date, then provider name.
        /// </summary>
        public override bool RecsLoadByComponent(ClassFilterRec Filter, List<ClassRec> Recs)
        {
            Recs.Clear();

            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            string SQL = "SELECT Rec.*, Component.Name AS c_name, Doc.Data, Providers.Name as p_name, Unit.ID AS uid, Unit.Symbol AS u_sym, Curr.ID AS cid, Curr.Symbol AS c_sym " +
                "FROM Rec LEFT JOIN Component ON (Rec.Comp = Component.ID) " +
                "LEFT JOIN Doc ON (Rec.Doc = Doc.ID) " +
                "LEFT JOIN Curr ON (Rec.CurrID = Curr.ID) " +
                "LEFT JOIN Unit ON (Rec.UnitID = Unit.ID) " +
                "LEFT JOIN Providers ON (Doc.Provider = Providers.ID) " +
                "WHERE Rec.ID > 0";

            if (Filter.Event != ClassRec.enumEvent.All)
            {
                // One @Event value is compared both with Doc.Kind and with Rec.Event. This only
                // selects the same movement through both paths while the two columns share the
                // same numbering.
                SQL += " AND (Doc.Kind = @Event OR Rec.Event = @Event)";
            }
            if (Filter.CompID != 0)
            {
                SQL += " AND (Rec.Comp = @ComponentID)";
            }
            // A provider filter drops every record that has no document, because Providers.ID is
            // then NULL and the equality fails.
            if (Filter.Provider.ID != 0)
            {
                SQL += " AND (Providers.ID = @ProviderID)";
            }
            if (Filter.IsPeriod)
            {
                SQL += " AND ((Doc.Data >= @Begin AND Doc.Data < @End) OR (Rec.Doc IS NULL AND Rec.DT >= @Begin AND Rec.DT < @End))";
            }

            SQL += " ORDER BY Component.Name, Doc.Data, Providers.Name";

            SqlCommand Command = new SqlCommand(SQL, Connection);
            if (Filter.Event != ClassRec.enumEvent.All)
            {
                // The enum is passed as it is. SqlClient infers the parameter type from the enum's
                // underlying integer type, so it is compared as a number, just as the (int) cast
                // does in RecsLoad.
                Command.Parameters.AddWithValue("@Event", Filter.Event);
            }
            if (Filter.CompID != 0)
            {
                Command.Parameters.AddWithValue("@ComponentID", Filter.CompID);
            }
            if (Filter.Provider.ID != 0)
            {
                Command.Parameters.AddWithValue("@ProviderID", Filter.Provider.ID);
            }
            if (Filter.IsPeriod)
            {
                Command.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                Command.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
            }
            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);

            int SN = 0;
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                SN++;

                ClassRec Rec = new ClassRec();

                Rec.SN = SN;

                if (!Row.IsNull("Comp"))
                {
                    Rec.Comp.ID = (int)Row["Comp"];
                }
                if (!Row.IsNull("c_name"))
                {
                    Rec.Comp.Name = (string)Row["c_name"];
                }
                // DT is written first and then overwritten by Data whenever the document date
                // exists. So here the document date wins: DT 5 Mar and Data 3 Mar give 3 Mar.
                // RecsLoad does the opposite and gives 5 Mar.
                if (!Row.IsNull("DT"))
                {
                    Rec.Doc.Data = (DateTime)Row["DT"];
                }
                if (!Row.IsNull("Data"))
                {
                    Rec.Doc.Data = (DateTime)Row["Data"];
                }
                if (!Row.IsNull("p_name"))
                {
                    Rec.Doc.Provider.Name = (string)Row["p_name"];
                }

                if (!Row.IsNull("uid"))
                {
                    Rec.Unit.ID = (int)Row["uid"];
                }
                if (!Row.IsNull("u_sym"))
                {
                    Rec.Unit.Symbol = (string)Row["u_sym"];
                }

                Rec.Num = Convert.ToDecimal(Row["Num"]);
                Rec.Price = Convert.ToSingle(Row["Price"]);

                if (!Row.IsNull("cid"))
                {
                    Rec.Curr.ID = (int)Row["cid"];
                }
                if (!Row.IsNull("c_sym"))
                {
                    Rec.Curr.Symbol = (string)Row["c_sym"];
                }

                // Ставка налога

                if (!Row.IsNull("TaxRate"))
                {
                    Rec.TaxRate = (int)Row["TaxRate"];
                }

                Recs.Add(Rec);
            }

            return true;
        }

        /// <summary>
        /// Builds the movement history of one component. Each record's Num is split into an
        /// incoming amount (Rec.Num) or an outgoing amount (Rec.Qty), depending on the event type.
        /// </summary>
        public override bool RecsLoadByMovement(ClassFilterRec Filter, List<ClassRec> Recs)
        {
            Recs.Clear();

            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            // A record is kept if its document is of Kind 1–3 or its own Event is 1–4. Code 4 is
            // only recognised through Event.
            string SQL = "SELECT Rec.*, Doc.Data, Doc.Kind " +
                "FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) " +
                "WHERE Rec.Comp = @ComponentID AND (Doc.Kind = 1 OR Doc.Kind = 2 OR Doc.Kind = 3 OR Rec.Event = 1 OR Rec.Event = 2 OR Rec.Event = 3 OR Rec.Event = 4)";

            if (Filter.IsPeriod)
            {
                SQL += " AND ((Doc.Data >= @Begin AND Doc.Data < @End) OR (Rec.Doc IS NULL AND Rec.DT >= @Begin AND Rec.DT < @End))";
            }

            // SQL Server sorts NULLs first in ascending order. Records without a document
            // therefore appear before all dated ones, and their order among themselves is not set.
            SQL += " ORDER BY Doc.Data";

            SqlCommand Command = new SqlCommand(SQL, Connection);
            // Filter.CompID is always applied. A value of 0 here is not "all"; it looks for
            // records with Comp = 0.
            Command.Parameters.AddWithValue("@ComponentID", Filter.CompID);
            if (Filter.IsPeriod)
            {
                Command.Parameters.AddWithValue("@Begin", Filter.DTBegin.Date);
                Command.Parameters.AddWithValue("@End", Filter.DTEnd.AddDays(1).Date);
            }
            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);

            int SN = 0;
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                SN++;

                ClassRec Rec = new ClassRec();

                Rec.SN = SN;

                if (!Row.IsNull("DT"))
                {
                    Rec.Doc.Data = (DateTime)Row["DT"];
                }
                if (!Row.IsNull("Data"))
                {
                    Rec.Doc.Data = (DateTime)Row["Data"];
                }
                // Event takes precedence over Kind because of the else-if. A non-NULL Event
                // outside 1–4, such as 0, leaves EventCode at its default even when Kind is 2. The
                // codes map as 1 Receipt, 2 Issue, 3 Restock and 4 Correct.
                if (!Row.IsNull("Event"))
                {
                    int n = (int)Row["Event"];
                    if (n == 1)
                    {
                        Rec.EventCode = ClassRec.enumEvent.Receipt;
                    }
                    if (n == 2)
                    {
                        Rec.EventCode = ClassRec.enumEvent.Issue;
                    }
                    if (n == 3)
                    {
                        Rec.EventCode = ClassRec.enumEvent.Restock;
                    }
                    if (n == 4)
                    {
                        Rec.EventCode = ClassRec.enumEvent.Correct;
                    }
                }
                else if (!Row.IsNull("Kind"))
                {
                    int n = (int)Row["Kind"];
                    if (n == 1)
                    {
                        Rec.EventCode = ClassRec.enumEvent.Receipt;
                    }
                    if (n == 2)
                    {
                        Rec.EventCode = ClassRec.enumEvent.Issue;
                    }
                    if (n == 3)
                    {
                        Rec.EventCode = ClassRec.enumEvent.Restock;
                    }
                }

                // Num is unboxed straight to decimal. This requires the column to come back as a
                // decimal, whereas the other loaders go through Convert.
                decimal Num = (decimal)Row["Num"];
                // Receipt and Restock put the amount in Num, and Issue puts it in Qty. Correct
                // splits by sign: +5 gives Num 5, -3 gives Qty 3, and 0 fills neither. Any other
                // event leaves both at their defaults.
                switch (Rec.EventCode)
                {
                    case ClassRec.enumEvent.Receipt:
                        Rec.Num = Num;
                        break;
                    case ClassRec.enumEvent.Issue:
                        Rec.Qty = Num;
                        break;
                    case ClassRec.enumEvent.Restock:
                        Rec.Num = Num;
                        break;
                    case ClassRec.enumEvent.Correct:
                        if (Num > 0)
                        {
                            Rec.Num = Num;
                        }
                        if (Num < 0)
                        {
                            Rec.Qty = Math.Abs(Num);
                        }
                        break;
                }

                // Ставка налога

                if (!Row.IsNull("TaxRate"))
                {
                    Rec.TaxRate = (int)Row["TaxRate"];
                }

                Recs.Add(Rec);
            }

            return true;
        }

        /// <summary>
        /// Totals Kind 2 documents per product within the period, using the same inclusive midnight
        /// end as RecsLoadByProviders. X is the total quantity and Y the total value.
        /// </summary>
        public override bool RecsLoadByProducts(DateTime dtBegin, DateTime dtEnd, List<ClassRecPrim> Recs)
        {
            Recs.Clear();

            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }

            // Grouping by both ID and name keeps products that share a name apart. Documents with
            // no product form one group whose pid and Name are NULL.
            SqlCommand Command = new SqlCommand("SELECT SUM(Rec.Num) AS X, SUM(Rec.Num * Rec.Price) AS Y, Product.ID AS pid, Product.Name FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Product ON (Doc.Product = Product.ID) WHERE Doc.Kind = 2 AND Doc.Data >= @Begin AND Doc.Data <= @End GROUP BY Product.ID, Product.Name ORDER BY Product.Name", Connection);
            Command.Parameters.AddWithValue("@Begin", dtBegin.Date);
            Command.Parameters.AddWithValue("@End", dtEnd.Date);
            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);

            int SN = 0;
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                SN++;

                ClassRecPrim Rec = new ClassRecPrim();

                Rec.SN = SN;
                if (!Row.IsNull("pid"))
                {
                    Rec.Product.ID = (int)Row["pid"];
                }
                if (!Row.IsNull("Name"))
                {
                    Rec.Product.Name = (string)Row["Name"];
                }
                // Convert.ToInt32 rounds a fractional total to the nearest even integer on ties,
                // e.g. 7.5 becomes 8 and 6.5 becomes 6.
                Rec.CountOut = Convert.ToInt32(Row["X"]);
                Rec.SummaOut = Convert.ToSingle(Row["Y"]);

                Recs.Add(Rec);
            }

            return true;
        }

        /// <summary>
        /// Recs is not cleared here, so the results are added after whatever the list already
        /// holds. It adds one entry per Kind 1 line for the component, newest record ID first. A
        /// provider who supplied the part three times therefore appears three times.
        /// </summary>
        public override bool RecsLoadForVendor(int ComponentID, List<ClassRec> Recs)
        {
            if (Connection.State != ConnectionState.Open)
            {
                return false;
            }
            SqlCommand Command = new SqlCommand("SELECT Rec.*, Doc.Data, Doc.Provider, Providers.Name FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Providers ON (Doc.Provider = Providers.ID) WHERE [Comp] = @Comp AND Doc.Kind = 1 ORDER BY Rec.ID DESC", Connection);
            Command.Parameters.AddWithValue("@Comp", ComponentID);
            Adapter.SelectCommand = Command;
            DataSet DS = new DataSet();
            Adapter.Fill(DS);
            foreach (DataRow Row in DS.Tables[0].Rows)
            {
                // Only the provider name is set. SN, ID, Num and the other fields stay at their
                // defaults.
                ClassRec Rec = new ClassRec();

                if (!Row.IsNull("Name"))
                {
                    Rec.Comp.ProviderName = (string)Row["Name"];
                }

                Recs.Add(Rec);
            }

            return true;
        }

        /// <summary>
        /// Sums Num over records whose document belongs to the given batch and kind, optionally
        /// narrowed to one component and one item. It runs ExecuteScalar with no connection-state
        /// check and no Transaction, so a closed Connection shows up as an exception from
        /// SqlClient.
        /// </summary>
        public override int RecsGetQtyIssuedOnBatch(int BatchID, int CompID, int Kind, int ItemID = 0)
        {
            int Qty = 0;

            string SQL = "SELECT SUM(Rec.Num) FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) WHERE Doc.Batch = @BatchID AND Doc.Kind = @Kind";
            if (CompID != 0)
            {
                SQL += " AND Rec.Comp = @CompID";
            }
            if (ItemID != 0)
            {
                SQL += " AND Rec.ItemID = @ItemID";
            }

            SqlCommand Command = new SqlCommand(SQL, Connection);
            Command.Parameters.AddWithValue("@BatchID", BatchID);
            Command.Parameters.AddWithValue("@Kind", Kind);
            if (CompID != 0)
            {
                Command.Parameters.AddWithValue("@CompID", CompID);
            }
            if (ItemID != 0)
            {
                Command.Parameters.AddWithValue("@ItemID", ItemID);
            }
            object Scalar = Command.ExecuteScalar();
            // SUM over zero rows still returns one row holding NULL, which ExecuteScalar reports
            // as DBNull.Value. In that case Qty stays 0. A non-NULL total goes through
            // Convert.ToInt32, so 4.5 becomes 4.
            if (Scalar != DBNull.Value)
            {
                Qty = Convert.ToInt32(Scalar);
            }

            return Qty;
        }

        /// <summary>
        /// Sums every record whose document points to the given Kit, whatever the document's kind.
        /// The total is returned as a decimal, so fractional totals are not rounded.
        /// </summary>
        public override decimal RecsGetQtyIssuedOnOrder(int OrderID, int CompID)
        {
            decimal Qty = 0M;

            // The condition Kit.ID = @OrderID rejects rows whose Doc or Kit join found nothing, so
            // both LEFT JOINs act like inner joins.
            string SQL = "SELECT SUM(Rec.Num) FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Kit ON (Doc.ProdOrderID = Kit.ID) WHERE Kit.ID = @OrderID";
            if (CompID != 0)
            {
                SQL += " AND Rec.Comp = @CompID";
            }

            SqlCommand Command = new SqlCommand(SQL, Connection);
            Command.Parameters.AddWithValue("@OrderID", OrderID);
            if (CompID != 0)
            {
                Command.Parameters.AddWithValue("@CompID", CompID);
            }
            object Scalar = Command.ExecuteScalar();
            if (Scalar != DBNull.Value)
            {
                Qty = Convert.ToDecimal(Scalar);
            }

            return Qty;
        }

        /// <summary>
        /// Sums the issued quantity of one component over orders, narrowed by kind, order state,
        /// planned date, client, a specific order and product. The defaults are State 1, Kind 2 and
        /// Product 0.
        /// </summary>
        public override decimal RecsGetQtyIssuedOnOrders(int CompID, DateTime? DTEnd, int ClientID, int ProdOrderID, int State = 1, int Kind = 2, int Product = 0)
        {
            decimal Qty = 0M;

            string SQL = "SELECT SUM(Rec.Num) FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Kit ON (Doc.ProdOrderID = Kit.ID) WHERE Rec.Comp = @CompID AND Doc.Kind = @Kind";
            // The order state is only checked when no specific order is given. With ProdOrderID
            // set, that order is counted whatever its state. State 0 turns the state check off.
            if (State != 0 && ProdOrderID == 0)
            {
                SQL += " AND Kit.State = @State";
            }
            if (DTEnd != null)
            {
                SQL += " AND Kit.DataPlan <= @DTEnd";
            }
            if (ClientID != 0)
            {
                SQL += " AND Kit.ClientID = @ClientID";
            }
            if (ProdOrderID != 0)
            {
                SQL += " AND Doc.ProdOrderID = @ProdOrderID";
            }
            if (Product != 0)
            {
                SQL += " AND Doc.Product = @Product";
            }

            SqlCommand Command = new SqlCommand(SQL, Connection);
            Command.Parameters.AddWithValue("@CompID", CompID);
            Command.Parameters.AddWithValue("@Kind", Kind);
            if (State != 0 && ProdOrderID == 0)
            {
                Command.Parameters.AddWithValue("@State", State);
            }
            if (DTEnd != null)
            {
                // DTEnd is cut to midnight and compared with <=. With DTEnd 10 Jun 14:00, an order
                // planned for 10 Jun 00:00 is counted, but one planned for 10 Jun 08:00 is not.
                Command.Parameters.AddWithValue("@DTEnd", ((DateTime)DTEnd).Date);
            }
            if (ClientID != 0)
            {
                Command.Parameters.AddWithValue("@ClientID", ClientID);
            }
            if (ProdOrderID != 0)
            {
                Command.Parameters.AddWithValue("@ProdOrderID", ProdOrderID);
            }
            if (Product != 0)
            {
                Command.Parameters.AddWithValue("@Product", Product);
            }

            object Scalar = Command.ExecuteScalar();
            if (Scalar != DBNull.Value)
            {
                Qty = Convert.ToDecimal(Scalar);
            }

            return Qty;
        }

        /// <summary>
        /// Does the same as RecsGetQtyIssuedOnOrders but is keyed by Rec.ItemID and has no
        /// order-state filter. It returns an int.
        /// </summary>
        public override int RecsGetQtyIssuedOnOrdersDSE(int ItemID, DateTime? DTEnd, int ClientID, int ProdOrderID, int Kind = 2, int Product = 0)
        {
            int Qty = 0;

            string SQL = "SELECT SUM(Rec.Num) FROM Rec LEFT JOIN Doc ON (Rec.Doc = Doc.ID) LEFT JOIN Kit ON (Doc.ProdOrderID = Kit.ID) WHERE Rec.ItemID = @ItemID AND Doc.Kind = @Kind";
            if (DTEnd != null)
            {
                SQL += " AND Kit.DataPlan <= @DTEnd";
            }
            if (ClientID != 0)
            {
                SQL += " AND Kit.ClientID = @ClientID";
            }
            if (ProdOrderID != 0)
            {
                SQL += " AND Doc.ProdOrderID = @ProdOrderID";
            }
            if (Product != 0)
            {
                SQL += " AND Doc.Product = @Product";
            }

            SqlCommand Command = new SqlCommand(SQL, Connection);
            Command.Parameters.AddWithValue("@ItemID", ItemID);
            Command.Parameters.AddWithValue("@Kind", Kind);
            if (DTEnd != null)
            {
                Command.Parameters.AddWithValue("@DTEnd", ((DateTime)DTEnd).Date);
            }
            if (ClientID != 0)
            {
                Command.Parameters.AddWithValue("@ClientID", ClientID);
            }
            if (ProdOrderID != 0)
            {
                Command.Parameters.AddWithValue("@ProdOrderID", ProdOrderID);
            }
            if (Product != 0)
            {
                Command.Parameters.AddWithValue("@Product", Product);
            }

            object Scalar = Command.ExecuteScalar();
            if (Scalar != DBNull.Value)
            {
                // A fractional total is rounded to the nearest even integer on ties, e.g. 2.5
                // becomes 2.
                Qty = Convert.ToInt32(Scalar);
            }

            return Qty;
        }
    }
}

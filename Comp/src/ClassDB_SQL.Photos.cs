/*
 * Reads, inserts, updates and deletes rows of the Photo table over the shared Connection,
 * converting between table rows and ClassPhoto objects. Loading builds its WHERE clause only from
 * the link IDs that are nonzero and fills the caller's list through the shared Adapter. Writes
 * store a zero link ID as NULL, and loading leaves NULL columns at the object's defaults, so zero
 * and NULL stand for each other in both directions. A failing insert, update or delete statement
 * is reported as false or 0 instead of being thrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Comp
{
    public partial class ClassDB_SQL : ClassDB
    {
        #region """ Photo """
        
        /// <summary>
        /// A zero in any of the three IDs means no filter on that column, so all three zero loads
        /// every row with ID &gt; 0. Returns false, with the list already emptied, when the
        /// connection is not open.
        /// </summary>
        public override bool PhotoLoad(int SNoID, int ServItemID, int ServOrderID, ClassList<ClassPhoto> Photos)
        {
            // Clearing comes before the connection check, so a failed load still leaves the caller
            // with an empty list rather than old photos.
            Photos.Clear();

            if (Connection.State != ConnectionState.Open) return false;

            string sqltext = "SELECT * FROM Photo";
            // The fixed ID > 0 condition lets each optional filter be appended with a leading AND,
            // without tracking whether it is the first condition.
            sqltext += " WHERE ID > 0";
            if (SNoID != 0) sqltext += " AND SNoID = @SNoID";
            if (ServItemID != 0) sqltext += " AND ServItemID = @ServItemID";
            if (ServOrderID != 0) sqltext += " AND ServOrderID = @ServOrderID";

            // Parameters are added under the same nonzero tests as the SQL fragments, so each
            // placeholder in the text gets exactly one value. For example, SNoID = 5 with the
            // others 0 gives WHERE ID > 0 AND SNoID = @SNoID and one parameter.
            SqlCommand cmd = new SqlCommand(sqltext, Connection);
            if (SNoID != 0) cmd.Parameters.AddWithValue("@SNoID", SNoID);
            if (ServItemID != 0) cmd.Parameters.AddWithValue("@ServItemID", ServItemID);
            if (ServOrderID != 0) cmd.Parameters.AddWithValue("@ServOrderID", ServOrderID);

            // The shared Adapter is reused, and its SelectCommand is replaced on every call.
            Adapter.SelectCommand = cmd;
            DataSet ds = new DataSet();
            Adapter.Fill(ds);

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ClassPhoto ph = new ClassPhoto();
                // SN is a 1-based running position within this load, not a column value: the first
                // row gets 1, the second 2, and so on.
                ph.SN = Photos.Count + 1;

                ph.ID = (int)dr["ID"];
                // Nullable columns are read only when they hold a value and otherwise keep the
                // ClassPhoto defaults. ID is cast directly and must not be NULL.
                if (!dr.IsNull("SNoID")) ph.SNoID = (int)dr["SNoID"];
                if (!dr.IsNull("ServItemID")) ph.ServItemID = (int)dr["ServItemID"];
                if (!dr.IsNull("ServOrderID")) ph.ServOrderID = (int)dr["ServOrderID"];
                if (!dr.IsNull("FilePath")) ph.FilePath = (string)dr["FilePath"];
                if (!dr.IsNull("Note")) ph.Note = (string)dr["Note"];

                Photos.Add(ph);
            }

            return true;
        }

        /// <summary>
        /// Returns the new row's ID, or 0 when the insert fails or no identity value comes back.
        /// </summary>
        public override int PhotoAdd(ClassPhoto obj)
        {
            string sqltext = "INSERT INTO Photo ([SNoID], [ServItemID], [ServOrderID], [FilePath], [Note])";
            sqltext += " VALUES (@SNoID, @ServItemID, @ServOrderID, @FilePath, @Note)";

            SqlCommand cmd = new SqlCommand(sqltext, Connection);
            // A zero link ID is written as NULL, which PhotoLoad later skips, so the object reads
            // back as 0.
            if (obj.SNoID != 0) cmd.Parameters.AddWithValue("@SNoID", obj.SNoID);
            else cmd.Parameters.AddWithValue("@SNoID", DBNull.Value);
            if (obj.ServItemID != 0) cmd.Parameters.AddWithValue("@ServItemID", obj.ServItemID);
            else cmd.Parameters.AddWithValue("@ServItemID", DBNull.Value);
            if (obj.ServOrderID != 0) cmd.Parameters.AddWithValue("@ServOrderID", obj.ServOrderID);
            else cmd.Parameters.AddWithValue("@ServOrderID", DBNull.Value);
            cmd.Parameters.AddWithValue("@FilePath", obj.FilePath);
            cmd.Parameters.AddWithValue("@Note", obj.Note);

            try { cmd.ExecuteNonQuery(); } catch { return 0; }

            // The same command, still bound to the connection, is reused to read the last identity
            // value generated in this session, which is the one produced by the insert just
            // executed.
            cmd.CommandText = "SELECT @@IDENTITY";
            Object maxID = cmd.ExecuteScalar();
            // DBNull comes back when no identity was generated; it maps to 0, the same value as a
            // failed insert.
            if (maxID != DBNull.Value) return Convert.ToInt32(maxID);
            else return 0;
        }

        /// <summary>
        /// Rewrites every column of the row whose ID is obj.ID and stores zero link IDs as NULL,
        /// like PhotoAdd. Only an exception counts as failure, so an ID that matches no row still
        /// returns true.
        /// </summary>
        public override bool PhotoEdit(ClassPhoto obj)
        {
            string sqltext = "UPDATE Photo SET";
            sqltext += " [SNoID] = @SNoID, [ServItemID] = @ServItemID, [ServOrderID] = @ServOrderID, [FilePath] = @FilePath, [Note] = @Note";
            sqltext += " WHERE [ID] = @ID";

            SqlCommand cmd = new SqlCommand(sqltext, Connection);
            if (obj.SNoID != 0) cmd.Parameters.AddWithValue("@SNoID", obj.SNoID);
            else cmd.Parameters.AddWithValue("@SNoID", DBNull.Value);
            if (obj.ServItemID != 0) cmd.Parameters.AddWithValue("@ServItemID", obj.ServItemID);
            else cmd.Parameters.AddWithValue("@ServItemID", DBNull.Value);
            if (obj.ServOrderID != 0) cmd.Parameters.AddWithValue("@ServOrderID", obj.ServOrderID);
            else cmd.Parameters.AddWithValue("@ServOrderID", DBNull.Value);
            cmd.Parameters.AddWithValue("@FilePath", obj.FilePath);
            cmd.Parameters.AddWithValue("@Note", obj.Note);
            cmd.Parameters.AddWithValue("@ID", obj.ID);

            try { cmd.ExecuteNonQuery(); } catch { return false; }

            return true;
        }

        /// <summary>
        /// Removes every photo linked to this SNoID. Matching no rows is not a failure.
        /// </summary>
        public override bool PhotosDelBySN(int SNoID)
        {
            string sqltext = "DELETE FROM Photo";
            sqltext += " WHERE SNoID = @SNoID";

            SqlCommand cmd = new SqlCommand(sqltext, Connection);
            cmd.Parameters.AddWithValue("@SNoID", SNoID);

            try { cmd.ExecuteNonQuery(); } catch { return false; }

            return true;
        }

        /// <summary>
        /// Same pattern as PhotosDelBySN, keyed on ServItemID.
        /// </summary>
        public override bool PhotosDelByServItem(int ServItemID)
        {
            string sqltext = "DELETE FROM Photo";
            sqltext += " WHERE ServItemID = @ServItemID";

            SqlCommand cmd = new SqlCommand(sqltext, Connection);
            cmd.Parameters.AddWithValue("@ServItemID", ServItemID);

            try { cmd.ExecuteNonQuery(); } catch { return false; }

            return true;
        }

        /// <summary>
        /// Same pattern, keyed on ServOrderID.
        /// </summary>
        public override bool PhotosDelByServOrder(int ServOrderID)
        {
            string sqltext = "DELETE FROM Photo";
            sqltext += " WHERE ServOrderID = @ServOrderID";

            SqlCommand cmd = new SqlCommand(sqltext, Connection);
            cmd.Parameters.AddWithValue("@ServOrderID", ServOrderID);

            try { cmd.ExecuteNonQuery(); } catch { return false; }

            return true;
        }

        /// <summary>
        /// Runs with no condition, so it empties the whole Photo table.
        /// </summary>
        public override bool PhotosDelAll()
        {
            string sqltext = "DELETE FROM Photo";

            SqlCommand cmd = new SqlCommand(sqltext, Connection);
            try { cmd.ExecuteNonQuery(); } catch { return false; }

            return true;
        }

        /// <summary>
        /// Deletes one row by ID, and returns true even when no row had that ID.
        /// </summary>
        public override bool PhotoDel(int ID)
        {
            string sqltext = "DELETE FROM Photo WHERE [ID] = @ID";

            SqlCommand cmd = new SqlCommand(sqltext, Connection);
            cmd.Parameters.AddWithValue("@ID", ID);

            try { cmd.ExecuteNonQuery(); } catch { return false; }

            return true;
        }

        #endregion

    }//public class ClassDB_SQL : ClassDB

}//namespace Comp

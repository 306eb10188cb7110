/*
 * Deletes reference service entries from the RefServices table, either one row by key or all rows,
 * turning any exception into false.
 */
using System.Data.SqlTypes;
using System.Data.SqlClient;

namespace Comp
{
    public partial class ClassDB_SQL : ClassDB
    {
        /// <summary>
        /// Returns true even when no row has the given ID, since the affected row count is not
        /// checked.
        /// </summary>
        public override bool RefServiceDel(int ID)
        {
            SqlCommand Command = new SqlCommand("DELETE FROM [RefServices] WHERE [ID] = @ID", Connection);
            Command.Parameters.AddWithValue("@ID", ID);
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
        public override bool RefServicesDel()
        {
            SqlCommand Command = new SqlCommand("DELETE FROM [RefServices]", Connection);
            try
            {
                //  Выполнение команды
                Command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
}

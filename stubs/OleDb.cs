// Stand-in for System.Data.OleDb with the Microsoft.Jet.OLEDB.4.0 provider (MS Access), which Mono
// does not implement: only the members ClassDB and ClassDBUpdate call. The Data Source named in the
// connection string is opened as an SQLite file through Mono.Data.Sqlite; JetSql rewrites the Jet
// syntax their SQL uses into SQLite's, and the results come back with Jet's column names and types.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType { VarBinary = 204 }

    public sealed class OleDbConnection : DbConnection
    {
        private string _ConnectionString;
        private string _Path = "";
        internal SqliteConnection Sqlite;

        public OleDbConnection(string connectionString) { _ConnectionString = connectionString; }

        public override string ConnectionString { get { return _ConnectionString; } set { _ConnectionString = value; } }
        public override string Database { get { return ""; } }
        public override string DataSource { get { return _Path; } }
        public override string ServerVersion { get { return Sqlite == null ? "" : Sqlite.ServerVersion; } }
        public override ConnectionState State { get { return Sqlite == null ? ConnectionState.Closed : Sqlite.State; } }

        /// <summary>
        /// Opens the file named by Data Source; like Jet, a missing file is an error (SQLite would
        /// create it). Windows separators in the path are taken as the local ones.
        /// </summary>
        public override void Open()
        {
            _Path = "";
            foreach (string part in _ConnectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    _Path = part.Substring(eq + 1).Trim();
            }
            if (Path.DirectorySeparatorChar != '\\') _Path = _Path.Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(_Path)) throw new FileNotFoundException("Could not find file '" + _Path + "'.", _Path);
            Sqlite = new SqliteConnection("Data Source=" + _Path);
            Sqlite.Open();
        }

        public override void Close()
        {
            if (Sqlite != null) Sqlite.Close();
        }

        public new OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(this, Sqlite.BeginTransaction());
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return BeginTransaction(); }
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
        protected override DbCommand CreateDbCommand() { throw new NotSupportedException(); }
    }

    public sealed class OleDbTransaction : DbTransaction
    {
        private readonly OleDbConnection _Connection;
        private readonly SqliteTransaction _Sqlite;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction sqlite)
        {
            _Connection = connection;
            _Sqlite = sqlite;
        }

        public override void Commit() { _Sqlite.Commit(); }
        public override void Rollback() { _Sqlite.Rollback(); }
        public override IsolationLevel IsolationLevel { get { return _Sqlite.IsolationLevel; } }
        protected override DbConnection DbConnection { get { return _Connection; } }
    }

    public sealed class OleDbParameter
    {
        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    /// <summary>
    /// Jet binds parameters by position: the n-th distinct parameter in the SQL takes the n-th
    /// parameter added here, whatever its name.
    /// </summary>
    public sealed class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter p = new OleDbParameter { ParameterName = parameterName, Value = value };
            Add(p);
            return p;
        }

        public OleDbParameter Add(string parameterName, OleDbType oleDbType)
        {
            return AddWithValue(parameterName, null);
        }

        public OleDbParameter this[string parameterName]
        {
            get { return Find(p => p.ParameterName == parameterName); }
        }
    }

    public sealed class OleDbCommand
    {
        private readonly OleDbParameterCollection _Parameters = new OleDbParameterCollection();

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        /// <summary>SQLite keeps one transaction per connection, so every command runs in it.</summary>
        public OleDbTransaction Transaction { get; set; }
        public OleDbParameterCollection Parameters { get { return _Parameters; } }

        public int ExecuteNonQuery()
        {
            int n = 0;
            foreach (SqliteCommand c in Prepare()) using (c) n += c.ExecuteNonQuery();
            return n;
        }

        /// <summary>The first column of the first row in Jet's type; null when there is no row.</summary>
        public object ExecuteScalar()
        {
            object res = null;
            foreach (SqliteCommand c in Prepare())
                using (c)
                using (SqliteDataReader r = c.ExecuteReader())
                    res = r.Read() ? JetSql.Value(r.GetValue(0), JetSql.ColumnType(r.GetDataTypeName(0))) : null;
            return res;
        }

        internal DataTable Fill()
        {
            DataTable table = new DataTable("Table");
            foreach (SqliteCommand c in Prepare())
                using (c)
                using (SqliteDataReader r = c.ExecuteReader())
                {
                    // Jet names a column "Table.Column" when its name occurs more than once in the
                    // result, e.g. Component.Name and Groups.Name.
                    DataTable schema = r.GetSchemaTable();
                    Type[] types = new Type[r.FieldCount];
                    for (int i = 0; i < r.FieldCount; i++)
                    {
                        string name = r.GetName(i);
                        string owner = schema.Rows[i]["BaseTableName"] as string;
                        int same = 0;
                        for (int j = 0; j < r.FieldCount; j++)
                            if (string.Equals(r.GetName(j), name, StringComparison.OrdinalIgnoreCase)) same++;
                        if (same > 1 && !string.IsNullOrEmpty(owner)) name = owner + "." + name;
                        if (table.Columns.Contains(name)) name = name + i;
                        types[i] = JetSql.ColumnType(r.GetDataTypeName(i));
                        table.Columns.Add(name, types[i] ?? typeof(object));
                    }
                    while (r.Read())
                    {
                        object[] values = new object[r.FieldCount];
                        for (int i = 0; i < values.Length; i++) values[i] = JetSql.Value(r.GetValue(i), types[i]);
                        table.Rows.Add(values);
                    }
                }
            return table;
        }

        private List<SqliteCommand> Prepare()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("ExecuteNonQuery requires an open and available Connection.");
            List<SqliteCommand> list = new List<SqliteCommand>();
            foreach (JetSql.Statement s in JetSql.Rewrite(CommandText))
            {
                SqliteCommand c = Connection.Sqlite.CreateCommand();
                c.CommandText = s.Sql;
                for (int i = 0; i < s.Parameters; i++)
                {
                    if (i >= _Parameters.Count) throw new InvalidOperationException("No value given for one or more required parameters.");
                    c.Parameters.Add(new SqliteParameter("@p" + i, JetSql.ToSqlite(_Parameters[i].Value)));
                }
                list.Add(c);
            }
            return list;
        }
    }

    public sealed class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet)
        {
            DataTable table = SelectCommand.Fill();
            dataSet.Tables.Add(table);
            return table.Rows.Count;
        }
    }
}

// Part of the System.Data.OleDb stand-in (OleDb.cs): turns the Jet SQL that ClassDB and ClassDBUpdate
// send into SQLite statements, and SQLite values into the .NET types Jet returns.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        internal struct Statement
        {
            public string Sql;
            public int Parameters;
        }

        private const RegexOptions I = RegexOptions.IgnoreCase;

        /// <summary>
        /// Rewrites one Jet command into the SQLite statements that do its work (none, one or
        /// several). String literals are left as they are.
        /// </summary>
        internal static List<Statement> Rewrite(string jet)
        {
            // string literals are set aside so that no rule touches their text
            List<string> literals = new List<string>();
            string sql = Regex.Replace(jet, "'(?:[^']|'')*'", m => { literals.Add(m.Value); return "\u0001" + (literals.Count - 1) + "\u0001"; });

            sql = Regex.Replace(sql, @"@@IDENTITY\b", "last_insert_rowid()", I);
            sql = Regex.Replace(sql, @"\bDELETE\s+\*\s+FROM\b", "DELETE FROM", I);
            Match top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s+(\d+)\s+", I);
            if (top.Success) sql = "SELECT " + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
            // [Table.Column] is one name in SQLite: [Table].[Column]
            sql = Regex.Replace(sql, @"\[([^\[\]\.]+)\.([^\[\]\.]+)\]", "[$1].[$2]");
            // Table.Column: the column may be a keyword SQLite reserves (Component.Group)
            sql = Regex.Replace(sql, @"\b([A-Za-z_]\w*)\.([A-Za-z_]\w*)\b", "$1.[$2]");
            sql = Regex.Replace(sql, @"\bAUTOINCREMENT\s+PRIMARY\s+KEY\b", "INTEGER PRIMARY KEY AUTOINCREMENT", I);
            sql = JoinList(sql);

            List<string> statements = new List<string>();
            Match alter = Regex.Match(sql, @"^\s*ALTER\s+TABLE\s+(\S+)\s+(ALTER\s+COLUMN|ADD\s+CONSTRAINT|ADD(?:\s+COLUMN)?)\s+(.*)$", I | RegexOptions.Singleline);
            if (!alter.Success) statements.Add(sql);
            else if (alter.Groups[2].Value.ToUpperInvariant().StartsWith("ADD") && !alter.Groups[2].Value.ToUpperInvariant().Contains("CONSTRAINT"))
            {
                // Jet adds several columns in one statement, SQLite one a statement
                foreach (string column in SplitTop(alter.Groups[3].Value))
                    statements.Add("ALTER TABLE " + alter.Groups[1].Value + " ADD COLUMN " + column.Trim());
            }
            // ALTER COLUMN only changes a text width, which SQLite does not keep; SQLite cannot add
            // a constraint to an existing table (nor does it enforce foreign keys by default).
            // Both leave the data as it is, so they run as nothing.

            List<Statement> result = new List<Statement>();
            foreach (string s in statements)
            {
                // Jet parameters are positional; a name used twice is the same parameter.
                List<string> names = new List<string>();
                string bound = Regex.Replace(s, @"(?<!@)@\w+|\?", m =>
                {
                    int n = m.Value == "?" ? -1 : names.FindIndex(x => string.Equals(x, m.Value, StringComparison.OrdinalIgnoreCase));
                    if (n < 0) { names.Add(m.Value); n = names.Count - 1; }
                    return "@p" + n;
                });
                bound = Regex.Replace(bound, "\u0001(\\d+)\u0001", m => literals[int.Parse(m.Groups[1].Value)]);
                result.Add(new Statement { Sql = bound, Parameters = names.Count });
            }
            return result;
        }

        /// <summary>
        /// Jet's "FROM A, B, C, A LEFT JOIN B ON (...), B LEFT JOIN C ON (...)" joins each table
        /// once: it becomes "FROM A LEFT JOIN B ON (...) LEFT JOIN C ON (...)". A listed table that
        /// no join names stays a plain (cross) join.
        /// </summary>
        private static string JoinList(string sql)
        {
            Match from = Regex.Match(sql, @"\bFROM\b(.*?)(?=\bWHERE\b|\bGROUP\s+BY\b|\bORDER\s+BY\b|\bHAVING\b|\bLIMIT\b|$)", I | RegexOptions.Singleline);
            if (!from.Success || !Regex.IsMatch(from.Groups[1].Value, @"\bJOIN\b", I)) return sql;

            List<string> tables = new List<string>();
            List<string> plain = new List<string>();
            StringBuilder chain = new StringBuilder();
            foreach (string item in SplitTop(from.Groups[1].Value))
            {
                Match join = Regex.Match(item.Trim(), @"^(\S+)\s+((?:LEFT|RIGHT|INNER)(?:\s+OUTER)?\s+JOIN)\s+(\S+)\s+(ON\s+.*)$", I | RegexOptions.Singleline);
                if (!join.Success) { plain.Add(item.Trim()); continue; }
                if (chain.Length == 0) { chain.Append(join.Groups[1].Value); tables.Add(Bare(join.Groups[1].Value)); }
                chain.Append(" " + join.Groups[2].Value + " " + join.Groups[3].Value + " " + join.Groups[4].Value.Trim());
                tables.Add(Bare(join.Groups[3].Value));
            }
            foreach (string t in plain)
                if (!tables.Contains(Bare(t))) chain.Append(", " + t);
            return sql.Substring(0, from.Index) + "FROM " + chain + " " + sql.Substring(from.Index + from.Length);
        }

        private static string Bare(string table)
        {
            return table.Trim().Trim('[', ']').ToUpperInvariant();
        }

        /// <summary>Splits at the commas that are outside parentheses.</summary>
        private static List<string> SplitTop(string text)
        {
            List<string> parts = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '(') depth++;
                else if (text[i] == ')') depth--;
                else if (text[i] == ',' && depth == 0) { parts.Add(text.Substring(start, i - start)); start = i + 1; }
            }
            parts.Add(text.Substring(start));
            return parts;
        }

        /// <summary>
        /// The .NET type Jet gives a column of the declared type: its integers are 32-bit (Long),
        /// SINGLE and REAL are Single, LOGICAL/BIT are Boolean. Null for a computed column.
        /// </summary>
        internal static Type ColumnType(string declared)
        {
            string t = (declared ?? "").ToUpperInvariant();
            if (t == "") return null;
            if (t.Contains("INT") || t.StartsWith("COUNTER") || t.StartsWith("AUTOINCREMENT") || t == "LONG") return typeof(int);
            if (t.StartsWith("SINGLE") || t.StartsWith("REAL")) return typeof(float);
            if (t.StartsWith("FLOAT") || t.StartsWith("DOUBLE")) return typeof(double);
            if (t.StartsWith("CURRENCY") || t.StartsWith("MONEY") || t.StartsWith("DECIMAL") || t.StartsWith("NUMERIC")) return typeof(decimal);
            if (t.StartsWith("LOGICAL") || t.StartsWith("BIT") || t.StartsWith("YESNO") || t.StartsWith("BOOL")) return typeof(bool);
            if (t.StartsWith("DATE") || t.StartsWith("TIME")) return typeof(DateTime);
            if (t.StartsWith("OLEOBJECT") || t.StartsWith("LONGBINARY") || t.Contains("BINARY") || t.StartsWith("BLOB") || t.StartsWith("IMAGE")) return typeof(byte[]);
            return typeof(string);
        }

        internal static object Value(object v, Type type)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (type == null) return v is long && (long)v >= int.MinValue && (long)v <= int.MaxValue ? (object)(int)(long)v : v;
            if (type == typeof(byte[]) || type.IsInstanceOfType(v)) return v;
            if (type == typeof(DateTime)) return DateTime.Parse(Convert.ToString(v, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            if (type == typeof(bool)) return Convert.ToDouble(v, CultureInfo.InvariantCulture) != 0;
            return Convert.ChangeType(v, type, CultureInfo.InvariantCulture);
        }

        /// <summary>A parameter value as SQLite stores it; dates as sortable text.</summary>
        internal static object ToSqlite(object v)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (v is Enum || v is bool) return Convert.ToInt64(v);
            if (v is float) return (double)(float)v;
            if (v is decimal) return (double)(decimal)v;
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return v;
        }
    }
}

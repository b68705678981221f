// Stand-in for System.Data.OleDb with the Jet provider, handing on to SQLite (Mono.Data.Sqlite).
// The Jet SQL forms the program writes are rewritten here into SQLite SQL, and values are turned
// into the types Jet gives back.
using System;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Jet
{
    internal static class JetSql
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        private static readonly Regex Top = new Regex(@"^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
        private static readonly Regex DateFunction = new Regex(@"\bDate\(\s*\)", RegexOptions.IgnoreCase);
        private static readonly Regex NowFunction = new Regex(@"\bNow\(\s*\)", RegexOptions.IgnoreCase);
        private static readonly Regex IsNullFunction = new Regex(@"\bIsNull\(([^()]*)\)", RegexOptions.IgnoreCase);
        private static readonly Regex Ddl = new Regex(@"^\s*(CREATE|ALTER)\s+TABLE\b", RegexOptions.IgnoreCase);
        // A text type after a column name; Memo is LongText in Jet DDL too, which SQLite keeps as text.
        private static readonly Regex TextType = new Regex(@"(?<=[\w\]]\s+)(Memo|LongText|Text|VarChar|Char)\b(\s*\(\s*\d+\s*\))?", RegexOptions.IgnoreCase);

        // SELECT cols INTO t FROM s [AS f] IN 'file'
        internal static readonly Regex SelectIntoIn = new Regex(
            @"^\s*SELECT\s+(?<cols>.+?)\s+INTO\s+(?<into>\[[^\]]+\]|\w+)\s+FROM\s+(?<from>\[[^\]]+\]|\w+)" +
            @"(?:\s+(?:AS\s+)?(?<alias>\w+))?\s+IN\s+'(?<file>(?:[^']|'')*)'\s*;?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private static readonly string[] DateFormats =
        {
            "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd H:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd",
            "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss"
        };

        /// <summary>
        /// Jet SQL to SQLite SQL: "strings" become 'strings', #dates# become date strings,
        /// Date()/Now() the current date and time, IsNull(x) (x IS NULL), SELECT TOP n a LIMIT n;
        /// in CREATE/ALTER TABLE text columns compare without case, as in Jet. Text inside '...'
        /// and [...] stays as it is.
        /// </summary>
        internal static string Translate(string sql)
        {
            bool ddl = Ddl.IsMatch(sql);
            var result = new StringBuilder();
            var code = new StringBuilder();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                int end = (c == '\'' || c == '"' || c == '[' || c == '#') ? Closing(sql, i) : -1;
                string literal = null;
                if (end > i)
                {
                    string body = sql.Substring(i + 1, end - i - 1);
                    DateTime date;
                    if (c == '"')
                        literal = Quote(body.Replace("\"\"", "\""));
                    else if (c == '#')
                        literal = TryParseDate(body, out date) ? Quote(FormatDate(date)) : null;
                    else
                        literal = sql.Substring(i, end - i + 1);
                }
                if (literal == null)
                {
                    code.Append(c);
                    i++;
                    continue;
                }
                AppendCode(result, code, ddl);
                result.Append(literal);
                i = end + 1;
            }
            AppendCode(result, code, ddl);

            string s = result.ToString();
            Match top = Top.Match(s);
            if (top.Success)
            {
                s = top.Groups[1].Value + s.Substring(top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[2].Value;
            }
            return s;
        }

        private static void AppendCode(StringBuilder result, StringBuilder code, bool ddl)
        {
            string s = IsNullFunction.Replace(DateFunction.Replace(code.ToString(), "(date('now','localtime'))"), "(($1) IS NULL)");
            if (ddl) s = TextType.Replace(s, m => (m.Groups[1].Value.Equals("Memo", StringComparison.OrdinalIgnoreCase) ? "LongText" : m.Value) + " COLLATE NOCASE");
            result.Append(NowFunction.Replace(s, "(datetime('now','localtime'))"));
            code.Clear();
        }

        private static int Closing(string sql, int start)
        {
            char open = sql[start];
            if (open == '[') return sql.IndexOf(']', start + 1);
            if (open == '#') return sql.IndexOf('#', start + 1);
            for (int j = start + 1; j < sql.Length; j++)
            {
                if (sql[j] != open) continue;
                if (j + 1 < sql.Length && sql[j + 1] == open) { j++; continue; }
                return j;
            }
            return -1;
        }

        internal static string Quote(string s)
        {
            return "'" + s.Replace("'", "''") + "'";
        }

        /// <summary>The form dates are stored in: date only when the time is midnight.</summary>
        internal static string FormatDate(DateTime d)
        {
            return d.TimeOfDay == TimeSpan.Zero ? d.ToString("yyyy-MM-dd", Inv) : d.ToString("yyyy-MM-dd HH:mm:ss", Inv);
        }

        /// <summary>ISO forms first, then US month/day order as Jet reads #dates#, then the local form.</summary>
        internal static bool TryParseDate(string s, out DateTime d)
        {
            s = s.Trim();
            return DateTime.TryParseExact(s, DateFormats, Inv, DateTimeStyles.None, out d)
                || DateTime.TryParse(s, Inv, DateTimeStyles.None, out d)
                || DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d);
        }

        /// <summary>The file named by Data Source in a Jet connection string.</summary>
        internal static string DataSource(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString ?? "" };
            object value;
            return builder.TryGetValue("Data Source", out value) ? FilePath(Convert.ToString(value)) : "";
        }

        /// <summary>A Windows path as native SQLite on Unix can open it (MONO_IOMAP does not reach it).</summary>
        internal static string FilePath(string path)
        {
            if (Path.DirectorySeparatorChar != '/' || path == null) return path;
            path = path.Replace('\\', '/');
            if (path.Length > 2 && path[1] == ':' && char.IsLetter(path[0]) && path[2] == '/') path = path.Substring(2);
            return path;
        }

        /// <summary>A parameter value as SQLite stores it for Jet.</summary>
        internal static object ToSqlite(object value)
        {
            if (value == null) return DBNull.Value;
            if (value is DateTime) return FormatDate((DateTime)value);
            if (value is bool) return (bool)value ? 1L : 0L;
            if (value is decimal) return (double)(decimal)value;
            return value;
        }

        /// <summary>
        /// The .NET type Jet gives for a declared column type; null for an unknown or missing
        /// type (a computed column), which then goes by the stored value.
        /// </summary>
        internal static Type TypeOf(string declared)
        {
            if (string.IsNullOrEmpty(declared)) return null;
            string name = declared.Split('(')[0].Trim().ToUpperInvariant();
            switch (name)
            {
                case "INT": case "INTEGER": case "LONG": case "COUNTER": case "AUTOINCREMENT":
                case "BYTE": case "SMALLINT": case "SHORT": case "TINYINT": case "BIGINT":
                    return typeof(int);
                case "DOUBLE": case "FLOAT": case "REAL": case "SINGLE": case "NUMBER": case "DOUBLE PRECISION":
                    return typeof(double);
                case "TEXT": case "MEMO": case "VARCHAR": case "CHAR": case "NVARCHAR": case "NCHAR":
                case "LONGTEXT": case "STRING":
                    return typeof(string);
                case "DATE": case "DATETIME": case "TIME": case "TIMESTAMP":
                    return typeof(DateTime);
                case "YESNO": case "BIT": case "BOOLEAN": case "LOGICAL":
                    return typeof(bool);
                case "CURRENCY": case "DECIMAL": case "MONEY": case "NUMERIC":
                    return typeof(decimal);
                case "BLOB": case "BINARY": case "VARBINARY": case "LONGBINARY": case "OLEOBJECT": case "IMAGE":
                    return typeof(byte[]);
            }
            return null;
        }

        /// <summary>A stored text as a date, for DATE columns.</summary>
        internal static object ParseStoredDate(string s)
        {
            DateTime d;
            return TryParseDate(s, out d) ? (object)d : s;
        }

        internal static double ParseDouble(string s)
        {
            double d;
            return double.TryParse(s, NumberStyles.Float, Inv, out d) ? d : double.Parse(s, CultureInfo.CurrentCulture);
        }
    }
}

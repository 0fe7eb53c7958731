// Stand-in for Microsoft SQL Server as the ViLis transfer screens reach it through System.Data.SqlClient. No SQL Server runs
// here: each catalog ("Initial Catalog") is the SQLite file <catalog>.mdf in one folder on this machine, named by the
// environment variable LIS_SQLSERVER_DIR (default: the folder SqlServer beside the executable). The host and instance of
// "Data Source" and the login are not used, so nothing outside this machine is called. The T-SQL the screens send is
// rewritten by TSql and then run through the Jet stand-in's translation (JetSql: TOP, + with text, LEN, LEFT, SELECT INTO,
// ALTER COLUMN).
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Data.SqlClient
{
    public sealed class SqlException : DbException
    {
        public SqlException(string message, Exception inner) : base(message, inner) { }
    }

    public sealed class SqlConnection : StandInConnection
    {
        internal readonly HashSet<string> Attached = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public SqlConnection(string connectionString) : base(connectionString) { }

        public override string DataSource => Part("Data Source");
        public override string Database => Part("Initial Catalog");
        public override string ServerVersion => "09.00.0000";

        // The file of a catalog, found whatever the case of its name.
        internal static string CatalogFile(string catalog)
        {
            string dir = Environment.GetEnvironmentVariable("LIS_SQLSERVER_DIR");
            if (string.IsNullOrEmpty(dir)) dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServer");
            string f = Directory.Exists(dir) ? Directory.GetFiles(dir, "*.mdf").FirstOrDefault(x =>
                string.Equals(Path.GetFileNameWithoutExtension(x), catalog, StringComparison.OrdinalIgnoreCase)) : null;
            return f ?? throw new SqlException("Cannot open database \"" + catalog + "\" requested by the login. The login failed.", null);
        }

        internal override DbException Error(string message, Exception inner) => new SqlException(message, inner);
        protected override string SQLiteFile() => CatalogFile(Database);
        public override void Close()
        {
            base.Close();
            Attached.Clear();
        }
        protected override DbCommand CreateDbCommand() => new SqlCommand(null, this);
    }

    public sealed class SqlParameter : StandInParameter
    {
        public SqlParameter() { }
        public SqlParameter(string parameterName, object value) { ParameterName = parameterName; Value = value; }
    }

    public sealed class SqlParameterCollection : StandInParameterCollection<SqlParameter>
    {
        protected override bool SameName(string a, string b) => string.Equals(a.TrimStart('@'), b.TrimStart('@'), StringComparison.OrdinalIgnoreCase);
    }

    public sealed class SqlCommand : StandInCommand<SqlConnection, SqlParameter, SqlParameterCollection>
    {
        public SqlCommand(string cmdText, SqlConnection connection) { CommandText = cmdText; Connection = connection; }

        T Run<T>(Func<SQLiteCommand, T> run)
        {
            if (Connection == null || Connection.Inner == null)
                throw new InvalidOperationException("ExecuteNonQuery requires an open and available Connection.");
            try
            {
                var values = new List<object>();
                string sql = TSql.Translate(Connection, CommandText, name =>
                {
                    int i = Parameters.IndexOf(name);
                    if (i < 0) throw new SqlException("Must declare the scalar variable \"@" + name + "\".", null);
                    object v = Parameters[i].Value;
                    values.Add(v is bool b ? (b ? 1 : 0) : v);
                });
                return JetSql.Execute(Connection.Inner, sql, values, run);
            }
            catch (SQLiteException e) { throw new SqlException(e.Message, e); }
        }
        public override int ExecuteNonQuery() => Run(c => c.ExecuteNonQuery());
        public override object ExecuteScalar() => Run(c => c.ExecuteScalar());
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Run(c => c.ExecuteReader(behavior & ~CommandBehavior.CloseConnection));
    }

    public sealed class SqlDataAdapter : DbDataAdapter
    {
        public SqlDataAdapter(SqlCommand selectCommand) { SelectCommand = selectCommand; }
        public new SqlCommand SelectCommand { get => (SqlCommand)base.SelectCommand; set => base.SelectCommand = value; }
    }

    // Rewrites the T-SQL the screens send into the SQLite dialect that JetSql takes further. String literals are set
    // aside while the statement is rewritten.
    internal static class TSql
    {
        static readonly Regex Literal = new Regex(@"(?<=(^|\W))N(?=')|'(?:[^']|'')*'", RegexOptions.IgnoreCase);
        static readonly Regex ThreePart = new Regex(@"(\[[^\]]+\]|\b\w+)\s*\.\s*(\[[^\]]*\]|\w*)\s*\.\s*(\[[^\]]+\]|\w+)");
        static readonly (Regex, string)[] Rules =
        {
            (new Regex(@"\b(\[dbo\]|dbo)\s*\.\s*(?=[\[\w])", RegexOptions.IgnoreCase), ""),
            (new Regex(@"\b(big)?int(\s+PRIMARY\s+KEY)?\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)(\s+NOT\s+NULL)?(\s+PRIMARY\s+KEY)?", RegexOptions.IgnoreCase), "INTEGER PRIMARY KEY"),
            (new Regex(@"\(\s*max\s*\)", RegexOptions.IgnoreCase), ""),
            (new Regex(@"\b(TEXTIMAGE_)?ON\s+\[PRIMARY\]", RegexOptions.IgnoreCase), ""),
            (new Regex(@"^(\s*insert)\s+(?!into\b)", RegexOptions.IgnoreCase), "$1 into "),
            (new Regex(@"\b(\d+)(?=[A-Za-z_])"), "$1 "),
        };

        internal static string Translate(SqlConnection c, string sql, Action<string> parameter)
        {
            var literals = new List<string>();
            string s = Literal.Replace(sql, m => { literals.Add(m.Value == "N" || m.Value == "n" ? "" : m.Value); return "\u0001" + (literals.Count - 1) + "\u0002"; });
            s = ThreePart.Replace(s, m => Catalog(c, m.Groups[1].Value.Trim('[', ']')) + m.Groups[3].Value);
            foreach (var (re, to) in Rules) s = re.Replace(s, to);
            s = OrderBy(s);
            s = Regex.Replace(s, @"@(\w+)", m => { parameter(m.Groups[1].Value); return "?"; });
            return Regex.Replace(s, "\u0001(\\d+)\u0002", m => literals[int.Parse(m.Groups[1].Value)]);
        }

        // Index of the first match of a keyword outside brackets, from start; -1 when none.
        static int TopLevel(string s, string word, int start)
        {
            var re = new Regex(@"\G" + word + @"\b", RegexOptions.IgnoreCase);
            int depth = 0;
            for (int i = start; i < s.Length; i++)
            {
                if (s[i] == '(') depth++;
                else if (s[i] == ')') depth--;
                else if (depth == 0 && (i == 0 || !char.IsLetterOrDigit(s[i - 1]) && s[i - 1] != '_') && re.Match(s, i).Success) return i;
            }
            return -1;
        }

        static List<string> Items(string s)
        {
            var items = new List<string>();
            int depth = 0, from = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '(') depth++;
                if (s[i] == ')') depth--;
                if (s[i] == ',' && depth == 0) { items.Add(s.Substring(from, i - from)); from = i + 1; }
            }
            items.Add(s.Substring(from));
            return items;
        }

        // SQL Server takes a bare name in ORDER BY for the selected column of that name (a.NguoiID); SQLite reads it
        // as a column of the tables, ambiguous where two of them have it: the name is qualified as selected.
        static string OrderBy(string s)
        {
            int select = TopLevel(s, "select", 0), from = TopLevel(s, "from", select + 1), order = TopLevel(s, @"order\s+by", 0);
            if (select < 0 || from < 0 || order < 0 || TopLevel(s, "union", 0) >= 0) return s;
            var named = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string item in Items(s.Substring(select + 6, from - select - 6)))
            {
                Match m = Regex.Match(item, @"^\s*(\w+)\.\[?(\w+)\]?\s*$");
                if (m.Success) named[m.Groups[2].Value] = m.Groups[1].Value + "." + m.Groups[2].Value;
            }
            int by = s.IndexOf("by", order, StringComparison.OrdinalIgnoreCase) + 2;
            var terms = Items(s.Substring(by)).Select(t => Regex.Replace(t, @"^(\s*)\[?(\w+)\]?(?=\s*(asc|desc)?\s*$)",
                m => named.TryGetValue(m.Groups[2].Value, out string q) ? m.Groups[1].Value + q : m.Value, RegexOptions.IgnoreCase));
            return s.Substring(0, by) + string.Join(",", terms);
        }

        // The prefix that names a table of another catalog: that catalog's file, attached to the connection.
        static string Catalog(SqlConnection c, string catalog)
        {
            if (string.Equals(catalog, c.Database, StringComparison.OrdinalIgnoreCase)) return "";
            if (c.Attached.Add(catalog))
                using (var cmd = new SQLiteCommand("ATTACH DATABASE @f AS [" + catalog + "]", c.Inner))
                {
                    cmd.Parameters.AddWithValue("@f", SqlConnection.CatalogFile(catalog));
                    cmd.ExecuteNonQuery();
                }
            return "[" + catalog + "].";
        }
    }
}

// Part of the Jet OLE DB stand-in (see OleDb.cs): rewrites the Access SQL that the programs send into SQLite SQL and
// gives SQLite the Access functions they call (Left, Right, Mid, Len, InStr, Val, CDate, CInt; IIf, Trim, Abs, Round and
// Replace are SQLite's own). Yes/No values are stored as Jet stores them: True = -1, False = 0.
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        sealed class Fn : SQLiteFunction
        {
            readonly Func<object[], object> f;
            readonly bool nulls;
            public Fn(Func<object[], object> f, bool nulls = false) { this.f = f; this.nulls = nulls; }
            public override object Invoke(object[] args) => !nulls && args.Any(a => a == null || a is DBNull) ? null : f(args);
        }

        static string S(object o) => o is double d ? d.ToString(CultureInfo.CurrentCulture) : Convert.ToString(o);
        static int N(object o) => Convert.ToInt32(o);
        static object InStr(string s, string find, int start)
        {
            if (start > s.Length) return 0;
            return s.IndexOf(find, start - 1, StringComparison.CurrentCultureIgnoreCase) + 1;
        }

        internal static void Bind(SQLiteConnection c)
        {
            void F(string name, int n, Func<object[], object> f) =>
                c.BindFunction(new SQLiteFunctionAttribute(name, n, FunctionType.Scalar), new Fn(f));
            F("jleft", 2, a => { string s = S(a[0]); return s.Substring(0, Math.Min(N(a[1]), s.Length)); });
            F("jright", 2, a => { string s = S(a[0]); return s.Substring(s.Length - Math.Min(N(a[1]), s.Length)); });
            F("mid", 2, a => { string s = S(a[0]); return N(a[1]) > s.Length ? "" : s.Substring(N(a[1]) - 1); });
            F("mid", 3, a => { string s = S(a[0]); int b = N(a[1]) - 1; return b >= s.Length ? "" : s.Substring(b, Math.Min(N(a[2]), s.Length - b)); });
            F("len", 1, a => (long)S(a[0]).Length);
            F("instr", 2, a => InStr(S(a[0]), S(a[1]), 1));
            F("instr", 3, a => InStr(S(a[1]), S(a[2]), N(a[0])));
            // Val here drops only spaces before reading the leading number and reads decimal
            // digits only, whereas Access's Val also strips tabs and line feeds and reads &H and
            // &O prefixes as hexadecimal and octal, so Val("&H10") gives 0 here but 16 in Access.
            F("val", 1, a =>
            {
                var m = Regex.Match(S(a[0]).Replace(" ", ""), @"^[-+]?\d*\.?\d*([eE][-+]?\d+)?");
                return double.TryParse(m.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double v) ? v : 0.0;
            });
            // Text is parsed with the invariant culture, which puts the month first, whereas
            // Access's CDate reads text by the system's regional settings; the result is stored as
            // text in DateFormat rather than as a Date value.
            F("cdate", 1, a => (a[0] is string t ? DateTime.Parse(t, CultureInfo.InvariantCulture) : Convert.ToDateTime(a[0])).ToString(DateFormat));
            F("cint", 1, a => (long)Math.Round(Convert.ToDouble(a[0], CultureInfo.InvariantCulture)));
            // The text that Access's & makes of a value: Null gives "", a whole number has no decimals.
            c.BindFunction(new SQLiteFunctionAttribute("jstr", 1, FunctionType.Scalar), new Fn(a => a[0] is DBNull ? "" : S(a[0]), true));
        }

        // A statement as tokens: kind 'w' space, 's' string literal, 'i' word, 'q' [name], 'p' punctuation, 'a' parameter.
        sealed class T { public char K; public string X; public T(char k, string x) { K = k; X = x; } }

        static List<T> Lex(string s)
        {
            var t = new List<T>();
            for (int i = 0; i < s.Length;)
            {
                char c = s[i];
                int j = i + 1;
                if (char.IsWhiteSpace(c))
                {
                    while (j < s.Length && char.IsWhiteSpace(s[j])) j++;
                    t.Add(new T('w', s.Substring(i, j - i)));
                }
                else if (c == '\'' || c == '"')
                {
                    var b = new StringBuilder();
                    for (; j < s.Length; j++)
                    {
                        if (s[j] == c) { if (j + 1 < s.Length && s[j + 1] == c) j++; else break; }
                        b.Append(s[j]);
                    }
                    j = Math.Min(j + 1, s.Length);
                    t.Add(new T('s', "'" + b.ToString().Replace("'", "''") + "'"));
                }
                else if (c == '[')
                {
                    j = s.IndexOf(']', i) + 1;
                    if (j == 0) j = s.Length;
                    t.Add(new T('q', s.Substring(i, j - i)));
                }
                else if (c == '#' && s.IndexOf('#', j) > 0
                         && DateTime.TryParse(s.Substring(j, s.IndexOf('#', j) - j), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d))
                {
                    j = s.IndexOf('#', j) + 1;
                    t.Add(new T('s', "'" + d.ToString(DateFormat) + "'"));
                }
                else if (char.IsLetterOrDigit(c) || c == '_')
                {
                    while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '$')) j++;
                    t.Add(new T('i', s.Substring(i, j - i)));
                }
                else if (c == '?' || (c == '@' && j < s.Length && char.IsLetter(s[j])))
                {
                    while (c == '@' && j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_')) j++;
                    t.Add(new T('a', "?"));
                }
                else
                {
                    if (j < s.Length && "<>".IndexOf(c) >= 0 && "=>".IndexOf(s[j]) >= 0) j++;
                    t.Add(new T('p', s.Substring(i, j - i)));
                }
                i = j;
            }
            return t;
        }

        static bool Is(T t, string word) => t != null && t.K == 'i' && string.Equals(t.X, word, StringComparison.OrdinalIgnoreCase);
        static bool Is(T t, char k, string x) => t != null && t.K == k && t.X == x;
        // The next (or previous) token that is not space.
        static int Next(List<T> t, int i, int step = 1)
        {
            for (i += step; i >= 0 && i < t.Count; i += step) if (t[i].K != 'w') return i;
            return -1;
        }
        static T At(List<T> t, int i) => i >= 0 && i < t.Count ? t[i] : null;
        // Index of the bracket that closes the one at i (step 1) or opens the one at i (step -1).
        static int Match(List<T> t, int i, int step)
        {
            int depth = 0;
            for (; i >= 0 && i < t.Count; i += step)
            {
                if (Is(t[i], 'p', "(")) depth += step;
                if (Is(t[i], 'p', ")")) depth -= step;
                if (depth == 0) return i;
            }
            return step > 0 ? t.Count - 1 : 0;
        }

        static readonly HashSet<string> Stops = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "select", "distinct", "as", "from", "where", "and", "or", "not", "on", "set", "by", "having", "like", "is", "in",
          "between", "values", "union", "when", "then", "else", "end", "case", "into", "order", "group", "join" };

        // The last token of the operand of & that starts at i and runs in direction step: arithmetic binds tighter.
        static int Operand(List<T> t, int i, int step)
        {
            int last = i;
            for (; i >= 0 && i < t.Count; i += step)
            {
                T x = t[i];
                if (x.K == 'w') continue;
                if (Is(x, 'p', step < 0 ? "(" : ")")) break;
                if (Is(x, 'p', step < 0 ? ")" : "(")) { last = i = Match(t, i, step); continue; }
                if (x.K == 'p' && !".+-*/".Contains(x.X) || x.K == 'i' && Stops.Contains(x.X)) break;
                last = i;
            }
            return last;
        }

        internal sealed class Statement
        {
            public string Sql, Into, AlterTable, AlterColumn, AlterType, AddCounter, FirstArm;
        }

        internal static Statement Translate(string sql)
        {
            var t = Lex(sql);
            var st = new Statement();
            int first = Next(t, -1);
            bool ddl = Is(At(t, first), "create") || Is(At(t, first), "alter");
            bool primary = t.Any(x => Is(x, "primary"));
            int param = 0;
            for (int i = 0; i < t.Count; i++)
            {
                T x = t[i];
                int n = Next(t, i);
                if (x.K == 'a') x.X = "@p" + param++;
                else if (Is(x, "true")) x.X = "-1";
                else if (Is(x, "false")) x.X = "0";
                else if ((Is(x, "left") || Is(x, "right")) && Is(At(t, n), 'p', "(")) x.X = "j" + x.X;
                else if (Is(x, "like") && At(t, n)?.K == 's') t[n].X = t[n].X.Replace('*', '%').Replace('?', '_');
                else if (Is(x, "delete") && Is(At(t, n), 'p', "*")) t[n].X = "";
                else if (Is(x, "union"))
                {
                    if (Is(At(t, n), "all")) n = Next(t, n);
                    if (Is(At(t, n), 'p', "(") && Is(At(t, Next(t, n)), "select")) { t[Match(t, n, 1)].X = ""; t[n].X = ""; }
                }
                else if (Is(x, "top") && At(t, n)?.K == 'i' && char.IsDigit(t[n].X[0]))
                {
                    int end = i, depth = 0;
                    for (; end < t.Count && depth >= 0; end++) depth += Is(t[end], 'p', "(") ? 1 : Is(t[end], 'p', ")") ? -1 : 0;
                    if (depth < 0) end--;
                    while (end > n && (t[end - 1].K == 'w' || Is(t[end - 1], 'p', ";"))) end--;
                    // LIMIT returns exactly n rows, unlike Access's TOP n, which also returns
                    // every further row that ties with the last one on the ORDER BY columns, so a
                    // query with ties can return fewer rows here than in Access.
                    t.Insert(end, new T('w', " LIMIT " + t[n].X + " "));
                    x.X = t[n].X = "";
                }
                else if (x.X == "+" && (At(t, n)?.K == 's' || At(t, Next(t, i, -1))?.K == 's')) x.X = "||";
                else if (Is(x, "into") && Is(At(t, first), "select") && st.Into == null)
                {
                    st.Into = t[n].X;
                    x.X = t[n].X = "";
                }
                else if (ddl && (Is(x, "autoincrement") || Is(x, "counter")))
                {
                    if (Is(At(t, first), "alter") && st.AlterColumn == null)
                    {
                        st.AlterTable = t[Next(t, Next(t, first))].X;
                        st.AddCounter = t[Next(t, i, -1)].X.Trim('[', ']');
                    }
                    x.X = primary ? "INTEGER" : "INTEGER PRIMARY KEY AUTOINCREMENT";
                }
                else if (ddl && Is(x, "number")) x.X = "DOUBLE";
                // A Yes/No field is never Null: a new row, or a Null given it, holds False.
                else if (ddl && Is(x, "yesno")) x.X += " NOT NULL ON CONFLICT REPLACE DEFAULT 0";
                // Jet compares a function's text with a number as numbers (Trim(ToBD) = 5): a NUMERIC-typed number makes
                // SQLite convert the text.
                else if (x.K == 'p' && "= <> < > <= >=".Split(' ').Contains(x.X) && At(t, n)?.K == 'i' && char.IsDigit(t[n].X[0])
                         && Is(At(t, Next(t, i, -1)), 'p', ")") && At(t, Next(t, Match(t, Next(t, i, -1), -1), -1)) is T f
                         && f.K == 'i' && !Stops.Contains(f.X))
                {
                    int e = n;
                    while (e + 1 < t.Count && (Is(t[e + 1], 'p', ".") || t[e + 1].K == 'i' && char.IsDigit(t[e + 1].X[0]))) e++;
                    t[n].X = "CAST(" + t[n].X;
                    t[e].X += " AS NUMERIC)";
                }
                else if (ddl && Is(x, "alter") && i != first && Is(At(t, n), "column"))
                {
                    int c = Next(t, n);
                    st.AlterTable = t[Next(t, Next(t, first))].X;
                    st.AlterColumn = t[c].X.Trim('[', ']');
                    st.AlterType = string.Concat(t.Skip(c + 1).Select(y => y.X)).Trim();
                }
            }
            // The first SELECT of a UNION, which gives the columns their types.
            int level = 0, union = t.FindIndex(y => (level += Is(y, 'p', "(") ? 1 : Is(y, 'p', ")") ? -1 : 0) == 0 && Is(y, "union"));
            // Access names a column given plainly (Ho_CSD, c.Ho_CSD, [Ho_CSD]) as the query writes it, SQLite as the table does.
            for (int i = 0; i < t.Count; i++)
            {
                if (!Is(t[i], "select")) continue;
                var item = new List<int>();
                for (int j = i + 1, depth = 0; j <= t.Count && depth >= 0; j++)
                {
                    T y = At(t, j);
                    if (y != null && y.K != 'w' && y.X != "" && item.Count == 0 && (Is(y, "distinct") || Is(y, "all"))) continue;
                    if (y == null || depth == 0 && (Is(y, 'p', ",") || Is(y, 'p', ")") || Is(y, "from") || Is(y, "union") || Is(y, 'p', ";")))
                    {
                        bool name(int k) => t[k].K == 'q' || t[k].K == 'i' && (char.IsLetter(t[k].X[0]) || t[k].X[0] == '_') && !Stops.Contains(t[k].X);
                        if (item.Count == 1 && name(item[0]) || item.Count == 3 && name(item[0]) && Is(t[item[1]], 'p', ".") && name(item[2]))
                            t[item.Last()].X += " AS " + (t[item.Last()].K == 'q' ? t[item.Last()].X : "[" + t[item.Last()].X + "]");
                        item.Clear();
                        if (y == null || !Is(y, 'p', ",")) break;
                        continue;
                    }
                    if (Is(y, 'p', "(")) depth++;
                    if (Is(y, 'p', ")")) depth--;
                    if (y.K != 'w' && y.X != "") item.Add(j);
                }
            }
            // Access's & joins the text of its operands, taking Null as "".
            var opens = new HashSet<int>();
            var closes = new HashSet<int>();
            for (int i = 0; i < t.Count; i++)
            {
                if (!Is(t[i], 'p', "&")) continue;
                t[i].X = "||";
                int l = Next(t, i, -1), r = Next(t, i);
                opens.Add(Operand(t, l, -1)); closes.Add(l);
                opens.Add(r); closes.Add(Operand(t, r, 1));
            }
            // Each operand of & is wrapped in jstr, so an expression whose operands are all Null
            // gives "" here, whereas Access's & gives Null when both operands are Null.
            foreach (int i in opens) t[i].X = "jstr(" + t[i].X;
            foreach (int i in closes) t[i].X += ")";
            st.Sql = string.Concat(t.Select(y => y.X));
            if (union > 0) st.FirstArm = string.Concat(t.Take(union).Select(y => y.X));
            return st;
        }

        static SQLiteCommand Command(SQLiteConnection c, string sql, IList<object> values)
        {
            var cmd = new SQLiteCommand(sql, c);
            for (int i = 0; i < values.Count; i++)
            {
                object v = values[i];
                if (v is bool b) v = b ? -1 : 0;
                else if (v is DateTime d) v = d.ToString(DateFormat);
                cmd.Parameters.AddWithValue("@p" + i, v ?? DBNull.Value);
            }
            return cmd;
        }

        internal static R Execute<R>(SQLiteConnection c, string sql, IList<object> values, Func<SQLiteCommand, R> run)
        {
            Statement st = Translate(sql);
            if (st.AlterColumn != null || st.AddCounter != null)
            {
                if (st.AddCounter != null) AddCounter(c, st.AlterTable.Trim('[', ']'), st.AddCounter);
                else AlterColumn(c, st.AlterTable.Trim('[', ']'), st.AlterColumn, st.AlterType);
                return run(new SQLiteCommand("SELECT 0 WHERE 0", c));
            }
            if (st.Into == null)
                using (var cmd = Command(c, st.Sql, values)) return run(cmd);
            // SELECT ... INTO: a new table with the columns (and declared types) of the query, then its rows.
            // SQLite gives the declared types of a compound SELECT, not of SELECT * FROM (compound).
            var cols = new List<string>();
            Match inner = Regex.Match(st.Sql, @"^\s*select\s+\*\s+from\s*\((.*)\)\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            using (var cmd = Command(c, inner.Success ? inner.Groups[1].Value : st.Sql, values))
            using (var r = cmd.ExecuteReader(CommandBehavior.SchemaOnly))
                for (int i = 0; i < r.FieldCount; i++)
                {
                    string name = r.GetName(i), type = r.GetDataTypeName(i);
                    while (cols.Any(x => x.StartsWith("[" + name + "]", StringComparison.OrdinalIgnoreCase))) name += "1";
                    cols.Add("[" + name + "] " + (Regex.IsMatch(type, @"^[\w() ]+$") ? type : ""));
                }
            string into = st.Into.StartsWith("[") ? st.Into : "[" + st.Into + "]";
            using (var cmd = new SQLiteCommand("CREATE TABLE " + into + " (" + string.Join(", ", cols) + ")", c)) cmd.ExecuteNonQuery();
            using (var cmd = Command(c, "INSERT INTO " + into + " " + st.Sql, values)) return run(cmd);
        }

        // The types of a UNION's columns, as Jet gives them: those of its first SELECT (run on the command's parameters).
        internal static Type[] Types(SQLiteCommand c, string firstArm)
        {
            string all = c.CommandText;
            c.CommandText = firstArm;
            Type[] types;
            using (var r = c.ExecuteReader()) types = r.Read() ? Enumerable.Range(0, r.FieldCount).Select(r.GetFieldType).ToArray() : null;
            c.CommandText = all;
            return types;
        }

        static string TableSql(SQLiteConnection c, string table)
        {
            using (var cmd = new SQLiteCommand("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @t COLLATE NOCASE", c))
            {
                cmd.Parameters.AddWithValue("@t", table);
                return cmd.ExecuteScalar() as string ?? throw new SQLiteException("no such table: " + table);
            }
        }

        // ALTER TABLE ... ADD column COUNTER: SQLite cannot add a key column, so the table is built again with the column
        // last; the rows keep their order and are numbered 1..n, as Jet numbers them, and new rows take the next numbers.
        static void AddCounter(SQLiteConnection c, string table, string column)
        {
            string sql = TableSql(c, table), tmp = "[" + table + "$jet]";
            int open = sql.IndexOf('(');
            using (var cmd = new SQLiteCommand("CREATE TABLE " + tmp + " " + sql.Substring(open, sql.LastIndexOf(')') - open)
                + ", [" + column + "] INTEGER PRIMARY KEY AUTOINCREMENT); INSERT INTO " + tmp + " SELECT *, NULL FROM [" + table
                + "] ORDER BY rowid; DROP TABLE [" + table + "]; PRAGMA legacy_alter_table = ON; ALTER TABLE " + tmp
                + " RENAME TO [" + table + "]; PRAGMA legacy_alter_table = OFF;", c)) cmd.ExecuteNonQuery();
        }

        // ALTER TABLE ... ALTER COLUMN: SQLite has none, so the column's declaration is rewritten in the schema.
        static void AlterColumn(SQLiteConnection c, string table, string column, string type)
        {
            string sql = TableSql(c, table);
            int open = sql.IndexOf('('), depth = 0, start = open + 1;
            var parts = new List<string>();
            for (int i = start; i < sql.Length; i++)
            {
                if (sql[i] == '(') depth++;
                if (sql[i] == ')' && depth-- == 0 || sql[i] == ',' && depth == 0) { parts.Add(sql.Substring(start, i - start)); start = i + 1; }
            }
            int k = parts.FindIndex(p => string.Equals(Regex.Match(p, @"^\s*[\[""`]?([^\]""`\s]+)").Groups[1].Value, column, StringComparison.OrdinalIgnoreCase));
            if (k < 0) throw new SQLiteException("no such column: " + column);
            parts[k] = " [" + column + "] " + Translate("CREATE " + type).Sql.Substring(7);
            string created = sql.Substring(0, open + 1) + string.Join(",", parts) + ")";
            long version;
            using (var cmd = new SQLiteCommand("PRAGMA schema_version", c)) version = (long)cmd.ExecuteScalar();
            using (var cmd = new SQLiteCommand("PRAGMA writable_schema = ON; UPDATE sqlite_master SET sql = @s WHERE type = 'table' AND name = @t COLLATE NOCASE; PRAGMA schema_version = " + (version + 1) + "; PRAGMA writable_schema = OFF;", c))
            {
                cmd.Parameters.AddWithValue("@s", created);
                cmd.Parameters.AddWithValue("@t", table);
                cmd.ExecuteNonQuery();
            }
        }
    }
}

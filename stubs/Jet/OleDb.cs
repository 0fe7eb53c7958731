// Stand-in for the Microsoft Jet OLE DB 4.0 provider (System.Data.OleDb), which Mono lacks. The .mdb file named by
// "Data Source" is an SQLite database opened through System.Data.SQLite; the Access SQL the programs send is rewritten
// by JetSql. A connection string with "Extended Properties=Excel ..." reads the workbook (see JetExcel).
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq;

namespace System.Data.OleDb
{
    public sealed class OleDbException : DbException
    {
        /// <summary>
        /// The constructor is public here, while the library's OleDbException has no public
        /// constructor and is only raised by the provider.
        /// </summary>
        public OleDbException(string message, Exception inner) : base(message, inner) { }
    }

    public sealed class OleDbConnection : StandInConnection
    {
        public OleDbConnection(string connectionString) : base(connectionString) { }

        public override string DataSource => Part("Data Source").Replace('\\', '/');
        public override string Database => DataSource;
        public override string ServerVersion => "04.00.0000";
        bool Excel => Part("Extended Properties").IndexOf("Excel", StringComparison.OrdinalIgnoreCase) >= 0;

        internal override DbException Error(string message, Exception inner) => new OleDbException(message, inner);
        protected override string SQLiteFile()
        {
            string path = DataSource;
            if (!File.Exists(path)) throw new OleDbException("Could not find file '" + path + "'.", null);
            return Excel ? ":memory:" : path;
        }
        protected override void Load(SQLiteConnection c)
        {
            if (Excel) JetExcel.Load(c, DataSource, Part("Extended Properties").IndexOf("HDR=No", StringComparison.OrdinalIgnoreCase) < 0);
        }
        protected override DbCommand CreateDbCommand() => new OleDbCommand(null, this);
    }

    public sealed class OleDbParameter : StandInParameter { }

    public sealed class OleDbParameterCollection : StandInParameterCollection<OleDbParameter> { }

    public sealed class OleDbCommand : StandInCommand<OleDbConnection, OleDbParameter, OleDbParameterCollection>
    {
        public OleDbCommand() { }
        public OleDbCommand(string cmdText) { CommandText = cmdText; }
        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; Connection = connection; }

        // Runs the translated statement; a SELECT ... INTO, ALTER COLUMN or ADD ... COUNTER is carried out by JetSql itself.
        T Run<T>(Func<SQLiteCommand, T> run)
        {
            if (Connection == null || Connection.Inner == null)
                throw new InvalidOperationException("The connection is not open.");
            try
            {
                var values = new List<object>();
                foreach (OleDbParameter p in Parameters) values.Add(p.Value);
                return JetSql.Execute(Connection.Inner, CommandText, values, run);
            }
            catch (SQLiteException e) { throw new OleDbException(e.Message, e); }
        }
        public override int ExecuteNonQuery() => Run(c => c.ExecuteNonQuery());
        public override object ExecuteScalar() => Run(c => c.ExecuteScalar());
        public new OleDbDataReader ExecuteReader() => (OleDbDataReader)ExecuteReader(CommandBehavior.Default);
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            string firstArm = JetSql.Translate(CommandText).FirstArm;
            Type[] types = null;
            DbDataReader r = Run(c =>
            {
                if (firstArm != null) types = JetSql.Types(c, firstArm);
                return c.ExecuteReader(behavior & ~CommandBehavior.CloseConnection);
            });
            return new OleDbDataReader(r, (behavior & CommandBehavior.CloseConnection) != 0 ? Connection : null, types);
        }
    }

    // Reads its rows at once: SQLite keeps the file locked against writers while a statement runs, and Jet lets a program
    // write while its readers are open. The SQLite reader stays open for the names of the columns.
    public sealed class OleDbDataReader : DbDataReader
    {
        readonly DbDataReader r;
        readonly OleDbConnection closeWith;
        readonly Type[] types;
        readonly List<object[]> rows = new List<object[]>();
        int row = -1;
        internal OleDbDataReader(DbDataReader reader, OleDbConnection closeWith, Type[] types)
        {
            r = reader; this.closeWith = closeWith;
            this.types = types ?? Enumerable.Range(0, r.FieldCount).Select(r.GetFieldType).ToArray();
            while (r.Read())
            {
                rows.Add(new object[r.FieldCount]);
                r.GetValues(rows[rows.Count - 1]);
            }
        }
        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));
        public override int Depth => r.Depth;
        public override int FieldCount => r.FieldCount;
        public override bool HasRows => rows.Count > 0;
        public override bool IsClosed => r.IsClosed;
        public override int RecordsAffected => r.RecordsAffected;
        public override bool GetBoolean(int ordinal) => Convert.ToBoolean(GetValue(ordinal));
        public override byte GetByte(int ordinal) => Convert.ToByte(GetValue(ordinal));
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => Copy((byte[])GetValue(ordinal), dataOffset, buffer, bufferOffset, length);
        public override char GetChar(int ordinal) => Convert.ToChar(GetValue(ordinal));
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => Copy(GetString(ordinal).ToCharArray(), dataOffset, buffer, bufferOffset, length);
        static long Copy<T>(T[] a, long from, T[] to, int at, int length)
        {
            if (to == null) return a.Length;
            length = (int)Math.Max(0, Math.Min(length, a.Length - from));
            Array.Copy(a, from, to, at, length);
            return length;
        }
        public override string GetDataTypeName(int ordinal) => r.GetDataTypeName(ordinal);
        public override DateTime GetDateTime(int ordinal) => Convert.ToDateTime(GetValue(ordinal));
        public override decimal GetDecimal(int ordinal) => Convert.ToDecimal(GetValue(ordinal));
        public override double GetDouble(int ordinal) => Convert.ToDouble(GetValue(ordinal));
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
        public override Type GetFieldType(int ordinal) => types[ordinal];
        public override float GetFloat(int ordinal) => Convert.ToSingle(GetValue(ordinal));
        public override Guid GetGuid(int ordinal) => (Guid)GetValue(ordinal);
        public override short GetInt16(int ordinal) => Convert.ToInt16(GetValue(ordinal));
        public override int GetInt32(int ordinal) => Convert.ToInt32(GetValue(ordinal));
        public override long GetInt64(int ordinal) => Convert.ToInt64(GetValue(ordinal));
        public override string GetName(int ordinal) => r.GetName(ordinal);
        public override int GetOrdinal(string name) => r.GetOrdinal(name);
        public override DataTable GetSchemaTable() => r.GetSchemaTable();
        public override string GetString(int ordinal) => (string)GetValue(ordinal);
        /// <summary>
        /// Calling this before Read, or after Read has returned false, fails with the list's
        /// ArgumentOutOfRangeException, whereas the library's reader throws
        /// InvalidOperationException because no data exists for the row.
        /// </summary>
        public override object GetValue(int ordinal) => rows[row][ordinal];
        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            Array.Copy(rows[row], values, n);
            return n;
        }
        public override bool IsDBNull(int ordinal) => GetValue(ordinal) is DBNull;
        /// <summary>
        /// Only the SQLite reader moves on, so Read and the getters keep serving the rows loaded at
        /// construction, unlike the library's reader, where they then give the next result set.
        /// </summary>
        public override bool NextResult() => r.NextResult();
        public override bool Read() => ++row < rows.Count;
        public override void Close() { r.Close(); closeWith?.Close(); }
    }

    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection) { SelectCommand = new OleDbCommand(selectCommandText, selectConnection); }
        public OleDbDataAdapter(string selectCommandText, string selectConnectionString) : this(selectCommandText, new OleDbConnection(selectConnectionString)) { }
        public new OleDbCommand SelectCommand { get => (OleDbCommand)base.SelectCommand; set => base.SelectCommand = value; }
        /// <summary>
        /// The event uses the general EventHandler with RowUpdatingEventArgs rather than the
        /// library's OleDbRowUpdatingEventHandler with OleDbRowUpdatingEventArgs.
        /// </summary>
        public event EventHandler<RowUpdatingEventArgs> RowUpdating;
        protected override void OnRowUpdating(RowUpdatingEventArgs value) => RowUpdating?.Invoke(this, value);
    }

    public sealed class OleDbCommandBuilder : DbCommandBuilder
    {
        // Rows are found by their key alone, as Jet compares the stored values itself.
        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            // The library's builder starts with CompareAllSearchableValues instead.
            QuotePrefix = "["; QuoteSuffix = "]"; ConflictOption = ConflictOption.OverwriteChanges;
            DataAdapter = adapter;
        }
        /// <summary>
        /// The empty body leaves each generated parameter at its defaults, while the library's
        /// builder sets its type, size, precision and scale from the schema row.
        /// </summary>
        protected override void ApplyParameterInfo(DbParameter parameter, DataRow datarow, StatementType statementType, bool whereClause) { }
        protected override string GetParameterName(int parameterOrdinal) => "p" + parameterOrdinal;
        protected override string GetParameterName(string parameterName) => parameterName;
        protected override string GetParameterPlaceholder(int parameterOrdinal) => "?";
        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            if (adapter == DataAdapter) ((OleDbDataAdapter)adapter).RowUpdating -= Updating;
            else ((OleDbDataAdapter)adapter).RowUpdating += Updating;
        }
        void Updating(object sender, RowUpdatingEventArgs e) => RowUpdatingHandler(e);
    }
}

// Stand-in for the Microsoft Jet OLE DB 4.0 provider (System.Data.OleDb), which Mono lacks. The .mdb file named by
// "Data Source" is an SQLite database opened through System.Data.SQLite; the Access SQL the programs send is rewritten
// by JetSql. A connection string with "Extended Properties=Excel ..." reads the workbook (see JetExcel).
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;

namespace System.Data.OleDb
{
    public sealed class OleDbException : DbException
    {
        public OleDbException(string message, Exception inner) : base(message, inner) { }
    }

    public sealed class OleDbConnection : DbConnection
    {
        string cs = "";
        internal SQLiteConnection Inner;

        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { cs = connectionString; }

        public override string ConnectionString { get => cs; set => cs = value; }
        string Part(string key)
        {
            var b = new DbConnectionStringBuilder { ConnectionString = cs };
            return b.TryGetValue(key, out object v) ? v.ToString().Trim() : "";
        }
        public override string DataSource => Part("Data Source").Replace('\\', '/');
        public override string Database => DataSource;
        public override string ServerVersion => "04.00.0000";
        public override ConnectionState State => Inner == null ? ConnectionState.Closed : ConnectionState.Open;
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        public override void Open()
        {
            if (Inner != null) throw new InvalidOperationException("The connection is already open.");
            string path = DataSource;
            if (!File.Exists(path)) throw new OleDbException("Could not find file '" + path + "'.", null);
            bool excel = Part("Extended Properties").IndexOf("Excel", StringComparison.OrdinalIgnoreCase) >= 0;
            var c = new SQLiteConnection("Data Source=" + (excel ? ":memory:" : path) + ";DateTimeFormat=InvariantCulture");
            try
            {
                c.Open();
                JetSql.Bind(c);
                if (excel) JetExcel.Load(c, path, Part("Extended Properties").IndexOf("HDR=No", StringComparison.OrdinalIgnoreCase) < 0);
            }
            catch (Exception e) when (!(e is OleDbException))
            {
                c.Dispose();
                throw new OleDbException(e.Message, e);
            }
            Inner = c;
        }
        public override void Close()
        {
            if (Inner == null) return;
            Inner.Dispose();
            Inner = null;
        }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction(isolationLevel);
        protected override DbCommand CreateDbCommand() => new OleDbCommand(null, this);
        public new OleDbCommand CreateCommand() => new OleDbCommand(null, this);
        protected override void Dispose(bool disposing) { if (disposing) Close(); base.Dispose(disposing); }
    }

    public sealed class OleDbParameter : DbParameter
    {
        public OleDbParameter() { }
        public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }
        public override DbType DbType { get; set; } = DbType.Object;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; } = "";
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        public override void ResetDbType() { DbType = DbType.Object; }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        readonly List<OleDbParameter> list = new List<OleDbParameter>();
        public OleDbParameter Add(OleDbParameter value) { list.Add(value); return value; }
        public OleDbParameter AddWithValue(string parameterName, object value) => Add(new OleDbParameter(parameterName, value));
        public new OleDbParameter this[int index] { get => list[index]; set => list[index] = value; }
        public override int Add(object value) { list.Add((OleDbParameter)value); return list.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() => list.Clear();
        public override bool Contains(object value) => list.Contains((OleDbParameter)value);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)list).CopyTo(array, index);
        public override int Count => list.Count;
        public override IEnumerator GetEnumerator() => list.GetEnumerator();
        protected override DbParameter GetParameter(int index) => list[index];
        protected override DbParameter GetParameter(string parameterName) => list[IndexOf(parameterName)];
        public override int IndexOf(object value) => list.IndexOf((OleDbParameter)value);
        public override int IndexOf(string parameterName) => list.FindIndex(p => p.ParameterName == parameterName);
        public override void Insert(int index, object value) => list.Insert(index, (OleDbParameter)value);
        public override void Remove(object value) => list.Remove((OleDbParameter)value);
        public override void RemoveAt(int index) => list.RemoveAt(index);
        public override void RemoveAt(string parameterName) => list.RemoveAt(IndexOf(parameterName));
        protected override void SetParameter(int index, DbParameter value) => list[index] = (OleDbParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => list[IndexOf(parameterName)] = (OleDbParameter)value;
        public override object SyncRoot => list;
    }

    public sealed class OleDbCommand : DbCommand
    {
        readonly OleDbParameterCollection parameters = new OleDbParameterCollection();
        public OleDbCommand() { }
        public OleDbCommand(string cmdText) { CommandText = cmdText; }
        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; Connection = connection; }

        public override string CommandText { get; set; } = "";
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OleDbConnection Connection { get; set; }
        protected override DbConnection DbConnection { get => Connection; set => Connection = (OleDbConnection)value; }
        public new OleDbParameterCollection Parameters => parameters;
        protected override DbParameterCollection DbParameterCollection => parameters;
        protected override DbTransaction DbTransaction { get; set; }
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => new OleDbParameter();

        // Runs the translated statement; a SELECT ... INTO, ALTER COLUMN or ADD ... COUNTER is carried out by JetSql itself.
        T Run<T>(Func<SQLiteCommand, T> run)
        {
            if (Connection == null || Connection.Inner == null)
                throw new InvalidOperationException("The connection is not open.");
            try
            {
                var values = new List<object>();
                foreach (OleDbParameter p in parameters) values.Add(p.Value);
                return JetSql.Execute(Connection.Inner, CommandText, values, run);
            }
            catch (SQLiteException e) { throw new OleDbException(e.Message, e); }
        }
        public override int ExecuteNonQuery() => Run(c => c.ExecuteNonQuery());
        public override object ExecuteScalar() => Run(c => c.ExecuteScalar());
        public new OleDbDataReader ExecuteReader() => ExecuteReader(CommandBehavior.Default);
        public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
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
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => ExecuteReader(behavior);
    }

    public sealed class OleDbDataReader : DbDataReader
    {
        readonly DbDataReader r;
        readonly OleDbConnection closeWith;
        readonly Type[] types;
        internal OleDbDataReader(DbDataReader reader, OleDbConnection closeWith, Type[] types) { r = reader; this.closeWith = closeWith; this.types = types; }
        public override object this[int ordinal] => r[ordinal];
        public override object this[string name] => r[name];
        public override int Depth => r.Depth;
        public override int FieldCount => r.FieldCount;
        public override bool HasRows => r.HasRows;
        public override bool IsClosed => r.IsClosed;
        public override int RecordsAffected => r.RecordsAffected;
        public override bool GetBoolean(int ordinal) => r.GetBoolean(ordinal);
        public override byte GetByte(int ordinal) => r.GetByte(ordinal);
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => r.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override char GetChar(int ordinal) => r.GetChar(ordinal);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => r.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        public override string GetDataTypeName(int ordinal) => r.GetDataTypeName(ordinal);
        public override DateTime GetDateTime(int ordinal) => r.GetDateTime(ordinal);
        public override decimal GetDecimal(int ordinal) => r.GetDecimal(ordinal);
        public override double GetDouble(int ordinal) => r.GetDouble(ordinal);
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
        public override Type GetFieldType(int ordinal) => types?[ordinal] ?? r.GetFieldType(ordinal);
        public override float GetFloat(int ordinal) => r.GetFloat(ordinal);
        public override Guid GetGuid(int ordinal) => r.GetGuid(ordinal);
        public override short GetInt16(int ordinal) => r.GetInt16(ordinal);
        public override int GetInt32(int ordinal) => r.GetInt32(ordinal);
        public override long GetInt64(int ordinal) => r.GetInt64(ordinal);
        public override string GetName(int ordinal) => r.GetName(ordinal);
        public override int GetOrdinal(string name) => r.GetOrdinal(name);
        public override DataTable GetSchemaTable() => r.GetSchemaTable();
        public override string GetString(int ordinal) => r.GetString(ordinal);
        public override object GetValue(int ordinal) => r.GetValue(ordinal);
        public override int GetValues(object[] values) => r.GetValues(values);
        public override bool IsDBNull(int ordinal) => r.IsDBNull(ordinal);
        public override bool NextResult() => r.NextResult();
        public override bool Read() => r.Read();
        public override void Close() { r.Close(); closeWith?.Close(); }
    }

    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter() { }
        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection) { SelectCommand = new OleDbCommand(selectCommandText, selectConnection); }
        public OleDbDataAdapter(string selectCommandText, string selectConnectionString) : this(selectCommandText, new OleDbConnection(selectConnectionString)) { }
        public new OleDbCommand SelectCommand { get => (OleDbCommand)base.SelectCommand; set => base.SelectCommand = value; }
        public new OleDbCommand InsertCommand { get => (OleDbCommand)base.InsertCommand; set => base.InsertCommand = value; }
        public new OleDbCommand UpdateCommand { get => (OleDbCommand)base.UpdateCommand; set => base.UpdateCommand = value; }
        public new OleDbCommand DeleteCommand { get => (OleDbCommand)base.DeleteCommand; set => base.DeleteCommand = value; }
        public event EventHandler<RowUpdatingEventArgs> RowUpdating;
        protected override void OnRowUpdating(RowUpdatingEventArgs value) => RowUpdating?.Invoke(this, value);
    }

    public sealed class OleDbCommandBuilder : DbCommandBuilder
    {
        // Rows are found by their key alone, as Jet compares the stored values itself.
        public OleDbCommandBuilder() { QuotePrefix = "["; QuoteSuffix = "]"; ConflictOption = ConflictOption.OverwriteChanges; }
        public OleDbCommandBuilder(OleDbDataAdapter adapter) : this() { DataAdapter = adapter; }
        public new OleDbCommand GetInsertCommand() => (OleDbCommand)base.GetInsertCommand();
        public new OleDbCommand GetUpdateCommand() => (OleDbCommand)base.GetUpdateCommand();
        public new OleDbCommand GetDeleteCommand() => (OleDbCommand)base.GetDeleteCommand();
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

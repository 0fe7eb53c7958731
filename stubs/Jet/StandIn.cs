// Part of the Jet OLE DB stand-in (see OleDb.cs), shared with the SQL Server stand-in (stubs/SqlServer, compiled into LIS
// only): the plumbing both providers have alike. A connection holds its connection string and the SQLite connection it
// opens (with the Access functions bound); a parameter is a plain name and value; the parameters of a command are a list;
// a command keeps its text, its connection and its parameters.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.OleDb
{
    public abstract class StandInConnection : DbConnection
    {
        string cs;
        internal SQLiteConnection Inner;

        protected StandInConnection(string connectionString) { cs = connectionString; }

        public override string ConnectionString { get => cs; set => cs = value; }
        // A part of the connection string, "" when it has none.
        protected string Part(string key)
        {
            var b = new DbConnectionStringBuilder { ConnectionString = cs };
            return b.TryGetValue(key, out object v) ? v.ToString().Trim() : "";
        }
        public override ConnectionState State => Inner == null ? ConnectionState.Closed : ConnectionState.Open;
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        // The provider's own exception for a failure while opening.
        internal abstract DbException Error(string message, Exception inner);
        // The SQLite file to open (the provider's exception when there is none).
        protected abstract string SQLiteFile();
        // Fills the SQLite database just opened, when the provider reads its data from elsewhere.
        protected virtual void Load(SQLiteConnection c) { }

        public override void Open()
        {
            if (Inner != null) throw new InvalidOperationException("The connection is already open.");
            var c = new SQLiteConnection("Data Source=" + SQLiteFile() + ";DateTimeFormat=InvariantCulture");
            try
            {
                c.Open();
                // SQLite reads the file at its first statement: a file that is no database fails here, as in Jet's Open.
                using (var cmd = new SQLiteCommand("SELECT count(*) FROM sqlite_master", c)) cmd.ExecuteScalar();
                JetSql.Bind(c);
                Load(c);
            }
            catch (Exception e)
            {
                c.Dispose();
                throw Error(e.Message, e);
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
        protected override void Dispose(bool disposing) { if (disposing) Close(); base.Dispose(disposing); }
    }

    public abstract class StandInParameter : DbParameter
    {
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

    public abstract class StandInParameterCollection<TParameter> : DbParameterCollection where TParameter : StandInParameter, new()
    {
        readonly List<TParameter> list = new List<TParameter>();
        public TParameter AddWithValue(string parameterName, object value)
        {
            var p = new TParameter { ParameterName = parameterName, Value = value };
            list.Add(p);
            return p;
        }
        public override int Add(object value) { list.Add((TParameter)value); return list.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() => list.Clear();
        public override bool Contains(object value) => list.Contains((TParameter)value);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)list).CopyTo(array, index);
        public override int Count => list.Count;
        public override IEnumerator GetEnumerator() => list.GetEnumerator();
        protected override DbParameter GetParameter(int index) => list[index];
        protected override DbParameter GetParameter(string parameterName) => list[IndexOf(parameterName)];
        public override int IndexOf(object value) => list.IndexOf((TParameter)value);
        public override int IndexOf(string parameterName) => list.FindIndex(p => SameName(p.ParameterName, parameterName));
        // Whether two parameter names name the same parameter.
        protected virtual bool SameName(string a, string b) => a == b;
        public override void Insert(int index, object value) => list.Insert(index, (TParameter)value);
        public override void Remove(object value) => list.Remove((TParameter)value);
        public override void RemoveAt(int index) => list.RemoveAt(index);
        public override void RemoveAt(string parameterName) => list.RemoveAt(IndexOf(parameterName));
        protected override void SetParameter(int index, DbParameter value) => list[index] = (TParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => list[IndexOf(parameterName)] = (TParameter)value;
        public override object SyncRoot => list;
    }

    public abstract class StandInCommand<TConnection, TParameter, TCollection> : DbCommand
        where TConnection : StandInConnection
        where TParameter : StandInParameter, new()
        where TCollection : StandInParameterCollection<TParameter>, new()
    {
        readonly TCollection parameters = new TCollection();

        public override string CommandText { get; set; } = "";
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new TConnection Connection { get; set; }
        protected override DbConnection DbConnection { get => Connection; set => Connection = (TConnection)value; }
        public new TCollection Parameters => parameters;
        protected override DbParameterCollection DbParameterCollection => parameters;
        protected override DbTransaction DbTransaction { get; set; }
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => new TParameter();
    }
}

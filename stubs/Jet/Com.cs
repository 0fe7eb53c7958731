// Stand-ins for the COM libraries JRO (Jet and Replication Objects), ADODB and ADOX, which exist only on Windows. They
// work on the files of the Jet stand-in (see OleDb.cs): compacting writes a compacted copy (SQLite's VACUUM INTO), and a
// catalog lists the tables of a database or the sheets of a workbook.
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;

namespace JRO
{
    public class JetEngine
    {
        public void CompactDatabase(string SourceConnection, string Destconnection)
        {
            string target = new OleDbConnection(Destconnection).DataSource;
            if (File.Exists(target)) throw new OleDbException("Database already exists.", null);
            using (var source = new OleDbConnection(SourceConnection))
            {
                source.Open();
                var cmd = new OleDbCommand("VACUUM INTO ?", source);
                cmd.Parameters.AddWithValue("?", target);
                cmd.ExecuteNonQuery();
            }
        }
    }
}

namespace ADODB
{
    public class Connection
    {
        internal OleDbConnection Inner;
        public void Open(string ConnectionString, string UserID, string Password, int Options)
        {
            Inner = new OleDbConnection(ConnectionString);
            Inner.Open();
        }
        public void Close() { Inner.Close(); }
    }
}

namespace ADOX
{
    public class Table
    {
        public string Name { get; set; }
        public string Type { get; set; }
    }

    public class Catalog
    {
        public object ActiveConnection { get; set; }
        // The tables as ADOX lists them: TABLE for a table or a sheet, VIEW for a saved query.
        public List<Table> Tables
        {
            get
            {
                var list = new List<Table>();
                var cmd = new OleDbCommand("SELECT name, upper(type) FROM sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite*' ORDER BY name", ((ADODB.Connection)ActiveConnection).Inner);
                using (var r = cmd.ExecuteReader())
                    while (r.Read()) list.Add(new Table { Name = r.GetString(0), Type = r.GetString(1) });
                return list;
            }
        }
    }
}

using System;
using System.Data.SQLite;
using System.IO;
using LIS.Components;
using Xunit;

// Parallel runs would share GlobalDefining's static commune and connection.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LIS.Tests
{
    // Database work of the tests, through the program's own ProcessData (the test assembly can't name the Jet stand-in's
    // OleDb types: System.Data holds the same names).
    static class TestDb
    {
        public static string Conn(string file) => "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + file + "; ";

        // A fresh copy of the program's database, made the one the program works on.
        public static string Copy()
        {
            string db = Other();
            GlobalDefining.sConn = Conn(db);
            return db;
        }

        // A fresh copy of the program's database beside the one the program works on (another machine's, a map's).
        public static string Other()
        {
            string db = Path.Combine(Path.GetTempPath(), "lis" + Guid.NewGuid().ToString("N") + ".mdb");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "qlrdvnTN.mdb"), db);
            return db;
        }

        public static void Sql(string file, string sql)
        {
            string keep = GlobalDefining.sConn;
            GlobalDefining.sConn = Conn(file);
            try { Assert.True(new ProcessData().DoSQL(sql), sql); }
            finally { GlobalDefining.sConn = keep; }
        }

        public static void Sql(string sql) => Assert.True(new ProcessData().DoSQL(sql), sql);

        public static string Scalar(string sql)
        {
            ProcessData p = new ProcessData();
            p.ConnectDB(sql);
            return Convert.ToString(p.oDataSet.Tables[0].Rows[0][0]);
        }

        // An SQLite file (a server catalog of the stand-in, a gCadas .gtp file) made with the given statements.
        public static void Lite(string file, params string[] sql)
        {
            using (var c = new SQLiteConnection("Data Source=" + file))
            {
                c.Open();
                foreach (string s in sql)
                    using (var cmd = new SQLiteCommand(s, c)) cmd.ExecuteNonQuery();
            }
        }

        public static string LiteScalar(string file, string sql)
        {
            using (var c = new SQLiteConnection("Data Source=" + file))
            {
                c.Open();
                return Convert.ToString(new SQLiteCommand(sql, c).ExecuteScalar());
            }
        }
    }
}

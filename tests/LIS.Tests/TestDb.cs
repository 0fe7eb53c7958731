using System;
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
            string db = Path.Combine(Path.GetTempPath(), "lis" + Guid.NewGuid().ToString("N") + ".mdb");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "qlrdvnTN.mdb"), db);
            GlobalDefining.sConn = Conn(db);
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
    }
}

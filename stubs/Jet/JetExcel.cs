// Part of the Jet OLE DB stand-in (see OleDb.cs): a connection whose Extended Properties name Excel reads the workbook
// through ExcelDataReader into an in-memory SQLite database, one table a sheet named as Jet names it ("Sheet1$"), so that
// SELECT * FROM [Sheet1$] returns the sheet's rows. With HDR=Yes the first row gives the column names (else F1, F2, ...).
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using ExcelDataReader;

namespace System.Data.OleDb
{
    internal static class JetExcel
    {
        internal static void Load(SQLiteConnection c, string path, bool header)
        {
            using (var stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = ExcelReaderFactory.CreateReader(stream))
            using (var tx = c.BeginTransaction())
            {
                do
                {
                    var rows = new List<object[]>();
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        for (int i = 0; i < row.Length; i++) row[i] = reader.GetValue(i);
                        // Blank rows count from the first used one on, as in the sheet's used range.
                        if (rows.Count > 0 || row.Any(v => v != null)) rows.Add(row);
                    }
                    int n = rows.Count == 0 ? 1 : rows.Max(r => r.Length);
                    var names = new List<string>();
                    for (int i = 0; i < n; i++)
                    {
                        string name = header && rows.Count > 0 && i < rows[0].Length ? Convert.ToString(rows[0][i])?.Trim() : null;
                        names.Add(string.IsNullOrEmpty(name) || names.Contains(name, StringComparer.OrdinalIgnoreCase) ? "F" + (i + 1) : name);
                    }
                    if (header && rows.Count > 0) rows.RemoveAt(0);
                    // A column holding only numbers (or dates, or yes/no) keeps that type; any other column is text.
                    var types = new string[n];
                    for (int i = 0; i < n; i++)
                    {
                        var kinds = rows.Select(r => i < r.Length ? r[i] : null).Where(v => v != null).Select(v => v.GetType()).Distinct().ToList();
                        types[i] = kinds.Count != 1 ? "TEXT" : kinds[0] == typeof(double) ? "DOUBLE" : kinds[0] == typeof(DateTime) ? "DATETIME" : kinds[0] == typeof(bool) ? "BIT" : "TEXT";
                    }
                    string table = "[" + reader.Name + "$]";
                    using (var cmd = new SQLiteCommand("CREATE TABLE " + table + " (" + string.Join(", ", names.Select((x, i) => "[" + x + "] " + types[i])) + ")", c))
                        cmd.ExecuteNonQuery();
                    using (var cmd = new SQLiteCommand("INSERT INTO " + table + " VALUES (" + string.Join(", ", names.Select((x, i) => "@p" + i)) + ")", c))
                        foreach (var row in rows)
                        {
                            cmd.Parameters.Clear();
                            for (int i = 0; i < n; i++)
                            {
                                object v = i < row.Length ? row[i] : null;
                                cmd.Parameters.AddWithValue("@p" + i, v == null ? DBNull.Value : types[i] == "TEXT" ? Convert.ToString(v) : v);
                            }
                            cmd.ExecuteNonQuery();
                        }
                } while (reader.NextResult());
                tx.Commit();
            }
        }
    }
}

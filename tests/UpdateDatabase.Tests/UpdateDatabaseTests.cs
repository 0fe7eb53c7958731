/*
 * Tests the UpdateDatabase window's three buttons against a database file that the template is
 * copied into and older.sql then rebuilds into an older schema. Each test prepares rows with Sql,
 * calls Click to show Form1 and press a private button found by reflection, then reads the results
 * back with Sql and HasColumn. OlderDatabase points the static GlobalDefining.sConn at the copy,
 * so that shared value is set before each click.
 */
extern alias udb;
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Form1 = udb::UpdateDatabase.Form1;
using GlobalDefining = udb::LIS.Components.GlobalDefining;

// UpdateDatabase's three buttons, each clicked in its window on its own copy of an older database (older.sql).
[Collection("Form1")]
public class UpdateDatabaseTests
{
    static readonly string Base = AppDomain.CurrentDomain.BaseDirectory;

    /// <summary>
    /// The directory is created first because File.Copy fails when the target folder is missing.
    /// The copy overwrites any earlier file, and older.sql then runs as one multi-statement
    /// command.
    /// </summary>
    static string OlderDatabase(string file)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.Copy(Path.Combine(Base, "Database", "qlrdvnTN.mdb"), file, true);
        Sql(file, File.ReadAllText(Path.Combine(Base, "older.sql")));
        GlobalDefining.sConn = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + file + "; ";
        return file;
    }

    /// <summary>
    /// A new 32-hex-digit GUID folder per call keeps tests on separate files while keeping the
    /// Database\qlrdvnTN.mdb layout.
    /// </summary>
    static string NewDatabase() => OlderDatabase(Path.Combine(Path.GetTempPath(), "udb" + Guid.NewGuid().ToString("N"), "Database", "qlrdvnTN.mdb"));

    /// <summary>
    /// Each call opens and disposes its own connection and returns the first column of the first
    /// row, which is DBNull.Value for an SQL NULL.
    /// </summary>
    static object Sql(string file, string sql)
    {
        using (var c = new SQLiteConnection("Data Source=" + file))
        {
            c.Open();
            return new SQLiteCommand(sql, c).ExecuteScalar();
        }
    }

    /// <summary>
    /// Column names are unique within a table, so the count is 0 or 1, and a missing table gives 0.
    /// The names are spliced into the SQL text.
    /// </summary>
    static bool HasColumn(string file, string table, string column) =>
        Convert.ToInt64(Sql(file, $"SELECT count(*) FROM pragma_table_info('{table}') WHERE name = '{column}' COLLATE NOCASE")) == 1;

    // Shows the window and clicks the button; a timer answers each message box the handler shows with Yes.
    static void Click(string button, bool phapLy = false)
    {
        var form = new Form1();
        form.Show();
        ((CheckBox)typeof(Form1).GetField("chkPhapLy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Checked = phapLy;
        // This Windows Forms timer ticks on the UI thread, so it runs while the handler's modal
        // dialogs pump messages. ToList copies OpenForms because answered forms close during the
        // loop.
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                if (open != form) open.DialogResult = DialogResult.Yes;
        };
        timer.Start();
        ((Button)typeof(Form1).GetField(button, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
        // PerformClick runs the handler synchronously, so every dialog has been answered by the
        // time the timer stops.
        timer.Stop();
        form.Close();
    }

    [Fact]
    public void SuaLoiVaNen_CompactsTheDatabase()
    {
        // Unlike the other tests, this one uses the fixed path under the startup folder and
        // deletes the file at the end.
        string file = Path.Combine(Application.StartupPath, "Database", "qlrdvnTN.mdb");
        OlderDatabase(file);
        // Fills 2000 rows of 500 random bytes, about 1 MB, then drops them, leaving free pages
        // behind.
        Sql(file, "CREATE TABLE Rac(x); WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 2000) INSERT INTO Rac SELECT randomblob(500) FROM n; DROP TABLE Rac;");
        long before = new FileInfo(file).Length;
        // Without free pages the size check below would prove nothing.
        Assert.True(Convert.ToInt64(Sql(file, "PRAGMA freelist_count")) > 0);

        Click("button1");

        Assert.Equal(0L, Convert.ToInt64(Sql(file, "PRAGMA freelist_count")));
        Assert.True(new FileInfo(file).Length < before);
        // The row count shows the data survived compaction.
        Assert.Equal(55L, Convert.ToInt64(Sql(file, "SELECT count(*) FROM DanToc")));
        Assert.False(File.Exists(Path.Combine(Application.StartupPath, "Database", "qlrdvnTN2.mdb")));
        File.Delete(file);
    }

    [Fact]
    public void CapNhat_AddsTheColumnsOfAltTableXmlAndAltTable()
    {
        string db = NewDatabase();
        // Gives the update a row to fill: its LoaiGiayTo1 and MSDanToc1 are expected to be 'CMND'
        // and 1.
        Sql(db, "INSERT INTO ChuSD (Ma_Xa, Ma_CSD, HO_CSD, DN) VALUES ('00001', 'C1', 'A', -1)");

        Click("btnUpdate");

        Assert.True(HasColumn(db, "ChuSD", "tenDuongPho1"));
        Assert.True(HasColumn(db, "ThuaDat", "giayChungNhanID"));
        Assert.Equal("MEMO", Sql(db, "SELECT upper(type) FROM pragma_table_info('ThuaDat') WHERE name = 'HanCheQSDD'"));
        Assert.True(HasColumn(db, "ThuaDat", "MSDotDangKy"));
        Assert.False(HasColumn(db, "ThuaDat", "DTDatODiaPhuongKhac"));
        Assert.Equal("CMND", Sql(db, "SELECT LoaiGiayTo1 FROM ChuSD"));
        Assert.Equal(1L, Convert.ToInt64(Sql(db, "SELECT MSDanToc1 FROM ChuSD")));
    }

    [Fact]
    public void CapNhat_CreatesDotDangKyAndGivesTheParcelsTheRound()
    {
        string db = NewDatabase();
        Sql(db, "INSERT INTO ChuSD (Ma_Xa, Ma_CSD, HO_CSD, DN) VALUES ('00001', 'C1', 'A', -1), ('00001', 'C2', 'B', 0)");
        // Parcel 1 belongs to C1 (DN -1) and parcel 2 to C2 (DN 0).
        Sql(db, "INSERT INTO ThuaDat (Ma_Xa, SH_BD, Ma_Thua, Ma_CSD) VALUES ('00001', 1, 1, 'C1'), ('00001', 1, 2, 'C2')");

        Click("btnUpdate");

        Assert.Equal("Dot 1", Sql(db, "SELECT TenDot FROM DotDangKy WHERE MSXa = '00001'"));
        // Prefixing typeof makes a type mismatch fail, for example "integer1" against "text1".
        Assert.Equal(Sql(db, "SELECT typeof(MSDotDangKy) || MSDotDangKy FROM DotDangKy"), Sql(db, "SELECT typeof(MSDotDangKy) || MSDotDangKy FROM ThuaDat WHERE Ma_Thua = 1"));
        Assert.Equal(DBNull.Value, Sql(db, "SELECT MSDotDangKy FROM ThuaDat WHERE Ma_Thua = 2"));
    }

    [Fact]
    public void CapNhat_WithPhapLy_FillsTheLegalArea()
    {
        string db = NewDatabase();
        // Parcel 1 has a certificate number, so it should take Dien_Tich (120). Parcel 2's is '0'
        // with an old number, so it should take DienTichCu (75). Parcel 3 has neither, so it
        // should stay NULL.
        Sql(db, "INSERT INTO ThuaDat (Ma_Xa, SH_BD, Ma_Thua, Dien_Tich, DienTichCu, SoPhatHanhGCN, SoPhatHanhCu) VALUES " +
                "('00001', 1, 1, 120, 100, 'AB 1', NULL), ('00001', 1, 2, 80, 75, '0', 'X 9'), ('00001', 1, 3, 50, 40, NULL, NULL)");

        Click("btnUpdate", phapLy: true);

        Assert.Equal(120.0, Sql(db, "SELECT DienTichPhapLy FROM ThuaDat WHERE Ma_Thua = 1"));
        Assert.Equal(75.0, Sql(db, "SELECT DienTichPhapLy FROM ThuaDat WHERE Ma_Thua = 2"));
        Assert.Equal(DBNull.Value, Sql(db, "SELECT DienTichPhapLy FROM ThuaDat WHERE Ma_Thua = 3"));
    }

    [Fact]
    public void CapNhatFont_TurnsTcvn3TextIntoUnicode()
    {
        // The older database is first brought up to date, as the font job reads the columns "Cập nhật" adds.
        string db = NewDatabase();
        Click("btnUpdate");
        // These rows are inserted after the update, so only the font job converts them.
        Sql(db, "INSERT INTO ChuSD (Ma_Xa, Ma_CSD, HO_CSD) VALUES ('00001', 'C1', 'Tæ chøc')");
        Sql(db, "UPDATE LoaiDat SET TH_Han = 'L©u dµi' WHERE MDSuDung = 'DSN'");

        Click("btnConvertFont");

        Assert.Equal("Tổ chức", Sql(db, "SELECT HO_CSD FROM ChuSD"));
        Assert.Equal("Lâu dài", Sql(db, "SELECT TH_Han FROM LoaiDat WHERE MDSuDung = 'DSN'"));
    }
}

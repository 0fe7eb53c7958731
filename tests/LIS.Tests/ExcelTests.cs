/*
 * Tests of the screens that import owners and parcels from a workbook or from another program's
 * Access database. Each test opens a screen through Open, sets a generated workbook path or a
 * connection on it, and loads the data with Run. It then transfers the data with Click and checks
 * rows with Parcel or Scalar. The db field copies the database before the constructor seeds
 * commune 99999 with owner 1 and parcel 1-1. The constructor also adds identical codes in 88888
 * with the opposite flags, and several tests assert those rows are unchanged. Dispose deletes the
 * copy. Gds builds a throwaway source database from a column list.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LIS;
using LIS.Components;
using Xunit;
using static LIS.Tests.TestDb;

namespace LIS.Tests
{
    // The screens that take owners and parcels from a workbook or another program's database, each opened as its
    // menu handler does (X.JustOnly()) on its own copy of the database, commune 99999 chosen. Commune 88888 holds a
    // parcel 1-1 and owner 1 that no job of 99999 may touch.
    public class ExcelTests : IDisposable
    {
        /// <summary>
        /// This is the default commune of Parcel; it must match the '99999' literals in the seed
        /// SQL.
        /// </summary>
        const string Xa = "99999";
        /// <summary>
        /// Field initializers run before the constructor body, so the copy exists before the seed
        /// inserts, and Dispose later deletes this path.
        /// </summary>
        readonly string db = TestDb.Copy();

        public ExcelTests()
        {
            GlobalDefining.strMaXa = Xa;
            TestDb.Sql("Insert into Tinh (Ma_Tinh, Ten_Tinh) Values ('99', 'Tỉnh Thử')");
            TestDb.Sql("Insert into Huyen (Ma_Huyen, Ten_Huyen, Ma_Tinh) Values ('999', 'Huyện Thử', '99')");
            TestDb.Sql("Insert into Xa (Ma_Xa, Ten_Xa, Ma_Huyen) Values ('99999', 'Xã Thử', '999')");
            TestDb.Sql("Insert into ChuSD (Ma_Xa, Ma_CSD, Ho_CSD, Ten_CSD, Ma_DTSD, DN) Values ('99999', '1', 'Nguyễn', 'An', '1', False)");
            TestDb.Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, NguonGocTat, DaDangKy, DuDieuKienCapGiay) Values ('99999', '1', 1, 1, 100, 'SKC', 'TK-CNQ-KTT', False, False)");
            // Commune 88888 has the same owner and parcel codes as 99999 but DN, DaDangKy and
            // DuDieuKienCapGiay set to True. A job that ignores the commune would therefore show
            // up in the assertions.
            TestDb.Sql("Insert into ChuSD (Ma_Xa, Ma_CSD, Ho_CSD, Ten_CSD, Ma_DTSD, DN) Values ('88888', '1', 'Khác', 'Xã', '1', True)");
            TestDb.Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, NguonGocTat, DaDangKy, DuDieuKienCapGiay) Values ('88888', '1', 1, 1, 100, 'SKC', 'TK-CNQ-KTT', True, True)");
        }

        public void Dispose() => File.Delete(db);

        // A header row F1..Fn and data rows given as {column, value} pairs.
        static string Sheet(int columns, params (int, string)[][] rows) =>
            Ui.Xlsx(new[] { Enumerable.Range(1, columns).Select(i => "F" + i).ToArray() }.Concat(rows.Select(r =>
            { var a = Enumerable.Repeat("", columns).ToArray(); foreach (var (i, v) in r) a[i] = v; return a; })).ToArray());

        // The screen as its menu handler opens it, no sheet chosen yet.
        static Form Open(Type t)
        {
            // The ?. skips screens without a public static SelectedTable. The others start with an
            // empty value, as if no sheet had been chosen yet.
            t.GetField("SelectedTable", BindingFlags.Public | BindingFlags.Static)?.SetValue(null, "");
            return Ui.Open(t);
        }

        // Runs a private method (a designer handler gets null, EventArgs.Empty) answering the dialogs it raises: the
        // sheet picker takes its first sheet, a message box its Yes/OK.
        static void Run(Form f, string method) => Ui.Answer(() => Ui.Call(f, method), pickSheet: true);

        // Clicks a button of the designer (visible or not) as the user does, through its wiring.
        static void Click(Form f, string button) => Ui.Answer(() =>
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Ui.Get<Button>(f, button), new object[] { EventArgs.Empty }), pickSheet: true);

        /// <summary>
        /// Builds the query by concatenation: the commune is quoted as text, and sheet and parcel
        /// go in as bare numbers. For example, Parcel("Dien_Tich") gives "Select Dien_Tich From
        /// ThuaDat Where Ma_Xa = '99999' and SH_BD = 1 and Ma_Thua = 1".
        /// </summary>
        static string Parcel(string columns, string xa = Xa, int to = 1, int thua = 1) =>
            Scalar("Select " + columns + " From ThuaDat Where Ma_Xa = '" + xa + "' and SH_BD = " + to + " and Ma_Thua = " + thua);

        [Fact]
        public void Excel2PutsTheSignerAndTheOriginDocumentInTheirFields()
        {
            Form f = Open(typeof(frmCapNhatThongTinTuExcel2));
            // Columns 0 and 1 name parcel 1-1; columns 3, 4, 10 and 11 carry the values, and the
            // three check boxes below pick which of them are transferred.
            Ui.Get<TextBox>(f, "txtFileName").Text = Sheet(12, new[] { (0, "1"), (1, "1"), (3, "55"), (4, "AB 123"), (10, "Giấy tờ nguồn gốc"), (11, "Trần Ký") });
            Run(f, "GetExcel");
            Ui.Get<CheckBox>(f, "chkSoPhatHanh").Checked = Ui.Get<CheckBox>(f, "chkNguoiKyGCN").Checked = Ui.Get<CheckBox>(f, "chkGiayTo").Checked = true;
            Click(f, "btnChuyenThongTin");
            Assert.Equal("AB 123|Trần Ký|Giấy tờ nguồn gốc", Parcel("SoPhatHanhGCN & '|' & NguoiKyGCN & '|' & GiayToVeNguonGoc"));
            // Concatenating with '' turns a null into an empty string, so the assertion says
            // 88888's parcel got no serial number.
            Assert.Equal("", Parcel("SoPhatHanhGCN & ''", "88888"));
        }

        [Fact]
        public void Excel3UpdatesTheCertificateAndTheOwnerName()
        {
            Form f = Open(typeof(frmCapNhatThongTinTuExcel3));
            // "CT45" is split into its prefix CT (NoiCapGCN) and number 45 (SoGCN). The full name
            // is split at its last word: "Lê Văn" becomes the family name and "Bình" the given
            // name. Column 8 gives the area, 250.
            Ui.Get<TextBox>(f, "txtFileName").Text = Sheet(11, new[] { (0, "CT45"), (1, "Lê Văn Bình"), (2, "AC 7"), (4, "1"), (5, "1"), (8, "250") });
            Run(f, "ChonBangExcel");
            Click(f, "btnChuyenThongTin");
            Assert.Equal("45|CT|AC 7|250", Parcel("SoGCN & '|' & NoiCapGCN & '|' & SoPhatHanhGCN & '|' & Dien_Tich"));
            Assert.Equal("Lê Văn|Bình", Scalar("Select Ho_CSD & '|' & Ten_CSD From ChuSD Where Ma_Xa = '99999' and Ma_CSD = '1'"));
            // Owner 1 of commune 88888 keeps its family name.
            Assert.Equal("Khác", Scalar("Select Ho_CSD From ChuSD Where Ma_Xa = '88888'"));
        }

        [Fact]
        public void LandIndexAddsOwnersAfterTheCodesInUse()
        {
            Form f = Open(typeof(frmLayThongTinTuSoMucKe));
            // The "Ông: " prefix is dropped from the name, origin GDC is stored as CNQ-CTT, and
            // "120,5" is read as 120.5. The new owner gets code 2, one past the code 1 already in
            // use.
            Ui.Get<TextBox>(f, "txtFileName").Text = Sheet(8, new[] { (0, "2"), (1, "7"), (2, "Ông: Phạm Văn Cường"), (3, "GDC"), (4, "120,5"), (5, "ONT"), (6, "x") });
            Run(f, "ShowPreData");
            Click(f, "btnChuyenThongTin");
            Assert.Equal("2|ONT|CNQ-CTT|120.5", Parcel("Ma_CSD & '|' & Ma_MDSD & '|' & NguonGocTat & '|' & Dien_Tich", Xa, 2, 7));
            Assert.Equal("Phạm Văn|Cường", Scalar("Select Ho_CSD & '|' & Ten_CSD From ChuSD Where Ma_Xa = '99999' and Ma_CSD = '2'"));
            // A second run on the open screen counts on after the owner the first one added.
            Ui.Get<TextBox>(f, "txtFileName").Text = Sheet(8, new[] { (0, "3"), (1, "8"), (2, "Bà: Lê Thị Cúc"), (3, "GDC"), (4, "50"), (5, "LUC") });
            Run(f, "ShowPreData");
            Click(f, "btnChuyenThongTin");
            Assert.Equal("3", Parcel("Ma_CSD", Xa, 3, 8));
        }

        // Two parcels on different sheets, each followed by its two sub-parcel rows (sheet and parcel 0): each parcel
        // takes the joined use code and the first sub-parcel's area, the last one of the sheet too.
        [Fact]
        public void LandIndexJoinsTheSubParcelRowsIntoTheParcelAboveThem()
        {
            Form f = Open(typeof(frmLayThongTinTuSoMucKe));
            Ui.Get<TextBox>(f, "txtFileName").Text = Sheet(8,
                new[] { (0, "2"), (1, "7"), (2, "Ông: Phạm Văn Cường"), (3, "GDC"), (4, "300"), (5, "ONT") }, new[] { (0, "0"), (1, "0"), (4, "100"), (5, "ONT") }, new[] { (0, "0"), (1, "0"), (5, "CLN") },
                new[] { (0, "3"), (1, "8"), (2, "Bà: Lê Thị Cúc"), (3, "GDC"), (4, "200"), (5, "ONT") }, new[] { (0, "0"), (1, "0"), (4, "50"), (5, "ONT") }, new[] { (0, "0"), (1, "0"), (5, "LUC") });
            // Each parcel row is followed by rows with sheet and parcel 0. Their use codes are
            // joined with '+', and the first of them gives the residential area.
            Run(f, "ShowPreData");
            Click(f, "btnChuyenThongTin");
            // Parcel 2-7 gets "ONT+CLN" and 100. Parcel 3-8, whose sub-parcel rows end the sheet,
            // must be closed the same way ("ONT+LUC", 50).
            Assert.Equal("ONT+CLN|100", Parcel("Ma_MDSD & '|' & DienTichTho", Xa, 2, 7));
            Assert.Equal("ONT+LUC|50", Parcel("Ma_MDSD & '|' & DienTichTho", Xa, 3, 8));
        }

        [Fact]
        public void WorkbookImportAddsOwnerParcelAndPlace()
        {
            Form f = Open(typeof(frmLayThongTinTuExcel));
            // The indexes are sheet columns from 0: column 0 is the owner code 7, columns 33 to 35
            // the sheet, parcel and area, column 48 the use and column 50 the origin code.
            var row = new[] { (0, "7"), (2, "GDC"), (3, "Phạm Văn Cường"), (14, "Thôn 3"), (15, "Xã Thử"), (33, "3"), (34, "9"), (35, "150"), (48, "ONT"), (50, "CNQ-KTT"), (70, "x") };
            // An extra row with "STT" in its first column comes before the data row.
            Ui.Get<TextBox>(f, "txtFileName").Text = Sheet(94, new[] { (0, "STT") }, row);
            Run(f, "ShowPreData");
            Click(f, "btnLayThongTin");
            Assert.Equal("Phạm Văn|Cường|Thôn 3", Scalar("Select Ho_CSD & '|' & Ten_CSD & '|' & Dia_DanhO From ChuSD Where Ma_Xa = '99999' and Ma_CSD = '7'"));
            // Origin code CNQ-KTT is expected to be stored as its full description, and MaVach to
            // stay empty.
            Assert.Equal("7|150|ONT|Công nhận QSDĐ như giao đất không thu tiền sử dụng đất|", Parcel("Ma_CSD & '|' & Dien_Tich & '|' & Ma_MDSD & '|' & NguonGoc & '|' & MaVach", Xa, 3, 9));
            // Place "Thôn 3" is added to Dia_Danh once.
            Assert.Equal("1", Scalar("Select count(*) From Dia_Danh Where Ma_Xa = '99999' and Ten_DD = 'Thôn 3'"));
        }

        [Fact]
        public void WorkbookImportStoresAFractionalAreaOnAMachineWritingACommaDecimal()
        {
            Form f = Open(typeof(frmLayThongTinTuExcel));
            // Under the comma culture "150,5" and "120,5" must be stored as 150.5 and 120.5:
            // column 35 goes to Dien_Tich and column 54 to DienTichCu.
            var row = new[] { (0, "7"), (2, "GDC"), (3, "Phạm Văn Cường"), (33, "3"), (34, "9"), (35, "150,5"), (48, "ONT"), (54, "120,5"), (70, "x") };
            Ui.Get<TextBox>(f, "txtFileName").Text = Sheet(94, new[] { (0, "STT") }, row);
            ListsTests.CommaCulture(() => { Run(f, "ShowPreData"); Click(f, "btnLayThongTin"); });
            Assert.Equal("150.5|120.5", Parcel("Dien_Tich & '|' & DienTichCu", Xa, 3, 9));
        }

        [Fact]
        public void ProgramCopyUpdatesRegisteredParcelsAndNormalisesTheCommune()
        {
            string other = TestDb.Other();
            TestDb.Sql(other, "Insert into ChuSD (Ma_Xa, Ma_CSD, Ho_CSD, Ten_CSD, Ma_DTSD, DN, ChuHo, Gioi_Tinh, VoChong, DongChuSuDung, GioiTinhDongSuDung) Values ('99999', '1', 'Nguyễn', 'An', '1', True, True, True, False, False, False)");
            TestDb.Sql(other, "Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, NguonGocTat, DuDieuKienCapGiay, DaDangKy, KhuDanCu) Values ('99999', '1', 1, 1, 321, 'SKC', 'TK-CNQ-KTT', True, True, False)");
            // Parcel 1-2 exists only in the local copy, and the registered-parcel update is
            // expected to remove it.
            TestDb.Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich) Values ('99999', '1', 1, 2, 5)");
            Form f = Open(typeof(frmCapNhatThongTinTuMellaza));
            string text = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".mdb");
            // The file exists but isn't a database, so opening it must fail like having no file at
            // all.
            File.WriteAllText(text, "no database");
            Ui.Files = new[] { text };
            Ui.Said.Clear();
            Click(f, "btnTongHopThongTin");
            Click(f, "btnOpenFileDlg");
            Ui.Files = null;
            Click(f, "btnTongHopThongTin");
            // All three attempts fail: summarising before a file is opened, opening the bad file,
            // and summarising again. Each shows the same connection message, which Ui.Said
            // records.
            Assert.Equal(Enumerable.Repeat("Không kết nối được với Mellaza, vui lòng chọn lại file !", 3), Ui.Said);
            FieldInfo fi = f.GetType().GetField("mellazaConnection", BindingFlags.NonPublic | BindingFlags.Instance);
            // A connection of the form's own connection type is opened on the other database and
            // put into its private field, in place of the file dialog.
            object conn = Activator.CreateInstance(fi.FieldType, TestDb.Conn(other));
            fi.FieldType.GetMethod("Open").Invoke(conn, null);
            fi.SetValue(f, conn);
            Ui.Get<RadioButton>(f, "rbThuaChuDDK").Checked = true;
            Click(f, "btnTongHopThongTin");
            // The area 321 comes from the other database, and origin "TK-CNQ-KTT" is stored as
            // "NTK-CNQ-KTT".
            Assert.Equal("321|NTK-CNQ-KTT", Parcel("Dien_Tich & '|' & NguonGocTat"));
            Assert.Equal("0", Scalar("Select count(*) From ThuaDat Where Ma_Xa = '99999' and SH_BD = 1 and Ma_Thua = 2"));
            // Commune 88888's parcel 1-1 keeps its origin code.
            Assert.Equal("TK-CNQ-KTT", Parcel("NguonGocTat", "88888"));
        }

        // "Cập nhật thửa đất, chủ sử dụng chưa đăng ký" on a machine writing a comma decimal: owner 1 of parcel 1-1 takes
        // the file's values, parcel 1-3 and its owner 2 are added, each text and fractional area as the file holds it; then
        // "đã đăng ký" updates parcel 1-1 again.
        [Fact]
        public void ProgramCopyKeepsTheFilesTextsAndFractionalAreas()
        {
            string other = TestDb.Other();
            // The doubled apostrophes store texts such as "CA O'Ne". The imported rows must keep
            // them, so the import can't break on a quote in its own SQL.
            TestDb.Sql(other, "Insert into ChuSD (Ma_Xa, Ma_CSD, Ho_CSD, Ten_CSD, Ma_DTSD, Cap_Tai, DN) Values ('99999', '1', 'Nguyễn', 'An', '1', 'CA O''Ne', True)");
            TestDb.Sql(other, "Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, DienTichTho, Ma_MDSD) Values ('99999', '1', 1, 1, 321.5, 20.5, 'SKC')");
            TestDb.Sql(other, "Insert into ChuSD (Ma_Xa, Ma_CSD, Ho_CSD, Ten_CSD, Ma_DTSD, Cap_Tai) Values ('99999', '2', 'Nguyễn Văn', 'O''Ne', '1', 'CA O''Ne')");
            TestDb.Sql(other, "Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, SoPhatHanhGCN) Values ('99999', '2', 1, 3, 50.5, 'ONT', 'AB 1''2')");
            Form f = Open(typeof(frmCapNhatThongTinTuMellaza));
            // Here the file dialog returns the other database, so the screen opens the connection
            // itself.
            Ui.Files = new[] { other };
            Click(f, "btnOpenFileDlg");
            Ui.Files = null;
            Ui.Get<RadioButton>(f, "rbThuaChuCDK").Checked = true;
            // Under the comma culture the fractional areas 321.5 and 50.5 must still arrive with
            // their point.
            ListsTests.CommaCulture(() => Click(f, "btnTongHopThongTin"));
            Assert.Equal("CA O'Ne|321.5", Scalar("Select Cap_Tai & '|' & Dien_Tich From ChuSD a, ThuaDat b Where a.Ma_Xa = '99999' and b.Ma_Xa = '99999' and a.Ma_CSD = '1' and b.Ma_CSD = '1'"));
            Assert.Equal("Nguyễn Văn|O'Ne|CA O'Ne|AB 1'2|50.5", Scalar("Select Ho_CSD & '|' & Ten_CSD & '|' & Cap_Tai & '|' & SoPhatHanhGCN & '|' & Dien_Tich From ChuSD a, ThuaDat b Where a.Ma_Xa = '99999' and b.Ma_Xa = '99999' and a.Ma_CSD = '2' and b.Ma_CSD = '2' and SH_BD = 1 and Ma_Thua = 3"));
            // The source area changes to 400.5, and the registered-parcel run updates parcel 1-1
            // again; DienTichTho 20.5 must survive as well.
            TestDb.Sql(other, "Update ThuaDat Set Dien_Tich = 400.5 Where SH_BD = 1 and Ma_Thua = 1");
            Ui.Get<RadioButton>(f, "rbThuaChuDDK").Checked = true;
            ListsTests.CommaCulture(() => Click(f, "btnTongHopThongTin"));
            Assert.Equal("400.5|20.5", Parcel("Dien_Tich & '|' & DienTichTho"));
        }

        // An empty GDS database holding a HOSO table of the given text columns.
        static string Gds(string hoso)
        {
            // A unique temporary path; the empty file is the target of the Create Table below.
            string gds = Path.Combine(Path.GetTempPath(), "gds" + Guid.NewGuid().ToString("N") + ".mdb");
            File.WriteAllBytes(gds, new byte[0]);
            // Each column name becomes a Text(100) column: "TO_ANH, THUA_ANH" gives "Create Table
            // HOSO (TO_ANH Text(100), THUA_ANH Text(100))".
            TestDb.Sql(gds, "Create Table HOSO (" + string.Join(", ", hoso.Split(',').Select(c => c.Trim() + " Text(100)")) + ")");
            return gds;
        }

        // frmLayThongTinTuPhanMemKhac: the GDS program's database (HOSO and the tables joined to it) into the commune.
        [Fact]
        public void OtherSoftwareImportAddsOwnersParcelsAndCoOwners()
        {
            string hoso = "TO_ANH, THUA_ANH, TO_BD_CT, SO_THUA_CT, HO, TEN, NAM_SINH, GIOITINH, DIACHI, HO_VC, TEN_VC, NAM_SINH_VC, DIACHI_VC, CMND, CMND_NGAYCAP, CMND_NOICAP, CMND_VC, CMND_NGAYCAP_VC, CMND_NOICAP_VC, "
                + "SOHOKHAU, SOHOKHAU_NGAY, HOGIADINH, LOAIQL, LOAIHOSO, DONG_SOHUU, XU_DONG, DIEN_TICH, DIEN_TICH_NHA, DIEN_TICH_LG, LRD, NGUONGOC_SD, GIAY_CN, VAOSO, NGAYKY_CN, GCN_GHI_CHU, GHI_CHU, LYDO";
            string gds = Gds(hoso);
            // The values follow the order of the hoso list: record A1/B1 is sheet 4, parcel 5,
            // area 200, serial "AB 1".
            TestDb.Sql(gds, "Insert into HOSO (" + hoso + ") Values ('A1', 'B1', '4', '5', 'Võ', 'Tâm', '1960', '0', 'Ấp 2', '', '', '', '', '', '', '', '', '', '', '', '', '1', '1', '', '', 'Ấp 2', '200', '', '', '05', '05', 'AB 1', 'CH9', '', '', '', '')");
            // The three tables share one layout. Only W_InCN gets a row, giving record A1/B1
            // barcode 123.
            foreach (string t in new[] { "Old_HoSo", "W_Don", "W_InCN" })
                TestDb.Sql(gds, "Create Table " + t + " (TO_ANH Text(10), THUA_ANH Text(10), OLD_HO Text(50), OLD_TEN Text(50), OLD_DIACHI Text(50), OLD_LRD Text(10), OLD_TO_BD_CT Text(10), OLD_SO_THUA_CT Text(10), OLD_DIEN_TICH Text(10), "
                    + "OLD_DIEN_TICH_NHA Text(10), OLD_GIAY_CN Text(10), OLD_VAOSO Text(10), OLD_NGAYKY_CN Text(10), GCN_GHI_CHU Text(10), GHI_CHU Text(10), LYDO Text(10), NG_SD Text(50), TH_SD Text(50), GCN_MAVACH Text(20))");
            TestDb.Sql(gds, "Insert into W_InCN (TO_ANH, THUA_ANH, NG_SD, GCN_MAVACH) Values ('A1', 'B1', 'Giao đất', '123')");
            TestDb.Sql(gds, "Create Table DONGSOHUU (TO_ANH Text(10), THUA_ANH Text(10), HO Text(50), TEN Text(50), GIOITINH Text(5), NAM_SINH Text(10), CMND Text(20), CMND_NGAYCAP Text(20), "
                + "CMND_NOICAP Text(20), SOHOKHAU Text(20), SOHOKHAU_NGAY Text(20), DIACHI Text(100), NG_NGHIEP Text(50))");
            // This co-owner row is keyed by the same TO_ANH and THUA_ANH as the record.
            TestDb.Sql(gds, "Insert into DONGSOHUU (TO_ANH, THUA_ANH, HO, TEN, GIOITINH) Values ('A1', 'B1', 'Lý', 'Hoa', '1')");
            GlobalDefining.strMaXa = "77777";
            // Commune 77777 already has owner 1, so the import must pick a new code instead of
            // reusing it.
            TestDb.Sql("Insert into ChuSD (Ma_Xa, Ma_CSD, Ho_CSD, Ten_CSD, Ma_DTSD) Values ('77777', '1', 'Đã', 'Có', '1')");
            Form f = Open(typeof(frmLayThongTinTuPhanMemKhac));
            // Ui.Set puts the connection string into the form's stTemp, in place of choosing the
            // database in a dialog.
            Ui.Set(f, "stTemp", TestDb.Conn(gds));
            Click(f, "btnChuyenThongTin");
            // The owner takes the code after the largest in use (1), not the code of the owner already there.
            Assert.Equal("Võ|Tâm|Xâm canh", Scalar("Select Ho_CSD & '|' & Ten_CSD & '|' & Dia_DanhO From ChuSD Where Ma_Xa = '77777' and Ma_CSD = '2'"));
            Assert.Equal("2|200|LUC|CN-KTT|AB 1|123", Parcel("Ma_CSD & '|' & Dien_Tich & '|' & Ma_MDSD & '|' & NguonGocTat & '|' & SoPhatHanhGCN & '|' & MaVach", "77777", 4, 5));
            // The co-owner from DONGSOHUU is attached to the new owner 2.
            Assert.Equal("Lý", Scalar("Select Ho From DongChuSuDung Where Ma_Xa = '77777' and Ma_CSD = '2'"));
        }

        [Fact]
        public void OtherSoftwareRecordsEachBecomeTheirOwnOwnerAndParcel()
        {
            string hoso = "TO_ANH, THUA_ANH, TO_BD_CT, SO_THUA_CT, XU_DONG, NSD, HO, TEN, HO_VC, TEN_VC, NAM_SINH, NAM_SINH_VC, GIOITINH, NG_NGHIEP, DIACHI, DIACHI_VC, CMND, CMND_NGAYCAP, CMND_NOICAP, "
                + "CMND_VC, CMND_NGAYCAP_VC, CMND_NOICAP_VC, SOHOKHAU, SOHOKHAU_NGAY, HOGIADINH, CANHAN, DIACHICU, DIEN_TICH, DIEN_TICH_NHA, LRD, GIAY_CN, VAOSO, NGAYKY_CN, LYDO";
            string gds = Gds(hoso);
            // These records have no TO_ANH or THUA_ANH. Each becomes its own owner and parcel,
            // found by TO_BD_CT and SO_THUA_CT.
            TestDb.Sql(gds, "Insert into HOSO (TO_BD_CT, SO_THUA_CT, XU_DONG, HO, TEN, NAM_SINH, GIOITINH, CANHAN, DIEN_TICH, GIAY_CN, LYDO) Values ('4', '5', 'Đồng A', 'Võ', 'Tâm', '1960', '1', '0', '200', 'AB 1', 'cÊp ®æi')");
            TestDb.Sql(gds, "Insert into HOSO (TO_BD_CT, SO_THUA_CT, XU_DONG, HO, TEN, NAM_SINH, GIOITINH, CANHAN, DIEN_TICH, GIAY_CN, LYDO) Values ('4', '6', 'Đồng B', 'Lê', 'Na', '1970', '0', '0', '90', 'AB 2', 'biÕn ®éng')");
            GlobalDefining.strMaXa = "77777";
            Form f = Open(typeof(frmLayThongTinTuPhanMemKhac));
            Ui.Set(f, "stTemp", TestDb.Conn(gds));
            Click(f, "btnCapNhatHOSO");
            // The first record gets owner code 0 and the second code 1. GIOITINH '1' is stored as
            // 0 and '0' as -1.
            Assert.Equal("Võ|1960|0", Scalar("Select Ho_CSD & '|' & Nam_Sinh & '|' & Gioi_Tinh From ChuSD Where Ma_Xa = '77777' and Ma_CSD = '0'"));
            Assert.Equal("Lê|1970|-1", Scalar("Select Ho_CSD & '|' & Nam_Sinh & '|' & Gioi_Tinh From ChuSD Where Ma_Xa = '77777' and Ma_CSD = '1'"));
            // The two LYDO texts lead to LoaiDon 2 and 1, and XU_DONG becomes the parcel's
            // Dia_Danh.
            Assert.Equal("0|Đồng A|200|2", Parcel("Ma_CSD & '|' & Dia_Danh & '|' & Dien_Tich & '|' & LoaiDon", "77777", 4, 5));
            Assert.Equal("1|Đồng B|90|1", Parcel("Ma_CSD & '|' & Dia_Danh & '|' & Dien_Tich & '|' & LoaiDon", "77777", 4, 6));
        }

        [Fact]
        public void OtherSoftwareSheetSetsCertificatesOfTheCommune()
        {
            Form f = Open(typeof(frmLayThongTinTuPhanMemKhac));
            // Columns 6 and 7 name parcel 1-1, column 4 is the serial, column 5 the number, column
            // 11 the date and column 12 the kind of application.
            Ui.Get<TextBox>(f, "txtFileNameEXCEL").Text = Sheet(13, new[] { (4, "AD 9"), (5, "77"), (6, "1"), (7, "1"), (11, "2015-03-04"), (12, "1") });
            Run(f, "Open_Excel");
            Click(f, "btnChuyenThongTinEXCEL");
            // The date is read back from Access through & as "04/03/2015", and the parcel is
            // marked eligible (-1).
            Assert.Equal("AD 9|77|04/03/2015|1|-1", Parcel("SoPhatHanhGCN & '|' & SoGCN & '|' & NgayCapGCN & '|' & LoaiDon & '|' & DuDieuKienCapGiay"));
            // Commune 88888's parcel was seeded True and must stay -1.
            Assert.Equal("-1", Parcel("DuDieuKienCapGiay & ''", "88888"));
        }

        [Fact]
        public void OtherSoftwareComparesWithTheMapDatabase()
        {
            string map = TestDb.Other();
            TestDb.Sql(map, "Insert into ChuSD (Ma_Xa, Ma_CSD, Ho_CSD, Ten_CSD, Ma_DTSD) Values ('99999', '5', 'Đỗ', 'Lan', '1')");
            TestDb.Sql(map, "Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, DaDangKy, DuDieuKienCapGiay) Values ('99999', '5', 6, 6, 80, 'LUC', False, False)");
            Form f = Open(typeof(frmLayThongTinTuPhanMemKhac));
            Ui.Set(f, "stTemp", TestDb.Conn(map));
            Click(f, "btnChuyenThongTinBanDo");
            // The comparison row joins the map database's family and given names with a space and
            // keeps its area of 80.
            Assert.Equal("Đỗ Lan|80", Scalar("Select HoVaTenCSD & '|' & DienTich From SoSanhDuLieuBanDo Where Ma_Xa = '99999' and ToBanDo = 6 and ThuaSo = 6"));
            // Ui.Out gives the path of the output sheet, so the test can read it after the handler
            // runs.
            string sheet = Ui.Out("BieuMau", "DSSoSanhBanDoVaPhanMemGDS.xls");
            TestDb.Sql("Update ThuaDat Set ToCu = 'T7', ThuaCu = 'C8', Dien_Tich = 100.5 Where Ma_Xa = '99999'");
            // The '&' in the name must come out escaped, or the XmlDocument.Load below throws on
            // the sheet.
            TestDb.Sql("Update ChuSD Set Ten_CSD = 'An & Em' Where Ma_Xa = '99999'");
            ListsTests.CommaCulture(() => Ui.Click(f, "cmdSoSanhExcel_Click"));
            Assert.Contains("Đỗ Lan", File.ReadAllText(sheet));
            // The map block of a parcel shows its old sheet and parcel numbers; areas keep their point.
            Assert.Contains(">T7<", File.ReadAllText(sheet));
            Assert.Contains(">C8<", File.ReadAllText(sheet));
            Assert.Contains(">100.5<", File.ReadAllText(sheet));
            new System.Xml.XmlDocument().Load(sheet);
            // No numeric cell may be written empty; the same check is run on the two other lists
            // below.
            Assert.DoesNotMatch("<Cell ss:StyleID='\\w+'><Data ss:Type='Number'></Data>", File.ReadAllText(sheet));
            string listed = Ui.Out("BieuMau", "DSSoSanhDaDanhKy.xls");
            Ui.Click(f, "btnIn_Click", null, EventArgs.Empty);
            Assert.DoesNotMatch("<Cell ss:StyleID='\\w+'><Data ss:Type='Number'></Data>", File.ReadAllText(listed));
            string differences = Ui.Out("BieuMau", "DSSoSanhChenhLech2Excel.xls");
            Ui.Click(f, "btnDSKhongCoTrongMELLAZA_Click", null, EventArgs.Empty);
            Assert.DoesNotMatch("<Cell ss:StyleID='\\w+'><Data ss:Type='Number'></Data>", File.ReadAllText(differences));
        }

        [Fact]
        public void OtherSoftwareSetsOwnerTypesFromPurposes()
        {
            Form f = Open(typeof(frmLayThongTinTuPhanMemKhac));
            Click(f, "btnCapNhatMaDTSD");
            // Commune 99999's owner 1 gets type 2 from its SKC parcel, and commune 88888's owner
            // stays 1.
            Assert.Equal("2", Scalar("Select Ma_DTSD From ChuSD Where Ma_Xa = '99999' and Ma_CSD = '1'"));
            Assert.Equal("1", Scalar("Select Ma_DTSD From ChuSD Where Ma_Xa = '88888' and Ma_CSD = '1'"));
            // The address without the commune's tail: the house number, then the rest as the place of residence.
            TestDb.Sql("Update ChuSD Set Dia_Chi = 'Số 5, Tổ 3, Ấp 2, Xã Thử, Huyện Thử, Tỉnh Thử.' Where Ma_Xa = '99999'");
            Click(f, "btnCapNhatDiaChi");
            // "Số 5" goes to SoNha. The tail ", Xã Thử, Huyện Thử, Tỉnh Thử." is dropped, and what
            // is left goes to Dia_DanhO.
            Assert.Equal("Số 5|Tổ 3, Ấp 2", Scalar("Select SoNha & '|' & Dia_DanhO From ChuSD Where Ma_Xa = '99999' and Ma_CSD = '1'"));
        }

        [Fact]
        public void OtherSoftwareSummarySheetMarksRegisteredAndEligible()
        {
            // Parcel 1-2 exists with no certificate, ready to receive the second sheet row.
            TestDb.Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich) Values ('99999', '2', 1, 2, 50)");
            Form f = Open(typeof(frmLayThongTinTuPhanMemKhac));
            // The first row fills parcel 1-1 (name, "CS12", serial, use). The second row has no
            // name and fills parcel 1-2 with number "123".
            Ui.Get<TextBox>(f, "txtFileNameEXCEL").Text = Sheet(21, new[] { (1, "Nguyễn Văn Hải"), (8, "1"), (9, "1"), (11, "CS12"), (12, "AE 5"), (14, "ONT") },
                new[] { (8, "2"), (9, "1"), (11, "123") });
            Run(f, "Open_Excel");
            Click(f, "btnCapNhatTongHopHauGiang");
            // "CS12" is split into number 12 and place CS. The parcel is marked eligible, and the
            // owner's name is split at its last word.
            Assert.Equal("12|CS|AE 5|ONT|-1", Parcel("SoGCN & '|' & NoiCapGCN & '|' & SoPhatHanhGCN & '|' & Ma_MDSD & '|' & DuDieuKienCapGiay"));
            Assert.Equal("Nguyễn Văn|Hải|-1", Scalar("Select Ho_CSD & '|' & Ten_CSD & '|' & DN From ChuSD Where Ma_Xa = '99999' and Ma_CSD = '1'"));
            // A row with no name is compared under the placeholder name, not the previous row's; a number with no
            // known prefix keeps the default issuing place.
            Assert.Equal("Kh«ng râ|Tªn", Scalar("Select HoCSD & '|' & TenCSD From SoSanhDuLieuBanDo Where Ma_Xa = '99999' and ToBanDo = 1 and ThuaSo = 2"));
            // "123" has no known prefix, so NoiCapGCN keeps CH.
            Assert.Equal("123|CH", Parcel("SoGCN & '|' & NoiCapGCN", Xa, 1, 2));
        }

        [Fact]
        public void OtherSoftwareSignedListComparesARowWithoutNameUnderThePlaceholder()
        {
            Form f = Open(typeof(frmLayThongTinTuPhanMemKhac));
            Ui.Get<TextBox>(f, "txtFileNameEXCEL").Text = Sheet(11, new[] { (1, "Nguyễn Văn Hải"), (6, "1"), (7, "1") }, new[] { (6, "1"), (7, "2") });
            Run(f, "Open_Excel");
            Click(f, "btnCapNhatNguonInGiayTHIEU");
            // The second row has no name and must be compared under the placeholder name instead
            // of the first row's name.
            Assert.Equal("Kh«ng râ|Tªn", Scalar("Select HoCSD & '|' & TenCSD From SoSanhDuLieuBanDo Where Ma_Xa = '99999' and ToBanDo = 1 and ThuaSo = 2"));
        }

        // "Cập nhật đã đăng ký" on a database that has no comparison table yet: the table it makes takes the owner's names.
        [Fact]
        public void OtherSoftwareRegisteredListMakesTheComparisonTableWithTheOwnersNames()
        {
            // With the comparison table dropped, btnCapNhatDaDK must create it before writing to
            // it.
            TestDb.Sql("Drop Table SoSanhDuLieuBanDo");
            Form f = Open(typeof(frmLayThongTinTuPhanMemKhac));
            Ui.Get<TextBox>(f, "txtFileNameEXCEL").Text = Sheet(11, new[] { (2, "Trần"), (3, "Bình"), (4, "1"), (5, "2") });
            Run(f, "Open_Excel");
            Click(f, "btnCapNhatDaDK");
            // The created table must hold the family and given names from columns 2 and 3.
            Assert.Equal("Trần|Bình", Scalar("Select HoCSD & '|' & TenCSD From SoSanhDuLieuBanDo Where Ma_Xa = '99999' and ToBanDo = 1 and ThuaSo = 2"));
        }

        [Fact]
        public void OtherSoftwareClearsRegisteredAndEligibleOfTheCommune()
        {
            // Both communes now have an eligible parcel: button1 must clear 99999's flag to 0 and
            // leave 88888's at -1.
            TestDb.Sql("Update ThuaDat set DuDieuKienCapGiay = True Where Ma_Xa = '99999'");
            Form f = Open(typeof(frmLayThongTinTuPhanMemKhac));
            Click(f, "button1");
            Assert.Equal("0|-1", Parcel("DuDieuKienCapGiay & ''") + "|" + Parcel("DuDieuKienCapGiay & ''", "88888"));
        }
    }
}

/*
 * Tests that drive the ViLis transfer screens from end to end. Each test builds one or more
 * throwaway server catalogs in a fresh folder and seeds rows in the program's own database. It
 * then opens a screen, types a catalog name into its box, clicks a button and reads single values
 * back from either side. The constructor copies the database, sets the commune and province
 * globals and points LIS_SQLSERVER_DIR at the folder; Dispose closes the last screen and clears
 * the variable. A catalog is named by its file stem, so the text typed into a screen's box must
 * match the name passed to Catalog.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LIS;
using LIS.Components;
using Xunit;

namespace LIS.Tests
{
    // The ViLis transfer screens as FrmMain opens them (X.JustOnly(), shown), each test on its own copy of the program's
    // database (commune 99999) and its own folder of server catalogs (LIS_SQLSERVER_DIR), made from
    // 002_LIS/Database/ViLis.sql: commune 99999 is XaID 7 there, commune 88888 XaID 8.
    public class ViLisTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" form is 32 hex digits with no hyphens. xUnit makes a new instance for
        /// each test, so each test gets its own folder and its catalogs never meet another test's
        /// files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "vilis" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Holds only the most recently opened screen; Open overwrites it, and Dispose closes only
        /// this one.
        /// </summary>
        Form form;

        public ViLisTests()
        {
            // Runs before the globals are set, so each test starts from its own copy of the
            // program database and not from rows a previous test wrote.
            TestDb.Copy();
            // These are static globals, so every screen opened in this test works on commune 99999
            // in province 12; each constructor sets them again.
            GlobalDefining.strMaXa = "99999";
            GlobalDefining.strMaTinh = "12";
            Directory.CreateDirectory(dir);
            // The variable is process-wide, so it is cleared in Dispose to keep later tests from
            // seeing this folder.
            Environment.SetEnvironmentVariable("LIS_SQLSERVER_DIR", dir);
        }

        public void Dispose()
        {
            // The form is null if a test fails before it opens a screen.
            form?.Close();
            Environment.SetEnvironmentVariable("LIS_SQLSERVER_DIR", null);
        }

        // A server catalog made from the schema, with the given rows.
        void Catalog(string name, params string[] rows)
        {
            // Starts at the test output folder and climbs one parent at a time until the schema
            // script is found. If the root is reached without finding it, GetDirectoryName returns
            // null and the next Path.Combine throws ArgumentNullException.
            string schema = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(schema, "002_LIS", "Database", "ViLis.sql"))) schema = Path.GetDirectoryName(schema);
            // The schema script is put first so its tables exist before the given rows run, in
            // order. Catalog("SDE") with no rows therefore gets only the schema.
            TestDb.Lite(Path.Combine(dir, name + ".mdf"), rows.Prepend(File.ReadAllText(Path.Combine(schema, "002_LIS", "Database", "ViLis.sql"))).ToArray());
        }

        /// <summary>
        /// Returns the single value as a string, which is why the asserts compare with text such as
        /// "250.5" or "1".
        /// </summary>
        string Server(string name, string sql) => TestDb.LiteScalar(Path.Combine(dir, name + ".mdf"), sql);

        /// <summary>
        /// Commune 99999 is the one set in GlobalDefining. Commune 88888 is a decoy whose rows the
        /// asserts check were left alone.
        /// </summary>
        const string Communes = "Insert into Xa (XaID, MaXa, TenXa) Values (7, '99999', 'Xã Thử'), (8, '88888', 'Xã Khác')";

        void Open(Type screen) => form = Ui.Open(screen);

        /// <summary>
        /// Looks the control up by name on the current screen, so it must be called after Open.
        /// </summary>
        T Get<T>(string name) => Ui.Get<T>(form, name);

        // Clicks a button of the screen, answering Yes/OK to each message box it raises.
        void Click(string button) => Ui.Answer(() => Get<Button>(button).PerformClick());

        /// <summary>
        /// Owner 10 with parcel 20 belongs to commune 7, and owner 11 with parcel 21 to commune 8;
        /// only the first pair should be fetched.
        /// </summary>
        [Fact]
        public void FetchBringsTheCommunesOwnersAndParcelsFromTheServer()
        {
            Catalog("ViLis", Communes,
                "Insert into Nguoi (NguoiID, XaID, LoaiDoiTuongID, HoTen, DiaChi, GioiTinh, NamSinh, HoGiaDinh, voChongDongSuDung, TrangThai) Values (10, 7, 1, 'NGUYỄN VĂN AN', 'Thôn 1', 1, '1970', 1, 0, 1), (11, 8, 1, 'Lê Văn Xa', 'Thôn 9', 1, '1960', 1, 0, 1)",
                "Insert into ThuaDat (ThuaDatID, XaID, SoHieuToBanDo, SoThuTuThua, DienTich, DienTichPhapLy, DiaChi, MucDichSuDungGhep, TrangThai) Values (20, 7, 3, 7, 250, 250, 'Thôn 1', 'ONT', 1), (21, 8, 3, 8, 100, 100, 'Thôn 9', 'ONT', 1)",
                "Insert into DangKyThua (XaID, NguoiID, ThuaDatID, DaDangKy, DuDieuKien, ngayDangKy, TrangThai) Values (7, 10, 20, 1, 1, '2010/05/01', 1), (8, 11, 21, 1, 1, '2010/05/01', 1)");
            Open(typeof(frmLayThongTinTuViLis));
            // The box takes the catalog's name, the stem of ViLis.mdf in the test folder.
            Get<TextBox>("txtCSDL").Text = "ViLis";
            Click("btnLayThongTin");
            // The upper-case full name 'NGUYỄN VĂN AN' is expected split into family part "Nguyễn
            // Văn" and given name "An", each in title case.
            Assert.Equal("Nguyễn Văn|An", TestDb.Scalar("Select HO_CSD & '|' & TEN_CSD From CHUSD Where Ma_CSD = '10' and Ma_Xa = '99999'"));
            Assert.Equal("1", TestDb.Scalar("Select count(*) From ThuaDat Where Ma_CSD = '10' and SH_BD = 3 and Ma_Thua = 7 and Ma_Xa = '99999'"));
            // The fetched registration keeps the server's sheet 3, parcel 7 and owner 10, and
            // leaves GhiChu null.
            Assert.Equal("1", TestDb.Scalar("Select count(*) From DangKy Where MSChu = '10' and SoHieuToBanDo = 3 and SoThuTuThua = 7 and MSXa = '99999' and GhiChu is null"));
            // Owner 11 lives in commune 88888, so no CHUSD row with that code should appear.
            Assert.Equal("0", TestDb.Scalar("Select count(*) From CHUSD Where Ma_CSD = '11'"));
        }

        [Fact]
        public void TransferUpgradesTheServerAndWritesTheCommunesOwnersParcelsAndCertificates()
        {
            // Parcel 900 sits in commune 88888 at the same sheet 3 and parcel 7 as the local
            // parcel, so a match on sheet and number alone would pick the wrong commune. Survey
            // document 5 names commune 99999 and sheet 3.
            Catalog("ViLis", Communes, "Insert into LoaiGiayChungNhan (LoaiGiayChungNhanID, TenLoaiGiayChungNhan) Values (11, 'GCN')",
                "Insert into LoaiMucDichSuDung (kyHieuMucDich, tenMucDich) Values ('ONT', 'Đất ở tại nông thôn')",
                "Insert into ThuaDat (ThuaDatID, XaID, SoHieuToBanDo, SoThuTuThua, TrangThai) Values (900, 8, 3, 7, 1)", "Insert into TaiLieuDoDac (TaiLieuDoDacID, ketCauHem, SoBanVe) Values (5, '99999', '3')");
            TestDb.Sql("Insert into CHUSD (Ma_Xa, Ma_CSD, MA_DTSD, HO_CSD, TEN_CSD, DN, Gioi_Tinh, Dia_Chi, Dia_DanhO, tenDuongPho1) Values ('99999', '1', '1', 'Nguyễn', 'An', True, True, 'Thôn 1', 'Thôn 1', 'Đường Số 1')");
            TestDb.Sql("Insert into THUADAT (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, Dia_Danh, NguonGocTat, MSLoaiGCN, SoPhatHanhGCN, SoGCN, NgayCapGCN, DuDieuKienCapGiay)"
                + " Values ('99999', '1', 3, 7, 250, 'ONT', 'Thôn 1', 'CNQ-KTT', 11, 'AB 123456" + new string(' ', 15) + "', 'CH00042', '01/05/2010', True)");
            TestDb.Sql("Insert into Dia_Danh (DD_ID, Ten_DD, Ma_Xa) Values (1, 'Thôn 1', '99999')");
            Open(typeof(frmViLis));
            Get<TextBox>("txtDB").Text = "ViLis";
            // Both options are ticked here; the street, origin and eligibility asserts below are
            // checked with them on.
            Get<CheckBox>("opt1").Checked = true;
            Get<CheckBox>("chkChuyenThongTinMoRong").Checked = true;
            Click("btnReg");
            // The server name is the family and given parts joined by one space.
            Assert.Equal("Nguyễn An", Server("ViLis", "Select HoTen From Nguoi Where XaID = 7"));
            Assert.Equal("Đường Số 1", Server("ViLis", "Select group_concat(TenDuong) From Duong"));
            Assert.Equal("CNQ-KTT", Server("ViLis", "Select NguonGocTat From ThuaDat Where XaID = 7 and SoHieuToBanDo = 3 and SoThuTuThua = 7"));
            Assert.Equal("1", Server("ViLis", "Select count(*) From GiayChungNhan g, DangKyThua d, Nguoi n Where g.SoPhatHanh = 'AB 123456' and d.GiayChungNhanID = g.GiayChungNhanID and d.NguoiID = n.NguoiID and n.XaID = 7"));
            // The parcel's eligibility (DuDieuKienCapGiay) reaches its registration.
            Assert.Equal("1", Server("ViLis", "Select group_concat(DuDieuKien) From DangKyThua Where XaID = 7"));
            // The commune's survey document of sheet 3 goes to its parcel of sheet 3, not to commune 88888's.
            Assert.Equal("5|", Server("ViLis", "Select group_concat(ifnull(TaiLieuDoDacID, ''), '|') From (Select * From ThuaDat Order by XaID)"));
            // An owner renamed in the program is renamed on the server by "Cập nhật thông tin thửa".
            TestDb.Sql("Update CHUSD set TEN_CSD = 'Bình' Where Ma_Xa = '99999' and Ma_CSD = '1'");
            Click("Button1");
            // After the rename, the same server owner now reads "Nguyễn Bình".
            Assert.Equal("Nguyễn Bình", Server("ViLis", "Select HoTen From Nguoi Where XaID = 7"));
            // "Cập nhật nguồn gốc, thời hạn" copies the certificate again, its number trimmed.
            Click("btnSaveAs");
            // group_concat over every certificate returns one value, so the second copy leaves
            // exactly one row with the trimmed number; two rows would read "AB 123456,AB 123456".
            Assert.Equal("AB 123456", Server("ViLis", "Select group_concat(SoPhatHanh) From GiayChungNhan"));
        }

        // Under Vietnamese regional settings (decimal comma) a fractional area reaches the server's parcel, land-use row
        // and electronic register with a decimal point, by the transfer and by the update. A register origin over 250
        // characters is cut to 250, an apostrophe at the cut kept whole.
        [Fact]
        public void TransferWritesFractionalAreasUnderACommaCulture()
        {
            Catalog("ViLis", Communes, "Insert into LoaiMucDichSuDung (kyHieuMucDich, tenMucDich) Values ('ONT', 'Đất ở tại nông thôn')");
            TestDb.Sql("Insert into CHUSD (Ma_Xa, Ma_CSD, MA_DTSD, HO_CSD, TEN_CSD, DN) Values ('99999', '1', '1', 'Nguyễn', 'An', True)");
            TestDb.Sql("Insert into THUADAT (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD) Values ('99999', '1', 3, 7, 250.5, 'ONT')");
            TestDb.Sql("Insert into MucDichSuDung (MSXa, MSChu, SoHieuToBanDo, SoThuTuThua, DienTich, MucDichSuDung) Values ('99999', '1', 3, 7, 250.5, 'ONT')");
            // The SQL literal doubles the apostrophe, so the stored origin is 251 characters: 249
            // x, one apostrophe and a y. Cutting at 250 leaves 249 x and the apostrophe, as
            // asserted below.
            TestDb.Sql("Insert into SoDiaChinh (MSXa, soToBanDo, soThua, dienTich, nguonGocSuDung) Values ('99999', 3, 7, 250.5, '" + new string('x', 249) + "''y')");
            Open(typeof(frmViLis));
            Get<TextBox>("txtDB").Text = "ViLis";
            // The click runs inside the comma culture, so all formatting during the transfer
            // happens under it.
            ListsTests.CommaCulture(() => Click("btnReg"));
            Assert.Equal(new string('x', 249) + "'", Server("ViLis", "Select nguonGocSuDung From SoDienTu Where SoToBanDo = 3 and SoThua = 7"));
            Assert.Equal("250.5", Server("ViLis", "Select DienTich From ThuaDat Where XaID = 7 and SoHieuToBanDo = 3 and SoThuTuThua = 7"));
            Assert.Equal("250.5", Server("ViLis", "Select DienTich From DaMucDichSuDung Where XaID = 7 and SoHieuToBanDo = 3 and SoThuTuThua = 7"));
            Assert.Equal("250.5", Server("ViLis", "Select dienTich From SoDienTu Where SoToBanDo = 3 and SoThua = 7"));
            // "Cập nhật thông tin thửa" writes them again the same way.
            ListsTests.CommaCulture(() => Click("Button1"));
            // One query joins the parcel's area with every land-use area. "250.5|250.5" also shows
            // that the update left a single land-use row and did not add a second.
            Assert.Equal("250.5|250.5", Server("ViLis", "Select DienTich || '|' || (Select group_concat(DienTich) From DaMucDichSuDung) From ThuaDat Where XaID = 7"));
        }

        // On a newly opened screen: "Cập nhật lần 1" gives the commune's server parcel its land-use row and its details;
        // on another, "Cập nhật hồ sơ quét" links the commune's survey document to the parcels of its sheet.
        [Fact]
        public void UpdateWritesLandUseRowsParcelDetailsAndSurveyDocumentsAtTheFirstClick()
        {
            // Parcels 20 (commune 7) and 21 (commune 88888) share sheet 3 and parcel 7; only
            // parcel 20 should gain the rows.
            Catalog("ViLis", Communes, "Insert into LoaiMucDichSuDung (kyHieuMucDich, tenMucDich) Values ('ONT', 'Đất ở tại nông thôn')",
                "Insert into ThuaDat (ThuaDatID, XaID, SoHieuToBanDo, SoThuTuThua, TrangThai) Values (20, 7, 3, 7, 1), (21, 8, 3, 7, 1)",
                "Insert into TaiLieuDoDac (TaiLieuDoDacID, ketCauHem, SoBanVe) Values (5, '99999', '3')");
            TestDb.Sql("Insert into CHUSD (Ma_Xa, Ma_CSD, MA_DTSD, HO_CSD, TEN_CSD, DN) Values ('99999', '1', '1', 'Nguyễn', 'An', True)");
            TestDb.Sql("Insert into THUADAT (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, ThoiDiemSuDungDat, GhiChu) Values ('99999', '1', 3, 7, 250, 'ONT', '1990', 'Ghi chú')");
            Open(typeof(frmUViLIS));
            Get<TextBox>("txtDiaChiGoc").Text = "ViLis";
            // myXPButton2 is the "Cập nhật lần 1" button, clicked first thing on a fresh screen.
            Click("myXPButton2");
            Assert.Equal("1", Server("ViLis", "Select count(*) From DaMucDichSuDung Where ThuaDatID = 20 and DienTich = 250"));
            Assert.Equal("1990|Ghi chú", Server("ViLis", "Select ThoiDiemSuDungDat || '|' || GhiChu From ThuaDat Where ThuaDatID = 20"));
            // Closing and reopening gives btnCapNhat its own first click on a new screen, with no
            // state left from the earlier update.
            form.Close();
            Open(typeof(frmUViLIS));
            Get<TextBox>("txtDiaChiGoc").Text = "ViLis";
            Click("btnCapNhat");
            // Ordered by ThuaDatID, parcel 20 gets document 5 and parcel 21 stays empty, giving
            // "5|".
            Assert.Equal("5|", Server("ViLis", "Select group_concat(ifnull(TaiLieuDoDacID, ''), '|') From ThuaDat Order by ThuaDatID"));
        }

        // "Chuyển hồ sơ quét" sends the commune's scanned dossier, clears the list keys it used and keeps the server's notes.
        [Fact]
        public void SendingScannedRecordsKeepsTheServersNotes()
        {
            // The server already holds dossier 1, but for commune 88888 and with a note; the local
            // dossier also uses key 1.
            Catalog("ViLis", Communes, "Insert into HoSoQuet (HoSoQuetID, XaID, GhiChu) Values (1, 8, 'Ghi chú')");
            TestDb.Sql("Insert into THUADAT (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich) Values ('99999', '1', 3, 7, 250)");
            TestDb.Sql("Insert into HoSoQuet (MSHoSoQuet, MSXa, SoHieuToBanDo, SoThuTuThua, SoThuTu, SoGiayChungNhan) Values (1, '99999', 3, 7, 1, 'AB 1')");
            TestDb.Sql("Insert into Paper (MSHoSoQuet, MSXa, Num, FileName, FilePath, CapLichSu) Values (1, '99999', 1, 'a.pdf', 'D:\\a.pdf', 1)");
            Open(typeof(frmViLis));
            Get<TextBox>("txtDB").Text = "ViLis";
            Click("cmdExp");
            // The local dossier arrives under commune 7 with its certificate number.
            Assert.Equal("1", Server("ViLis", "Select count(*) From HoSoQuet Where XaID = 7 and SoGiayChungNhan = 'AB 1'"));
            // The server's dossier of commune 88888 keeps its note, so the send did not overwrite
            // it by the shared key.
            Assert.Equal("Ghi chú", Server("ViLis", "Select GhiChu From HoSoQuet Where XaID = 8"));
            Assert.Equal("0", Server("ViLis", "Select count(*) From DanhSachHoSoQuet Where GhiChu is not null"));
        }

        // "Cập nhật hồ sơ quét" on a machine writing 120,3: the register page of a parcel keeps its fractional area.
        [Fact]
        public void UpdatingScannedRecordsWritesTheRegisterPageUnderACommaCulture()
        {
            Catalog("ViLis", Communes, "Insert into ThuaDat (ThuaDatID, XaID, SoHieuToBanDo, SoThuTuThua, TrangThai) Values (20, 7, 3, 7, 1)");
            // The local area 120.34 should be written as 120.3 under the comma culture, with a
            // point and not a comma.
            TestDb.Sql("Insert into THUADAT (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich) Values ('99999', '1', 3, 7, 120.34)");
            TestDb.Sql("Insert into SoDiaChinh (MSXa, soToBanDo, soThua, HoTen) Values ('99999', 3, 7, 'Nguyễn An')");
            Open(typeof(frmUViLIS));
            Get<TextBox>("txtDiaChiGoc").Text = "ViLis";
            ListsTests.CommaCulture(() => Click("btnCapNhat"));
            Assert.Equal("120.3", Server("ViLis", "Select dienTich From SoDienTu Where thuaDatId = 20"));
        }

        // "Sắp xếp" gives each server owner the program's owner code, the commune's last owner too.
        [Fact]
        public void SortingGivesTheLastOwnerItsOwnerCode()
        {
            Catalog("ViLis", Communes, "Insert into Nguoi (NguoiID, XaID, HoTen, TrangThai) Values (10, 7, 'Nguyễn An', 1)",
                "Insert into ThuaDat (ThuaDatID, XaID, SoHieuToBanDo, SoThuTuThua, TrangThai) Values (20, 7, 3, 7, 1)",
                "Insert into DangKyThua (XaID, NguoiID, ThuaDatID, TrangThai) Values (7, 10, 20, 1)");
            TestDb.Sql("Insert into CHUSD (Ma_Xa, Ma_CSD, MA_DTSD, HO_CSD, TEN_CSD, DN) Values ('99999', '1', '1', 'Nguyễn', 'An', True)");
            TestDb.Sql("Insert into THUADAT (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich) Values ('99999', '1', 3, 7, 250)");
            Open(typeof(frmUViLIS));
            Get<TextBox>("txtDiaChiGoc").Text = "ViLis";
            Click("cmdContinue");
            // The stored code is exactly ",1", leading comma included, for the commune's only and
            // so last owner.
            Assert.Equal(",1", Server("ViLis", "Select Ma_CSD From Nguoi Where NguoiID = 10"));
            // Pointed at a database that is not a ViLis one, the failed reads are said.
            TestDb.Lite(Path.Combine(dir, "Khac.mdf"), "Create Table Khac (a int)");
            Get<TextBox>("txtDiaChiGoc").Text = "Khac";
            // Clears earlier messages so the assert sees only what the second click said.
            Ui.Said.Clear();
            Click("cmdContinue");
            Assert.Contains(Ui.Said, s => s.Contains("no such table"));
        }

        // "Chuẩn hóa mục đích, loại đất" folds a parcel's 291 land-use row into one other row of it, not into each.
        [Fact]
        public void StandardisingFoldsThe291AreaIntoOneOtherRow()
        {
            // Parcel 20 has rows of 300 (type 1), 200 (type 2) and 50 (type 291).
            Catalog("ViLis", "Insert into Xa (XaID, HuyenID, MaXa) Values (7, 83680, '99999')",
                "Insert into DaMucDichSuDung (DaMucDichSuDungID, XaID, ThuaDatID, DienTich, LoaiMucDichSuDungKiemKeID) Values (1, 7, 20, 300, 1), (2, 7, 20, 200, 2), (3, 7, 20, 50, 291)");
            Open(typeof(frmUViLIS));
            Get<TextBox>("txtDiaChiGoc").Text = "ViLis";
            Click("btnChuanVML");
            // Folding the 50 into one row gives "350.0|200.0". Folding it into each row would give
            // "350.0|250.0".
            Assert.Equal("350.0|200.0", Server("ViLis", "Select group_concat(DienTich, '|') From DaMucDichSuDung Where DaMucDichSuDungID < 3"));
        }

        // Both copies of the tool delete the scanned records of the chosen commune (XaID 7) and nothing of commune 88888.
        [Theory]
        [InlineData(typeof(frmViLis), "txtDB", "cmdDel")]
        [InlineData(typeof(frmUViLIS), "txtDiaChiGoc", "btnXoaHoSoQuet")]
        public void DeletingScannedRecordsKeepsOtherCommunes(Type screen, string catalog, string button)
        {
            // Each commune has its own list, dossier and info row, all on sheet 3; Paper99999 is
            // created empty.
            Catalog("ViLis", Communes, "Insert into DanhSachHoSoQuet (DanhSachHoSoQuetID, TrangThai) Values (1, 1), (2, 1)",
                "Insert into HoSoQuet (HoSoQuetID, XaID, DanhSachHoSoQuetID) Values (1, 7, 1), (2, 8, 2)",
                "Insert into ThongTinHoSoQuet (HoSoQuetID, SoHieuToBanDo) Values (1, 3), (2, 3)", "Create Table Paper99999 (PaperID int)");
            TestDb.Sql("Insert into THUADAT (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich) Values ('99999', '1', 3, 7, 250)");
            TestDb.Sql("Insert into SoDiaChinh (MSXa, soToBanDo, soThua, dienTich) Values ('99999', 3, 7, 100)");
            Open(screen);
            Get<TextBox>(catalog).Text = "ViLis";
            Click(button);
            // Only commune 88888's dossier 2 is left in each of the three tables.
            Assert.Equal("2", Server("ViLis", "Select group_concat(HoSoQuetID) From HoSoQuet"));
            Assert.Equal("2", Server("ViLis", "Select group_concat(HoSoQuetID) From ThongTinHoSoQuet"));
            Assert.Equal("2", Server("ViLis", "Select group_concat(DanhSachHoSoQuetID) From DanhSachHoSoQuet"));
            // Locally the parcel's area is 250 and the register says 100. After frmUViLIS the
            // register reads 250; after frmViLis it still reads 100.
            Assert.Equal(screen == typeof(frmUViLIS) ? "250" : "100", TestDb.Scalar("Select dienTich From SoDiaChinh"));
        }

        [Fact]
        public void SyncWritesOwnerNamesIntoTheCommunesSdeTable()
        {
            // The server catalog named LIS holds the owners and parcels of both communes;
            // DangKyThua links owner 10 to parcel 20 and owner 11 to parcel 21.
            Catalog("LIS", Communes, "Insert into Nguoi (NguoiID, XaID, HoTen, DiaChi, LoaiDoiTuongID) Values (10, 7, 'Nguyễn Văn An', 'Thôn 1', 1), (11, 8, 'Lê Văn Xa', 'Thôn 9', 1)",
                "Insert into ThuaDat (ThuaDatID, XaID, SoHieuToBanDo, SoThuTuThua, DienTich) Values (20, 7, 3, 7, 250), (21, 8, 3, 7, 100)",
                "Insert into DangKyThua (NguoiID, ThuaDatID) Values (10, 20), (11, 21)");
            // Each commune has its own table: TD_88888 is a copy of TD_99999 with MaXa changed,
            // one row each at sheet 3, parcel 7.
            Catalog("SDE", "Create Table TD_99999 (MaXa int, SoHieuToBanDo int, SoThuTuThua int, SoHieuToBanDoCu nvarchar(50), SoThuTuThuaCu nvarchar(50), TenChu nvarchar(250),"
                + " DiaChi nvarchar(250), DienTich float, DienTichPhapLy float, KyHieuDoiTuong nvarchar(20), ThoiDiemBatDau nvarchar(50), DaCapGCN int)",
                "Insert into TD_99999 (MaXa, SoHieuToBanDo, SoThuTuThua) Values (99999, 3, 7)", "Create Table TD_88888 as Select * From TD_99999", "Update TD_88888 set MaXa = 88888");
            Open(typeof(FrmDongBoLisSDE));
            Get<CheckBox>("chkHoTen").Checked = true;
            // With the box left as it is, the sync works on commune 99999.
            Click("btnChuyenSangVILIS");
            Assert.Equal("Nguyễn Văn An", Server("SDE", "Select TenChu From TD_99999"));
            // The commune code typed in the box picks that commune's table and rows.
            Get<TextBox>("txtMaXa").Text = "88888";
            Click("btnChuyenSangVILIS");
            // TD_99999 still holds the first click's name, so the second click wrote only to
            // commune 88888's table.
            Assert.Equal("Nguyễn Văn An|Lê Văn Xa", Server("SDE", "Select (Select TenChu From TD_99999) || '|' || TenChu From TD_88888"));
            // With the name box unticked and the address box ticked, the address is written and the name kept.
            TestDb.Lite(Path.Combine(dir, "LIS.mdf"), "Update Nguoi set HoTen = 'Lê Văn Bình' Where NguoiID = 11");
            Get<CheckBox>("chkHoTen").Checked = false;
            Get<CheckBox>("chkDiaChi").Checked = true;
            Click("btnChuyenSangVILIS");
            // The name stays "Lê Văn Xa" while the address "Thôn 9" arrives.
            Assert.Equal("Lê Văn Xa|Thôn 9", Server("SDE", "Select TenChu || '|' || DiaChi From TD_88888"));
        }

        // A row the SDE server refuses (no TD_99999 table there) is not reported as synced.
        [Fact]
        public void SyncReportsARowTheServerRefuses()
        {
            Catalog("LIS", Communes, "Insert into Nguoi (NguoiID, XaID, HoTen) Values (10, 7, 'Nguyễn Văn An')",
                "Insert into ThuaDat (ThuaDatID, XaID, SoHieuToBanDo, SoThuTuThua) Values (20, 7, 3, 7)", "Insert into DangKyThua (NguoiID, ThuaDatID) Values (10, 20)");
            // The SDE catalog has only the schema, so there is no TD_99999 to write into.
            Catalog("SDE");
            Open(typeof(FrmDongBoLisSDE));
            Get<CheckBox>("chkHoTen").Checked = true;
            Ui.Said.Clear();
            Click("btnChuyenSangVILIS");
            // The array compare requires exactly one message after the clear, and no success
            // message.
            Assert.Equal(new[] { "Không kết nối được cơ sở dữ liệu, vui lòng kiểm tra lại" }, Ui.Said);
        }

        [Fact]
        public void ExportWritesTheCommunesImportSheet()
        {
            // No catalog is built here; the sheet is made only from the program's own rows.
            TestDb.Sql("Insert into CHUSD (Ma_Xa, Ma_CSD, MA_DTSD, HO_CSD, TEN_CSD, DN, Gioi_Tinh, VoChong, GioiTinhDongSuDung) Values ('99999', '1', '1', 'Nguyễn', 'An', True, True, False, False)");
            TestDb.Sql("Insert into THUADAT (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, MSLoaiGCN) Values ('99999', '1', 3, 7, 250, 'ONT', 11)");
            // The path Ui.Out gives for commune 99999 and this file name is read back after the
            // click.
            string file = Ui.Out("99999", "99999ViLis.xls");
            Open(typeof(frmViLisExcel));
            Click("btnChuyenViLisExcel");
            Assert.Contains("Nguyễn", File.ReadAllText(file));
            // The file is read as text, and the area 250 is expected as a numeric cell with style
            // s81 of a spreadsheet written as XML.
            Assert.Contains("<Cell ss:StyleID='s81'><Data ss:Type='Number'>250</Data>", File.ReadAllText(file));
        }
    }
}

/*
 * Tests that each screen FrmMain opens in a tab lists, checks, writes and updates only the rows of
 * commune 99999. Every test gets a fresh instance, so the field initializer and constructor seed a
 * new database copy each time before any screen is opened. Each test opens its screen through Ui,
 * as the menu does, then clicks its buttons or calls its handlers. It then reads the result back
 * with Scalar, from the grid's table, or from the sheet the screen writes. Results are read from
 * the copy GlobalDefining.sConn points at.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LIS;
using LIS.Components;
using Xunit;
using static LIS.Tests.TestDb;

namespace LIS.Tests
{
    // The list, check and update screens written for the tabs FrmMain opens, each created as its menu
    // handler does (JustOnly) on its own copy of the database, where commune 99999 (province 12) holds:
    // owner 1 (spouse ID "12345" under CCCD), owner 2 (12-digit ID under CMND, no year of birth),
    // parcel 1-1 (ONT+CLN 300/200, eligible, certificate 42, barcode shared with 2-1), parcel 1-2
    // (unknown code XYZ, unknown place, barcode "ABC") and parcel 2-1 (ONT+CLN with no residential
    // area); commune 88888 holds an owner and a parcel that no screen of 99999 may show.
    public class MissingScreensTests
    {
        /// <summary>
        /// The commune the screens work on; it also names the folder and file of the scanned-record
        /// sheet beside the program.
        /// </summary>
        const string Xa = "99999";
        /// <summary>
        /// TestDb.Copy points GlobalDefining.sConn at the new copy, so the screens and Scalar use
        /// it; Sql(db, …) names the file explicitly instead.
        /// </summary>
        readonly string db = TestDb.Copy();

        public MissingScreensTests()
        {
            // Screens read the commune and province from these statics, so they must be set before
            // any screen is opened.
            GlobalDefining.strMaXa = Xa;
            GlobalDefining.strMaTinh = "12";
            Sql(db, "Insert into ChuSD (Ma_Xa, Ma_CSD, Ma_DTSD, HO_CSD, Ten_CSD, Nam_Sinh, So_CMND, LoaiGiayTo1, Dia_Chi, Dia_DanhO, HoTenVoChong, CMNDVC, LoaiGiayTo2, DN)"
                + " Values ('99999', '1', '1', 'Nguyễn', 'An', '1970', '123456789', 'CMND', 'Thôn 1', 'Thôn 1', 'Trần Bình', '12345', 'CCCD', True)");
            // No Nam_Sinh, and ethnic group 1 already set, which the ethnic-group test expects to
            // be kept.
            Sql(db, "Insert into ChuSD (Ma_Xa, Ma_CSD, Ma_DTSD, HO_CSD, Ten_CSD, So_CMND, LoaiGiayTo1, Dia_Chi, Dia_DanhO, DN, MSDanToc1)"
                + " Values ('99999', '2', '1', 'Lê', 'Ba', '001234567890', 'CMND', 'Thôn 2', 'Thôn 2', True, 1)");
            // Commune 88888 reuses nothing but must never appear; owner 3 is the 'Phạm' that list
            // sheets must not contain.
            Sql(db, "Insert into ChuSD (Ma_Xa, Ma_CSD, Ma_DTSD, HO_CSD, Ten_CSD, So_CMND, DN) Values ('88888', '3', '1', 'Phạm', 'Xa', 'x', True)");
            Sql(db, "Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Ma_MDSD, Dien_Tich, DienTichTho, Dia_Danh, DuDieuKienCapGiay, SoPhatHanhGCN, SoGCN, MaVach)"
                + " Values ('99999', '1', 1, 1, 'ONT+CLN', 300, 200, 'Thôn 1', True, 'AB 123', '42', '129999923000001')");
            Sql(db, "Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Ma_MDSD, Dien_Tich, DienTichTho, Dia_Danh, DuDieuKienCapGiay, MaVach)"
                + " Values ('99999', '2', 1, 2, 'XYZ', 100, 0, 'Nowhere', False, 'ABC')");
            // Same barcode as parcel 1-1, so a barcode check sees a duplicate; DienTichTho 0 under
            // an ONT code.
            Sql(db, "Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Ma_MDSD, Dien_Tich, DienTichTho, Dia_Danh, DuDieuKienCapGiay, MaVach)"
                + " Values ('99999', '2', 2, 1, 'ONT+CLN', 100, 0, 'Thôn 2', False, '129999923000001')");
            // Parcel of the other commune with certificate 7; every count below leaves it out.
            Sql(db, "Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Ma_MDSD, Dien_Tich, Dia_Danh, SoGCN) Values ('88888', '3', 1, 1, 'XYZ', 0, '?', '7')");
            // Ma_LD codes for the two purposes; the land-index test expects CLN to carry '02'.
            Sql(db, "Update LoaiDat Set Ma_LD = '01' Where MDSuDung = 'ONT'");
            Sql(db, "Update LoaiDat Set Ma_LD = '02' Where MDSuDung = 'CLN'");
            // Only 'Thôn 1' and 'Thôn 2' are places of 99999, so parcel 1-2's 'Nowhere' is
            // unknown.
            Sql(db, "Insert into Dia_Danh (DD_ID, Ten_DD, Ma_Xa) Values (1, 'Thôn 1', '99999')");
            Sql(db, "Insert into Dia_Danh (DD_ID, Ten_DD, Ma_Xa) Values (2, 'Thôn 2', '99999')");
            // The group the ethnic-group test picks by its name.
            Sql(db, "Insert into DanToc (MSDanToc, TenDanToc) Values (92, 'Dân tộc thử')");
        }

        /// <summary>
        /// The screen's own table behind its grid, read by field name; Ui.Get also looks in base
        /// classes.
        /// </summary>
        static DataTable Rows(Form f) => Ui.Get<DataTable>(f, "tblDanhSach");

        /// <summary>
        /// Parcel tables give "sheet-parcel" keys and owner tables give Ma_CSD; sorting lets the
        /// expected lists be written in order, e.g. "1-1,1-2,2-1".
        /// </summary>
        static string[] Keys(Form f) => Rows(f).Rows.Cast<DataRow>()
            .Select(r => r.Table.Columns.Contains("Ma_Thua") ? r["SH_BD"] + "-" + r["Ma_Thua"] : r["Ma_CSD"].ToString()).OrderBy(k => k).ToArray();

        /// <summary>
        /// Each case pairs a check screen with the keys it should list, already sorted; owner 3 and
        /// the 88888 parcel must never be listed.
        /// </summary>
        [Theory]
        [InlineData(typeof(frmSaiMucDichSuDung), "1-2")]
        [InlineData(typeof(frmSaiDienTichHoacMucDich), "2-1")]
        [InlineData(typeof(frmSaiDiaChiDat), "1-2")]
        [InlineData(typeof(frmKTMaVach), "1-1,1-2,2-1")]
        [InlineData(typeof(frmSaiCMND), "1")]
        [InlineData(typeof(frmSaiCCCD), "1,2")]
        [InlineData(typeof(frmKiemTraThongTinChu), "2")]
        public void CheckListsExactlyTheFailingRows(Type screen, string failing)
        {
            // Comparing arrays checks both the set of rows and that no row is listed twice.
            Assert.Equal(failing.Split(','), Keys(Ui.Open(screen)));
        }

        /// <summary>
        /// 1 where only parcel 1-1 qualifies (eligible, printed certificate number, certificate
        /// 42); 3 where every parcel of 99999 gets a row.
        /// </summary>
        [Theory]
        [InlineData(typeof(frmDanhSachDuDieuKienCapGiay), 1)]
        [InlineData(typeof(frmDanhSachThuaDaInGCN), 1)]
        [InlineData(typeof(frmDonDangKy), 3)]
        [InlineData(typeof(frmSoGiayChungNhan), 1)]
        [InlineData(typeof(frmSoDiaChinh), 3)]
        [InlineData(typeof(frmSoDiaChinhTheoThonAp), 3)]
        [InlineData(typeof(frmSoDaNgoai), 3)]
        [InlineData(typeof(frmSoMucKeTam), 3)]
        public void ListWritesTheCommunesRowsAsASheet(Type screen, int rows)
        {
            // Another commune's owner of a code this one uses.
            Sql(db, "Insert into ChuSD (Ma_Xa, Ma_CSD, Ma_DTSD, HO_CSD, Ten_CSD, DN) Values ('88888', '1', '1', 'Phạm', 'Trùng', True)");
            // A second 88888 owner with code '1' shares owner 1's code, so a row joined on owner
            // code alone would bring in 'Phạm'.
            Form f = Ui.Open(screen);
            Ui.Get<Button>(f, "btnTaoDanhSach").PerformClick();
            // The label holds the written file's path after the prefix "Đã tạo danh sách ".
            string sheet = File.ReadAllText(Ui.Get<Label>(f, "lblSoDong").Text.Substring("Đã tạo danh sách ".Length));
            // The header row adds one: for 3 parcels, 4 "<Row>" markers split the text into 5
            // parts, and 5 − 1 = 4 = 3 + 1.
            Assert.Equal(rows + 1, sheet.Split(new[] { "<Row>" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("Nguyễn", sheet);
            Assert.DoesNotContain("Phạm", sheet);
        }

        [Fact]
        public void CheckSavesTheCorrectedRows()
        {
            // The screen lists only parcel 1-2, so grid row 0 is that parcel.
            Form f = Ui.Open(typeof(frmSaiMucDichSuDung));
            Ui.Get<DataGridView>(f, "dgvDanhSach").Rows[0].Cells["Ma_MDSD"].Value = "CLN";
            Ui.Get<Button>(f, "btnCapNhat").PerformClick();
            Assert.Equal("CLN", Scalar("Select Ma_MDSD from ThuaDat Where Ma_Xa = '99999' and SH_BD = 1 and Ma_Thua = 2"));
            // After saving, the list is rebuilt and 1-2, now CLN, no longer fails, leaving it
            // empty.
            Assert.Empty(Rows(f).Rows);
        }

        [Fact]
        public void FillsTheDetailedPurposeFromTheLandTypes()
        {
            Ui.Get<Button>(Ui.Open(typeof(frmCapNhatMucDichChiTiet)), "btnLayTuLoaiDat").PerformClick();
            // Names of the ONT and CLN land types, joined with ", " in the order the codes appear
            // in "ONT+CLN".
            Assert.Equal("Đất ở tại nông thôn, Đất trồng cây lâu năm", Scalar("Select MDSDChiTiet from ThuaDat Where Ma_Xa = '99999' and SH_BD = 1 and Ma_Thua = 1"));
        }

        [Fact]
        public void BuildsTheBarcodeFromTheRegisterNumber()
        {
            // Parcel 1-1's barcode is cleared so the screen must build it.
            Sql(db, "Update ThuaDat Set MaVach = null Where SH_BD = 1 and Ma_Thua = 1");
            Ui.Get<Button>(Ui.Open(typeof(frmCapNhatMaVachSoVaoSo)), "btnTaoMaVach").PerformClick();
            // Province 12, commune 99999, the current two-digit year, then SoGCN 42 padded to six
            // digits: "000042".
            Assert.Equal("1299999" + DateTime.Now.ToString("yy") + "000042", Scalar("Select MaVach from ThuaDat Where Ma_Xa = '99999' and SH_BD = 1 and Ma_Thua = 1"));
        }

        [Fact]
        public void GivesTheChosenEthnicGroupToThoseWithout()
        {
            Form f = Ui.Open(typeof(frmThongTinDanToc));
            var cbo = Ui.Get<ComboBox>(f, "cboDanToc");
            cbo.SelectedIndex = cbo.FindStringExact("Dân tộc thử");
            Ui.Get<Button>(f, "btnGanDanToc").PerformClick();
            // Owner 1 had no group and gets 92 in both columns; owner 2 already had group 1 and
            // keeps it.
            Assert.Equal("92", Scalar("Select MSDanToc1 from ChuSD Where Ma_CSD = '1' and Ma_Xa = '99999'"));
            Assert.Equal("92", Scalar("Select MSDanToc2 from ChuSD Where Ma_CSD = '1' and Ma_Xa = '99999'"));
            Assert.Equal("1", Scalar("Select MSDanToc1 from ChuSD Where Ma_CSD = '2' and Ma_Xa = '99999'"));
        }

        [Fact]
        public void EntersTheCertificateNumbersOfOneMapSheet()
        {
            Form f = Ui.Open(typeof(frmNhapSoPhatHanhTheoToBanDo));
            // The second entry of the filter narrows the list to map sheet 2, as the next
            // assertion shows.
            Ui.Get<ComboBox>(f, "cboLoc").SelectedIndex = 1;
            Assert.Equal(new[] { "2-1" }, Keys(f));
            Rows(f).Rows[0]["SoPhatHanhGCN"] = "CD 999";
            Ui.Get<Button>(f, "btnCapNhat").PerformClick();
            Assert.Equal("CD 999", Scalar("Select SoPhatHanhGCN from ThuaDat Where Ma_Xa = '99999' and SH_BD = 2 and Ma_Thua = 1"));
        }

        [Fact]
        public void EntersTheCertificateNumbersOfTheParcelsWithNoPlace()
        {
            // Sheet 2's parcel loses its place, so the first filter entry, for parcels with no
            // place, shows it alone.
            Sql(db, "Update ThuaDat Set Dia_Danh = Null Where Ma_Xa = '99999' and SH_BD = 2");
            Form f = Ui.Open(typeof(frmNhapSoPhatHanhTheoDiaDanh));
            Ui.Get<ComboBox>(f, "cboLoc").SelectedIndex = 0;
            Assert.Equal(new[] { "2-1" }, Keys(f));
            Rows(f).Rows[0]["SoPhatHanhGCN"] = "CD 998";
            Ui.Get<Button>(f, "btnCapNhat").PerformClick();
            Assert.Equal("CD 998", Scalar("Select SoPhatHanhGCN from ThuaDat Where Ma_Xa = '99999' and SH_BD = 2 and Ma_Thua = 1"));
        }

        [Fact]
        public void AddsEditsAndDeletesTheRegistrationRoundsOfTheCommune()
        {
            // A commune with no rounds: the grid's blank new-row line is pending when the button is pressed, and must not be stored.
            Form f = Ui.Open(typeof(frmDotDangKy));
            // Rows go straight into the table; the count of 2 shows the grid's blank new-row line
            // was not stored with them.
            Rows(f).Rows.Add()["TenDot"] = "Đợt 1";
            Rows(f).Rows.Add()["TenDot"] = "Đợt 2";
            Ui.Get<Button>(f, "btnCapNhat").PerformClick();
            Assert.Equal("2", Scalar("Select count(*) from DotDangKy"));
            // Saved rounds take the commune from GlobalDefining.strMaXa.
            Assert.Equal("99999", Scalar("Select MSXa from DotDangKy Where TenDot = 'Đợt 2'"));
            // A cell edited and saved at once is saved.
            var grid = Ui.Get<DataGridView>(f, "dgvDanhSach");
            // The deleted row drops out of the grid's view, so grid row 0 is "Đợt 1".
            Rows(f).Select("TenDot = 'Đợt 2'")[0].Delete();
            grid.CurrentCell = grid.Rows[0].Cells["TenDot"];
            grid.BeginEdit(true);
            // The text stays in the editing control, uncommitted, when the button is pressed; the
            // save must still pick it up.
            grid.EditingControl.Text = "Đợt một";
            Ui.Get<Button>(f, "btnCapNhat").PerformClick();
            Assert.Equal("1", Scalar("Select count(*) from DotDangKy"));
            Assert.Equal("Đợt một", Scalar("Select TenDot from DotDangKy"));
        }

        [Fact]
        public void ExportsTheScannedRecordSheetTheImportReads()
        {
            // Record 7 for parcel 1-1 with one paper.
            Sql(db, "Insert into HoSoQuet (MSHoSoQuet, MSXa, SoHieuToBanDo, SoThuTuThua) Values (7, '99999', 1, 1)");
            Sql(db, "Insert into Paper (MSXa, MSHoSoQuet, Num, FileName) Values ('99999', 7, 1, '99999-1-1-1.pdf')");
            Form f = Ui.Open(typeof(frmExportThongTinHoSoQuet));
            Ui.Get<Button>(f, "btnTaoDanhSach").PerformClick();
            // The screen writes the sheet under the program's folder, in a folder named after the
            // commune.
            string sheet = File.ReadAllText(Path.Combine(Application.StartupPath, Xa, Xa + "ThongTinHoSoQuet.xls"));
            Assert.Contains("<Row><Cell><Data ss:Type='String'>1</Data></Cell><Cell><Data ss:Type='String'>Nguyễn An</Data></Cell><Cell><Data ss:Type='String'>1</Data></Cell>"
                + "<Cell><Data ss:Type='String'>1</Data></Cell><Cell><Data ss:Type='String'>99999-1-1-1.pdf</Data></Cell>", sheet);
            // Saved as a workbook in Excel and read back, once the records are cleared, by "Nhập thông tin hồ sơ quét": every parcel gets its record.
            Sql(db, "Delete From HoSoQuet");
            // Each "<Row>" becomes the array of its "<Data>" texts; the lazy patterns stop at the
            // first closing tag, so rows and cells are not merged.
            string[][] rows = Regex.Matches(sheet, "<Row>.*?</Row>").Cast<Match>()
                .Select(m => Regex.Matches(m.Value, "<Data[^>]*>(.*?)</Data>").Cast<Match>().Select(c => c.Groups[1].Value).ToArray()).ToArray();
            // Empties the import's output file of parcels not taken in, so an earlier run's file
            // is not read.
            Ui.Out(Xa, "DSToThuaKhongVao.xls");
            Form imp = Ui.Open(frmImportThongTinHoSoQuet.JustOnly);
            Ui.Get<TextBox>(imp, "textBox1").Text = Ui.Xlsx(rows);
            // "Sheet1$" is the sheet name as OleDb lists it, the sheet Ui.Xlsx writes.
            frmImportThongTinHoSoQuet.SelectedTable = "Sheet1$";
            Ui.Click(imp, "btnSelectTable_Click");
            Ui.Get<TextBox>(imp, "txtLink").Text = Path.GetTempPath();
            // Load runs again only after the workbook, sheet and folder are set; the count of 3 is
            // one record per parcel of 99999.
            Ui.Click(imp, "frmImportThongTinHoSoQuet_Load");
            Assert.Equal("3", Scalar("Select count(*) From HoSoQuet Where MSXa = '99999'"));
            imp.Close();
        }

        [Fact]
        public void DeletesAScannedRecordWithItsPapers()
        {
            Sql(db, "Insert into HoSoQuet (MSHoSoQuet, MSXa, SoHieuToBanDo, SoThuTuThua) Values (7, '99999', 1, 1), (8, '99999', 1, 2)");
            Sql(db, "Insert into Paper (MSXa, MSHoSoQuet, Num, FileName) Values ('99999', 7, 1, 'a.pdf'), ('99999', 8, 1, 'b.pdf')");
            Form f = Ui.Open(typeof(frmThongTinHoSoQuet));
            // Row 0 is record 7; deleting it must also remove its paper, leaving 8 in both tables.
            Rows(f).Rows[0].Delete();
            Ui.Get<Button>(f, "btnCapNhat").PerformClick();
            Assert.Equal("8|8", Scalar("Select group_concat(MSHoSoQuet) From HoSoQuet") + "|" + Scalar("Select group_concat(MSHoSoQuet) From Paper"));
        }

        [Fact]
        public void GathersTheParcelsEnteredOnAnotherMachine()
        {
            string other = TestDb.Other();
            Sql(other, "Insert into ChuSD (Ma_Xa, Ma_CSD, HO_CSD, Ten_CSD) Values ('99999', '1', 'Võ', 'Mới')");
            // Parcel 1-1 already exists here with area 300; the assertion on 300 expects the
            // gathered copy not to overwrite it.
            Sql(other, "Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich) Values ('99999', '1', 1, 1, 1)");
            // A new parcel 3-5, whose owner 'Mới' must come with it.
            Sql(other, "Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich) Values ('99999', '1', 3, 5, 55)");
            Form f = Ui.Open(typeof(frmTongHopTuNhieuMay));
            Ui.Get<ListBox>(f, "lstFile").Items.Add(other);
            Ui.Get<Button>(f, "btnTongHop").PerformClick();
            Assert.Equal("Mới", Scalar("Select b.Ten_CSD from ThuaDat a, ChuSD b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = '99999' and SH_BD = 3 and Ma_Thua = 5"));
            Assert.Equal("300", Scalar("Select Dien_Tich from ThuaDat Where Ma_Xa = '99999' and SH_BD = 1 and Ma_Thua = 1"));
        }

        [Fact]
        public void UpdatesTheParcelsFromTheLandIndexWorkbook()
        {
            // One parcel row under a header: sheet 2, parcel 1, area 120, CLN, and "x" in the
            // eligibility column.
            string xlsx = Ui.Xlsx(new[] { "To", "Thua", "Ten", "DT", "DienTich", "MDSD", "DDK", "Serial" }, new[] { "2", "1", "Lê Ba", "GDC", "120", "CLN", "x", "" });
            Form f = Ui.Open(typeof(frmCapNhatTuSoMucKe));
            Ui.Get<TextBox>(f, "txtFileName").Text = xlsx;
            Ui.Get<Button>(f, "btnCapNhatThua").PerformClick();
            // "-1" is how Jet shows True; '02' comes from the land-type update in the constructor.
            Assert.Equal("CLN|02|-1", Scalar("Select Ma_MDSD & '|' & Ma_LD & '|' & DuDieuKienCapGiay from ThuaDat Where Ma_Xa = '99999' and SH_BD = 2 and Ma_Thua = 1"));
            Assert.Equal(120, double.Parse(Scalar("Select Dien_Tich from ThuaDat Where Ma_Xa = '99999' and SH_BD = 2 and Ma_Thua = 1")));
        }

        [Fact]
        public void WritesTheAttributesIntoTheVietMapFile()
        {
            string map = Path.Combine(Path.GetTempPath(), "DC1" + Guid.NewGuid().ToString("N") + ".mdb");
            File.WriteAllBytes(map, new byte[0]);
            Sql(map, "Create Table Thuadat (ToBD Text(10), TCT Integer, TenChu Text(100), DiaChi Text(100), XuDong Text(100), DienTich Double, LRD Text(20))");
            // One map row keyed sheet '1', parcel 1, matching parcel 1-1.
            Sql(map, "Insert into Thuadat (ToBD, TCT) Values ('1', 1)");
            // Another commune's owner with code '1', whose name must not reach the map.
            Sql(db, "Insert into ChuSD (Ma_Xa, Ma_CSD, Ma_DTSD, HO_CSD, Ten_CSD, DN) Values ('88888', '1', '1', 'Phạm', 'Khác', True)");
            Form f = Ui.Open(typeof(frmChuyenVaoVietMap));
            Ui.Get<TextBox>(f, "txtFileName").Text = map;
            Ui.Get<Button>(f, "btnChuyen").PerformClick();
            Assert.Equal("Đã chuyển 1 thửa vào VietMap", Ui.Get<Label>(f, "lblKetQua").Text);
            // Scalar reads through GlobalDefining.sConn, so it is pointed at the map file; the
            // next test's TestDb.Copy points it back.
            GlobalDefining.sConn = Conn(map);
            // Owner name, parcel place, area 300 and purpose code of parcel 1-1, joined by "|".
            Assert.Equal("Nguyễn An|Thôn 1|300|ONT+CLN", Scalar("Select TenChu & '|' & XuDong & '|' & DienTich & '|' & LRD from Thuadat"));
        }
    }
}

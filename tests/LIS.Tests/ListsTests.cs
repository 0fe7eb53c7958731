/*
 * Drives the program's list and report screens against a throwaway copy of its database. Each test
 * checks the rows the handlers write back and the files they leave beside the program. xUnit
 * builds a new ListsTests for every test, and its constructor runs Lists.Db first, so each test
 * starts from a fresh database, copied templates and reset GlobalDefining statics. A test opens a
 * screen with Ui.Open, sets controls by field name, calls a handler through Ui.Click, and reads
 * the results with TestDb.Scalar or from the written file. GlobalDefining is static and shared by
 * every screen, so a test that changes the province or commune code relies on the next Db call to
 * restore it.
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
    // A copy of the program's database holding commune 99999: owner 1 (household, applied) with parcels 1-1 (ONT, eligible,
    // certificate) and 1-2 (RST, not eligible, no address), owner 2 (economic organisation, applied) with parcel 2-1 (SKC,
    // eligible, change request) and owner 3 (household, not applied) with parcel 2-2 (CLN); commune 88888 holds a parcel that
    // no list of 99999 may show. Screens are opened as the menus do (JustOnly) and their handlers called as the controls do.
    static class Lists
    {
        /// <summary>
        /// The commune code is both the GlobalDefining commune and the folder and prefix of every
        /// written list, e.g. &lt;startup&gt;/99999/99999PhuLuc07.xls.
        /// </summary>
        public const string Xa = "99999";

        public static void Db()
        {
            // Must run first: it points GlobalDefining.sConn at a new temporary database file, and
            // every TestDb.Sql below writes through that connection, so no earlier test's rows
            // survive.
            TestDb.Copy();
            // Copies every file of the build's Template folder beside Application.StartupPath,
            // where the screens look for them, overwriting any earlier copy.
            Ui.Template(Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template")).Select(Path.GetFileName).ToArray());
            // The screens read these statics. The commune, district and province names come back
            // in written headings such as the locality line the approval-list test expects.
            GlobalDefining.strMaXa = Xa; GlobalDefining.strMaTinh = "12"; GlobalDefining.strMaHuyen = "999";
            GlobalDefining.TenXa = "Xã Thử"; GlobalDefining.TenHuyen = "Huyện Thử"; GlobalDefining.TenTinh = "Tỉnh Thử";
            // Owner 1 is the only owner given a birth year. The flag columns take unquoted
            // True/False literals, while Gioi_Tinh is given as quoted text.
            TestDb.Sql("Insert into ChuSD (Ma_Xa, Ma_CSD, Ma_DTSD, HO_CSD, TEN_CSD, NAM_SINH, Gioi_Tinh, Dia_Chi, Dia_DanhO, DN, ChuHo, VoChong, DongChuSuDung, GioiTinhDongSuDung)"
                + " Values ('99999', '1', '1', 'Nguyễn Văn', 'An', '1970', 'True', 'Thôn 1', 'Thôn 1', True, True, False, False, False)");
            // HO_CSD is empty and TEN_CSD repeats TENTC, so a name taken from either column
            // carries the organisation name that ChangeRequestListIsWritten looks for.
            TestDb.Sql("Insert into ChuSD (Ma_Xa, Ma_CSD, Ma_DTSD, TENTC, HO_CSD, TEN_CSD, Gioi_Tinh, Dia_Chi, Dia_DanhO, DN, ChuHo, VoChong, DongChuSuDung, GioiTinhDongSuDung)"
                + " Values ('99999', '2', '2', 'Công ty Thử', '', 'Công ty Thử', 'True', 'Thôn 2', 'Thôn 2', True, False, False, False, False)");
            // DN False is what sets owner 3 apart from owners 1 and 2 here, and the not-applied
            // list test expects this owner's name.
            TestDb.Sql("Insert into ChuSD (Ma_Xa, Ma_CSD, Ma_DTSD, HO_CSD, TEN_CSD, Gioi_Tinh, Dia_Chi, Dia_DanhO, DN, ChuHo, VoChong, DongChuSuDung, GioiTinhDongSuDung)"
                + " Values ('99999', '3', '1', 'Trần', 'Ba', 'True', 'Thôn 1', 'Thôn 1', False, True, False, False, False)");
            // The other commune's owner gets only the columns the exclusion checks need. Its
            // family name is the text several tests assert is absent from 99999's lists.
            TestDb.Sql("Insert into ChuSD (Ma_Xa, Ma_CSD, Ma_DTSD, HO_CSD, TEN_CSD, Dia_DanhO, DN) Values ('88888', '9', '1', 'Phạm', 'Xa', 'Thôn 9', True)");
            // The only parcel with an issue number and certificate number, which the
            // certificate-results test expects to see listed.
            Parcel("1", 1, 1, "ONT", 300, "Thôn 1", true, 0, "AB 123456", "12");
            // A null address makes this the parcel the missing-address screen fills. Being not
            // eligible, it is expected first on the not-eligible lists.
            Parcel("1", 1, 2, "RST", 500, null, false, 0, null, null);
            // The organisation's parcel with LoaiDon 2. A public list for new grants must leave it
            // unnumbered (ThuTuDSDDKCG 0).
            Parcel("2", 2, 1, "SKC", 1000, "Thôn 2", true, 2, null, null);
            Parcel("3", 2, 2, "CLN", 200, "Thôn 1", false, 0, null, null);
            // The lone parcel of 88888 is eligible with 50 m². The public-list summary test later
            // expects exactly 50 in this commune's row.
            TestDb.Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Ma_MDSD, Dien_Tich, DuDieuKienCapGiay) Values ('88888', '9', 1, 1, 'ONT', 50, True)");
            // The one locality row, id 1, is registered for 99999 under the same name that owners
            // 1 and 3 and parcels 1-1 and 2-2 carry.
            TestDb.Sql("Insert into Dia_Danh (DD_ID, Ten_DD, Ma_Xa) Values (1, 'Thôn 1', '99999')");
        }

        /// <summary>
        /// Builds a parcel insert for commune 99999 by concatenation. A null address, issue number
        /// or certificate becomes the SQL Null literal, and the other text is quoted. Parcel("1",
        /// 1, 2, "RST", 500, null, false, 0, null, null) gives ...'RST', 500, 0, 0, Null, False, 0,
        /// ..., Null, Null. The area is formatted by the current culture, so only whole areas come
        /// through here.
        /// </summary>
        static void Parcel(string csd, int to, int thua, string mdsd, double dt, string dd, bool du, int loaiDon, string ph, string gcn)
        {
            TestDb.Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Ma_MDSD, Dien_Tich, DienTichTho, DienTich2, Dia_Danh, DuDieuKienCapGiay, LoaiDon, NguonGoc, NguonGocTat, HanSuDung, SoPhatHanhGCN, SoGCN)"
                + " Values ('99999', '" + csd + "', " + to + ", " + thua + ", '" + mdsd + "', " + dt + ", 0, 0, " + (dd == null ? "Null" : "'" + dd + "'") + ", " + du + ", " + loaiDon
                + ", 'Nhà nước giao đất', 'DG-KTT', 'Lâu dài', " + (ph == null ? "Null" : "'" + ph + "'") + ", " + (gcn == null ? "Null" : "'" + gcn + "'") + ")");
        }

        /// <summary>
        /// Sets a tick box or option button found by field name. Any other control type fails the
        /// cast. Changing Checked raises the control's CheckedChanged handlers as a click would.
        /// </summary>
        public static void Check(object o, string name, bool value)
        {
            object c = Ui.Get<object>(o, name);
            if (c is CheckBox) ((CheckBox)c).Checked = value; else ((RadioButton)c).Checked = value;
        }

        /// <summary>
        /// Callers pass names already prefixed with the commune, e.g.
        /// File("99999DSChuaNopDonDK.xls") gives &lt;startup&gt;/99999/99999DSChuaNopDonDK.xls.
        /// </summary>
        public static string File(string name) => Path.Combine(Application.StartupPath, Xa, name);

        // The written list: it exists and holds the given text.
        public static void Written(string name, string text)
        {
            string f = File(name);
            // The path is the assert message, so a missing file shows where it was sought.
            Assert.True(System.IO.File.Exists(f), f);
            // A plain substring match on the file read as text: the expected text must appear
            // literally, with any XML escaping such as &amp; already applied.
            Assert.Contains(text, System.IO.File.ReadAllText(f));
        }
    }

    public class ListsTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so the whole fixture is rebuilt before every
        /// one.
        /// </summary>
        public ListsTests() { Lists.Db(); }

        [Fact]
        public void ApplicationListNumbersAndWritesTheCommunesApplicants()
        {
            // Ui.Out deletes any earlier copy of the output, so the later Written check can pass
            // only on a file this click wrote.
            Ui.Out(Lists.Xa, Lists.Xa + "DSNopDonDK.xls");
            frmDanhSachNopDon f = Ui.Open<frmDanhSachNopDon>();
            Ui.Click(f, "btnTaoThongTinNopDon_Click");
            // The handler records pages in DaDangKy. Parcel 1 of map sheet 1 must land on page 1.
            Assert.Equal("1", TestDb.Scalar("Select Trang From DaDangKy Where ThuaSo = 1 and ToBanDo = 1"));
            Lists.Written(Lists.Xa + "DSNopDonDK.xls", "Nguyễn Văn An");
            // The other commune's owner is DN True too, so only the commune filter keeps it out of
            // this list.
            Assert.DoesNotContain("Phạm", System.IO.File.ReadAllText(Lists.File(Lists.Xa + "DSNopDonDK.xls")));
        }

        [Fact]
        public void ExchangeListWritesTheRequestsToExchange()
        {
            // Gives parcel 1-1 LoaiDon 1 so that owner 1 qualifies for the exchange list.
            TestDb.Sql("Update ThuaDat Set LoaiDon = 1 Where Ma_CSD = '1' and Ma_Thua = 1");
            frmDanhSachNopDon f = Ui.Open<frmDanhSachNopDon>();
            Ui.Click(f, "btnCapDoi_Click");
            // The expected text has two spaces between family and given name, pinning the exact
            // name layout this list writes.
            Lists.Written(Lists.Xa + "DSCapDoi5.xls", "Nguyễn Văn  An");
        }

        [Fact]
        public void NotAppliedListWritesTheParcelsWithoutApplication()
        {
            FrmDanhSachChuaNopDon f = Ui.Open<FrmDanhSachChuaNopDon>();
            // Ui.Call matches method names exactly, so the handler's own casing must be kept here.
            Ui.Click(f, "Tao_ThongTinCMND_CLick");
            Lists.Written(Lists.Xa + "DSChuaNopDonDK.xls", "Trần Ba");
        }

        [Fact]
        public void NotEligibleListNumbersAndWritesTheParcels()
        {
            frmDanhSachChuaDuDieuKienCapGiay f = Ui.Open<frmDanhSachChuaDuDieuKienCapGiay>();
            Ui.Click(f, "btnTaoThongTinDuDieuKienCapGiay_Click");
            // ThuTuDSCDDKCG holds the position the handler gives each not-eligible parcel. Parcel
            // 1-2 is expected first.
            Assert.Equal("1", TestDb.Scalar("Select ThuTuDSCDDKCG From ThuaDat Where Ma_Xa = '99999' and SH_BD = 1 and Ma_Thua = 2"));
            Lists.Written(Lists.Xa + "DSChuaDuDkCapGiay.xls", "RST");
        }

        [Fact]
        public void MissingAddressesAreFilledFromTheOwners()
        {
            // Owner 1 of the other commune, with a parcel of no address, has an address of its own.
            TestDb.Sql("Insert into ChuSD (Ma_Xa, Ma_CSD, Ma_DTSD, HO_CSD, TEN_CSD, Dia_DanhO, DN) Values ('88888', '1', '1', 'Lê', 'Tám', 'Thôn 8', True)");
            // Map sheet 3, parcel 3 of 88888 has no address, and its owner shares code '1' with
            // owner 1 of 99999. The update therefore has to pair parcels with owners by commune as
            // well as code.
            TestDb.Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Ma_MDSD, Dien_Tich) Values ('88888', '1', 3, 3, 'ONT', 60)");
            frmDanhSachChuaNhapDiaChiDat f = Ui.Open<frmDanhSachChuaNhapDiaChiDat>();
            Ui.Click(f, "btnUpdateDiaChiDat_Click");
            // Parcel 1-2 takes owner 1's Dia_DanhO from 99999.
            Assert.Equal("Thôn 1", TestDb.Scalar("Select Dia_Danh From ThuaDat Where Ma_Xa = '99999' and SH_BD = 1 and Ma_Thua = 2"));
            // Paired by code alone, this parcel could take the 99999 owner's locality instead of
            // its own.
            Assert.Equal("Thôn 8", TestDb.Scalar("Select Dia_Danh From ThuaDat Where Ma_Xa = '88888' and SH_BD = 3 and Ma_Thua = 3"));
        }

        [Fact]
        public void ApprovalListIsWrittenByLocality()
        {
            frmDSXetDuyet f = Ui.Open<frmDSXetDuyet>();
            Ui.Click(f, "btnDanhSach_Click");
            // The heading joins the locality with the commune, district and province names set in
            // Db.
            Lists.Written(Lists.Xa + "DSXetDuyet.xls", "Tại Thôn 1, Xã Thử, Huyện Thử, Tỉnh Thử");
            Lists.Written(Lists.Xa + "DSXetDuyet.xls", "Nguyễn Văn  An");
        }

        [Fact]
        public void ApprovalListIsWellFormedAndLeavesTheOwnersOfOtherCommunes()
        {
            // Adds an owner 1 of 88888, sharing the code of owner 1 of 99999, and an owner 7 of
            // 88888 who gets an eligible parcel below.
            foreach (string o in new[] { "'1', 'Phạm', 'Trùng'", "'7', 'Lê', 'Ngoại'" })
                TestDb.Sql("Insert into ChuSD (Ma_Xa, Ma_CSD, HO_CSD, TEN_CSD, Ma_DTSD, Gioi_Tinh, Dia_DanhO, DN, ChuHo, VoChong, DongChuSuDung, GioiTinhDongSuDung)"
                    + " Values ('88888', " + o + ", '1', True, 'Thôn 1', True, True, False, False, False)");
            TestDb.Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Ma_MDSD, Dien_Tich, DuDieuKienCapGiay) Values ('88888', '7', 5, 5, 'ONT', 70, True)");
            // The ampersand must be written as an entity, or the LoadXml below throws.
            TestDb.Sql("Update ChuSD Set TEN_CSD = 'An & Em' Where Ma_Xa = '99999' and Ma_CSD = '1'");
            frmDSXetDuyet f = Ui.Open<frmDSXetDuyet>();
            Ui.Click(f, "btnDanhSach_Click");
            string list = System.IO.File.ReadAllText(Lists.File(Lists.Xa + "DSXetDuyet.xls"));
            // LoadXml throws on malformed output, which fails the test.
            new System.Xml.XmlDocument().LoadXml(list);
            Assert.Contains("Nguyễn Văn  An", list);
            Assert.DoesNotContain("Ngoại", list);
            // Owner 1 of the other commune would add its namesake's two parcels to owner 1's.
            Assert.DoesNotContain("Tổng số thửa: 4", list);
        }

        // The multi-parcel screen of owner 1, in the given province, with every parcel ticked and the given application type.
        static frmDSNhieuThua MultiParcel(string tinh, int loaiDon)
        {
            frmDSNhieuThua f = new frmDSNhieuThua();
            f.Show();
            // Fills the screen for owner 1 directly rather than through a menu. The commune code
            // goes fourth and the province sixth among the positional arguments.
            f.lvwThuaDatBin("1", "Nguyễn Văn An", "Thôn 1", Lists.Xa, true, tinh, "1", "Thôn 1", "Huyện Thử", "Tỉnh Thử");
            // Ticks every listed parcel so that the handlers act on all of them.
            foreach (ListViewItem i in Ui.Get<ListView>(f, "lvwThuaDat").Items) i.Checked = true;
            // An index into the combo's items, not a stored code. Tests pass 0 or 1.
            Ui.Get<ComboBox>(f, "cboLoaiDon").SelectedIndex = loaiDon;
            return f;
        }

        [Fact]
        public void MultiParcelApplicationWritesItsDocumentAndSheet()
        {
            frmDSNhieuThua f = MultiParcel("12", 0);
            Ui.Click(f, "btnDonDangKy_Click");
            // Documents go to <startup>/99999/99999DonDangKy/99999-DonNhieuThua.
            string dir = Path.Combine(Application.StartupPath, Lists.Xa, Lists.Xa + "DonDangKy", Lists.Xa + "-DonNhieuThua");
            // Any .doc in the folder may match, since the folder is not emptied between tests. The
            // name is expected upper-cased in the document.
            Assert.Contains(Directory.GetFiles(dir, "*.doc"), d => System.IO.File.ReadAllText(d).Contains("NGUYỄN VĂN AN"));
            // The parcel sheet comes after the document is opened, which needs a program for .doc files.
            Assert.Equal("2", TestDb.Scalar("Select Count(*) From QueryDSNhieuThua Where Ma_CSD = '1'"));
        }

        [Fact]
        public void MultiParcelApplicationLeavesTheParcelsOfOtherCommunes()
        {
            frmDSNhieuThua f = MultiParcel("12", 1);
            // Both handlers run on the same screen. After each one the sheet query must hold
            // exactly owner 1's two parcels, and no 88888 parcel may have got LoaiDon 1.
            foreach (string button in new[] { "btnDSThuaTuongUng_Click", "btnDonDangKy_Click" })
            {
                Ui.Click(f, button);
                Assert.Equal("2", TestDb.Scalar("Select Count(*) From QueryDSNhieuThua"));
                Assert.Equal("0", TestDb.Scalar("Select Count(*) From ThuaDat Where Ma_Xa = '88888' and LoaiDon = 1"));
            }
        }

        [Fact]
        public void MultiParcelApplicationOfProvince19KeepsItsAreaAndSheets()
        {
            // A third owner-1 parcel on map sheet 3 with 100 m². The expected total is 300 + 500 +
            // 100 = 900, on sheets 1 and 3.
            TestDb.Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Ma_MDSD, Dien_Tich) Values ('99999', '1', 3, 5, 'CLN', 100)");
            // Set before the screen opens, since it reads the province from this static. Db resets
            // it to 12 for the next test.
            GlobalDefining.strMaTinh = "19";
            frmDSNhieuThua f = MultiParcel("19", 0);
            Ui.Click(f, "btnDonDangKy_Click");
            // Takes the latest-written .doc, because other tests leave documents in the same
            // folder.
            string doc = System.IO.File.ReadAllText(Directory.GetFiles(Path.Combine(Application.StartupPath, Lists.Xa, Lists.Xa + "DonDangKy", Lists.Xa + "-DonNhieuThua"), "*.doc")
                .OrderBy(System.IO.File.GetLastWriteTime).Last());
            Assert.Contains("Diện tích: 900 m²", doc);
            Assert.Contains("tờ bản đồ số: 1, 3", doc);
            // Text containing "1, 31" would also contain "1, 3", so this stops a longer sheet list
            // from passing the check above.
            Assert.DoesNotContain("1, 31", doc);
        }

        [Fact]
        public void AppendicesNumberTheSheetsAndWriteAppendix07()
        {
            frmCacBieuVaPhuLucKhac f = Ui.Open<frmCacBieuVaPhuLucKhac>();
            Ui.Click(f, "btnThongTin_Click");
            // btnThongTin numbers parcels into ThuTuThongKe. Parcel 1-2 is expected second.
            Assert.Equal("2", TestDb.Scalar("Select ThuTuThongKe From ThuaDat Where Ma_Xa = '99999' and SH_BD = 1 and Ma_Thua = 2"));
            // The appendix is chosen by option button before btnOpen writes it.
            Lists.Check(f, "_rbPhuLuc07", true);
            Ui.Click(f, "btnOpen_Click");
            Lists.Written(Lists.Xa + "PhuLuc07.xls", "1200");
            Lists.Written(Lists.Xa + "PhuLuc07.xls", "Xã Thử, Huyện Thử, Tỉnh Thử");
        }

        [Fact]
        public void Appendix16IsWrittenBeforeTheGeneralInformation()
        {
            // A commune with no folder yet, so btnOpen must create the folder itself. The folder
            // is deleted before and after the test so each run starts without it.
            GlobalDefining.strMaXa = "99990";
            string dir = Path.Combine(Application.StartupPath, "99990");
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            frmCacBieuVaPhuLucKhac f = Ui.Open<frmCacBieuVaPhuLucKhac>();
            Lists.Check(f, "_rbPhuLuc16", true);
            Ui.Click(f, "btnOpen_Click");
            Assert.True(System.IO.File.Exists(Path.Combine(dir, "99990PhuLuc16.xls")));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void CertificateResultsListTheIssuedParcels()
        {
            // A second owner 1 in 88888 whose given name must not appear, so owner rows have to be
            // matched by commune.
            TestDb.Sql("Insert into ChuSD (Ma_Xa, Ma_CSD, Ma_DTSD, HO_CSD, TEN_CSD, DN) Values ('88888', '1', '1', 'Phạm', 'Trùng', True)");
            frmKetQuaCapGiay f = Ui.Open<frmKetQuaCapGiay>();
            Ui.Click(f, "btnCapGiay_Click");
            Lists.Written(Lists.Xa + "KetQuaCapGiay.xls", "AB 123456");
            Assert.DoesNotContain("Trùng", System.IO.File.ReadAllText(Lists.File(Lists.Xa + "KetQuaCapGiay.xls")));
        }

        [Fact]
        public void EligiblePublicListIsNumberedAndWritten()
        {
            frmDanhSachCongKhaiDDKCG f = Ui.Open<frmDanhSachCongKhaiDDKCG>();
            Ui.Click(f, "btnDSExcel_Click");
            Assert.Equal("1", TestDb.Scalar("Select ThuTuDSDDKCG From ThuaDat Where Ma_Xa = '99999' and SH_BD = 1 and Ma_Thua = 1"));
            Lists.Written(Lists.Xa + "CongKhaiDDK6.xls", "An");
            // A list for new grants numbers no organisation's parcel of a change request.
            Ui.Answer(() => Lists.Check(f, "optLoaiCapMoi", true));
            Ui.Click(f, "btnDSExcel_Click");
            // The organisation's change-request parcel (LoaiDon 2) stays at 0 on the new-grant
            // list.
            Assert.Equal("0", TestDb.Scalar("Select ThuTuDSDDKCG From ThuaDat Where Ma_Xa = '99999' and SH_BD = 2 and Ma_Thua = 1"));
        }

        [Fact]
        public void NotEligiblePublicListIsNumberedAndWritten()
        {
            frmDanhSachCongKhaiChuaDDKCG f = Ui.Open<frmDanhSachCongKhaiChuaDDKCG>();
            Ui.Click(f, "btnDSExcel_Click");
            Assert.Equal("1", TestDb.Scalar("Select ThuTuDSCDDKCG From ThuaDat Where Ma_Xa = '99999' and SH_BD = 1 and Ma_Thua = 2"));
            Lists.Written(Lists.Xa + "CongKhaiKDDK6.xls", "An");
        }

        // Runs an action on a machine whose decimal separator is a comma (Vietnamese regional settings).
        internal static void CommaCulture(Action action)
        {
            // Culture is set per thread. The finally restores it, so a failing action never leaves
            // later tests in vi-VN.
            System.Globalization.CultureInfo keep = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("vi-VN");
            try { action(); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = keep; }
        }

        [Fact]
        public void EligiblePublicListEscapesNamesAndWritesAreasWithAPoint()
        {
            TestDb.Sql("Update ChuSD Set TEN_CSD = 'An & Em' Where Ma_Xa = '99999' and Ma_CSD = '1'");
            // The SQL literal uses a point regardless of the thread's culture.
            TestDb.Sql("Update ThuaDat Set Dien_Tich = 300.5 Where Ma_Xa = '99999' and Ma_Thua = 1 and SH_BD = 1");
            // Gives the 88888 parcel the same locality name as 99999's parcels, so the summary has
            // one name in both communes.
            TestDb.Sql("Update ThuaDat Set Dia_Danh = 'Thôn 1' Where Ma_Xa = '88888'");
            // Opening and clicking both run under the comma culture, so any area the handler
            // formats by culture would show 300,5.
            CommaCulture(() => Ui.Click(Ui.Open<frmDanhSachCongKhaiDDKCG>(), "btnDSExcel_Click"));
            Lists.Written(Lists.Xa + "CongKhaiDDK6.xls", "An &amp; Em");
            // The surrounding angle brackets make the check match a whole cell value.
            Lists.Written(Lists.Xa + "CongKhaiDDK6.xls", ">300.5<");
            // The closing summary keeps each commune's own row for a locality name both communes have.
            Assert.Equal("300.5", TestDb.Scalar("Select DienTich * 1 From TrangCuoiDSDDKCG2 Where Dia_Danh = 'Thôn 1' and Ma_Xa = '99999'"));
            // 50 is the 88888 parcel's area from Db, kept in its own row.
            Assert.Equal("50", TestDb.Scalar("Select DienTich * 1 From TrangCuoiDSDDKCG2 Where Dia_Danh = 'Thôn 1' and Ma_Xa = '88888'"));
        }

        [Fact]
        public void NotEligiblePublicListEscapesNamesAndWritesAreasWithAPoint()
        {
            TestDb.Sql("Update ChuSD Set TEN_CSD = 'An & Em' Where Ma_Xa = '99999' and Ma_CSD = '1'");
            // Gives parcel 1-2 fractional total and residential areas and a locality, so both area
            // columns and the summary can be checked.
            TestDb.Sql("Update ThuaDat Set Dien_Tich = 500.5, DienTichTho = 100.5, Dia_Danh = 'Thôn 1' Where Ma_Xa = '99999' and Ma_Thua = 2 and SH_BD = 1");
            CommaCulture(() => Ui.Click(Ui.Open<frmDanhSachCongKhaiChuaDDKCG>(), "btnDSExcel_Click"));
            Lists.Written(Lists.Xa + "CongKhaiKDDK6.xls", "An &amp; Em");
            Lists.Written(Lists.Xa + "CongKhaiKDDK6.xls", ">500.5<");
            Lists.Written(Lists.Xa + "CongKhaiKDDK6.xls", ">100.5<");
            // Parcel 1-2 is the only not-eligible parcel of 99999 in that locality here, so the
            // summary row equals its 500.5.
            Assert.Equal("500.5", TestDb.Scalar("Select DienTich * 1 From TrangCuoiDSCDDKCG2 Where Dia_Danh = 'Thôn 1'"));
        }

        [Fact]
        public void ChangeRequestListIsWritten()
        {
            frmDanhSachDeNghiCapDoiBienDong f = Ui.Open<frmDanhSachDeNghiCapDoiBienDong>();
            Lists.Check(f, "chkMauSo4", true);
            // Clearing the household option, so the organisation's change-request parcel is
            // expected on the list.
            Lists.Check(f, "optDoiTuongHoGiaDinh", false);
            Ui.Click(f, "btnProcess_Click");
            Lists.Written(Lists.Xa + "DSTCCapDoiBienDong4.xls", "Công ty Thử");
        }

        // The lists of models 1, 2, 3, 6 and 5 (no box ticked), on a machine writing 300,5 and with an owner "An & Em": the
        // workbooks stay well formed, the areas stay numbers Excel reads, no plain cell is an empty Number (Excel rejects it),
        // and owners and parcels of commune 88888 stay out.
        [Fact]
        public void ChangeRequestListsAreWellFormedWithTheCommunesAreasAsNumbers()
        {
            // Parcel 1-1 becomes the commune's requested parcel, with 300.5 m² and an old area of
            // 250.
            TestDb.Sql("Update ThuaDat Set LoaiDon = 1, Dien_Tich = 300.5, DienTichCu = 250 Where Ma_Xa = '99999' and Ma_CSD = '1' and Ma_Thua = 1");
            // Every 88888 parcel is requested too, so a filter without the commune would let it
            // into the lists.
            TestDb.Sql("Update ThuaDat Set LoaiDon = 1 Where Ma_Xa = '88888'");
            TestDb.Sql("Update ChuSD Set TEN_CSD = 'An & Em' Where Ma_Xa = '99999' and Ma_CSD = '1'");
            // A same-coded owner 1 in 88888. Any owner join missing the commune would write its
            // family name, which the check below forbids.
            TestDb.Sql("Insert into ChuSD (Ma_Xa, Ma_CSD, Ma_DTSD, HO_CSD, TEN_CSD, DN) Values ('88888', '1', '1', 'Phạm', 'Trùng', True)");
            CommaCulture(() =>
            {
                string[] boxes = { "chkMauSo1", "chkMauSo4", "chkMauSo3", "chkMauSo6", "chkMauSo2" };
                // Pairs each box with the file it should produce. The empty box name ticks none,
                // which the handler answers with the last file.
                foreach (var (box, file) in new[] { (boxes[0], "DSDeNghiCapDoiBienDong.xls"), (boxes[4], "DSDeNghiCapDoiBienDong2.xls"),
                    (boxes[2], "DSDeNghiCapDoiBienDong3.xls"), (boxes[3], "DSDeNghiCapDoiBienDong6.xls"), ("", "DSDangKyCapDoiGCN5.xls") })
                {
                    frmDanhSachDeNghiCapDoiBienDong f = Ui.Open<frmDanhSachDeNghiCapDoiBienDong>();
                    // Only the wanted box ends up ticked, since a new screen may start with other
                    // boxes set.
                    foreach (string b in boxes) Lists.Check(f, b, b == box);
                    Lists.Check(f, "optDoiTuongHoGiaDinh", true);
                    Ui.Click(f, "btnProcess_Click");
                    string list = System.IO.File.ReadAllText(Lists.File(Lists.Xa + file));
                    new System.Xml.XmlDocument().LoadXml(list);
                    Assert.Contains(">300.5<", list);
                    Assert.DoesNotContain(">300,5<", list);
                    // A regex for a styled cell holding an empty Number datum.
                    Assert.DoesNotMatch("<Cell ss:StyleID='\\w+'><Data ss:Type='Number'></Data>", list);
                    Assert.DoesNotContain("Phạm", list);
                }
            });
        }

        // Model 3 with owner 1's one requested parcel last in the list: the spouse still gets a row, and an empty residential
        // area leaves its cell blank rather than an empty Number cell, which Excel rejects.
        [Fact]
        public void ChangeRequestList3WritesTheLastOwnersSpouseAndNoEmptyNumber()
        {
            TestDb.Sql("Update ThuaDat Set LoaiDon = 1, DienTichTho = Null Where Ma_Xa = '99999' and Ma_CSD = '1' and Ma_Thua = 1");
            // Brackets are needed because the column name holds parentheses and a slash.
            TestDb.Sql("Update ChuSD Set [HO_TEN(V/C)] = 'Lê Thị Bình' Where Ma_Xa = '99999' and Ma_CSD = '1'");
            frmDanhSachDeNghiCapDoiBienDong f = Ui.Open<frmDanhSachDeNghiCapDoiBienDong>();
            foreach (string b in new[] { "chkMauSo1", "chkMauSo4", "chkMauSo3", "chkMauSo6", "chkMauSo2" })
                Lists.Check(f, b, b == "chkMauSo3");
            Lists.Check(f, "optDoiTuongHoGiaDinh", true);
            Ui.Click(f, "btnProcess_Click");
            Lists.Written(Lists.Xa + "DSDeNghiCapDoiBienDong3.xls", "Lê Thị Bình");
            // The null residential area must not become an empty Number cell.
            Assert.DoesNotContain("<Data ss:Type='Number'></Data>", System.IO.File.ReadAllText(Lists.File(Lists.Xa + "DSDeNghiCapDoiBienDong3.xls")));
        }

        // Model 6 with a parcel whose old area is unknown: no empty Number cell, and the old residential area stands under its
        // heading (column 7) before the old land type (column 8).
        [Fact]
        public void ChangeRequestList6WritesTheOldAreasUnderTheirHeadings()
        {
            // The old area is null while the old residential area (120) and old land type are set,
            // so their order can be compared by position.
            TestDb.Sql("Update ThuaDat Set LoaiDon = 1, DienTichCu = Null, DienTichThoCu = 120, MDSDCu = 'LUC' Where Ma_Xa = '99999' and Ma_CSD = '1' and Ma_Thua = 1");
            frmDanhSachDeNghiCapDoiBienDong f = Ui.Open<frmDanhSachDeNghiCapDoiBienDong>();
            foreach (string b in new[] { "chkMauSo1", "chkMauSo4", "chkMauSo3", "chkMauSo6", "chkMauSo2" })
                Lists.Check(f, b, b == "chkMauSo6");
            Lists.Check(f, "optDoiTuongHoGiaDinh", true);
            Ui.Click(f, "btnProcess_Click");
            string list = System.IO.File.ReadAllText(Lists.File(Lists.Xa + "DSDeNghiCapDoiBienDong6.xls"));
            Assert.DoesNotContain("<Data ss:Type='Number'></Data>", list);
            // Both values must be present, and 120 must come before the land type code.
            Assert.True(list.IndexOf(">120<") >= 0 && list.IndexOf(">120<") < list.IndexOf(">LUC<"), "old residential area before the old land type");
        }

        [Fact]
        public void ReviewRoundTakesTheOwnersAndWritesItsNotice()
        {
            frmXetDuyetDonDangKy f = Ui.Open<frmXetDuyetDonDangKy>();
            ListView src = Ui.Get<ListView>(f, "lvwCSD1");
            // ctlThon fills lvwCSD1 with owners. NotEmpty makes sure the move below has items to
            // act on.
            Ui.Click(f, "ctlThon_Click");
            Assert.NotEmpty(src.Items);
            foreach (ListViewItem i in src.Items) i.Selected = true;
            // Moves the selected owners onto the approval list before the round is saved.
            Ui.Click(f, "ctlChuyenSangDanhSachXETDUYET_Click");
            Ui.Get<TextBox>(f, "txtDotXetDuyet").Text = "1";
            // Saving writes round 1 into ThuaDat.DotXetDuyet for the moved owners' parcels.
            Ui.Click(f, "ctlThucHien_Click");
            Assert.Equal("1", TestDb.Scalar("Select DotXetDuyet From ThuaDat Where Ma_Xa = '99999' and SH_BD = 1 and Ma_Thua = 1"));
            Ui.Get<ComboBox>(f, "cboDotCongKhai").Text = "1";
            // The notice goes to CongKhaiXetDuyet under the name <round>-ThongBao.doc.
            Ui.Click(f, "btnSuaTBCongKhai_Click");
            Assert.Contains("Xã Thử", System.IO.File.ReadAllText(Path.Combine(Application.StartupPath, Lists.Xa, "CongKhaiXetDuyet", "1-ThongBao.doc")));
        }

        // The review screen with owner 1 put into round 1, as the add and save buttons do.
        static frmXetDuyetDonDangKy Round1()
        {
            frmXetDuyetDonDangKy f = Ui.Open<frmXetDuyetDonDangKy>();
            Ui.Click(f, "ctlThon_Click");
            // Selects only the item whose text is "1" and clears every other item.
            foreach (ListViewItem i in Ui.Get<ListView>(f, "lvwCSD1").Items) i.Selected = i.Text == "1";
            Ui.Click(f, "ctlChuyenSangDanhSachXETDUYET_Click");
            Ui.Get<TextBox>(f, "txtDotXetDuyet").Text = "1";
            Ui.Click(f, "ctlThucHien_Click");
            // The round number that the later buttons read from the combo.
            Ui.Get<ComboBox>(f, "cboDotCongKhai").Text = "1";
            return f;
        }

        /// <summary>
        /// Reads a file from the round folder &lt;startup&gt;/99999/CongKhaiXetDuyet.
        /// </summary>
        static string Review(string name) => System.IO.File.ReadAllText(Path.Combine(Application.StartupPath, Lists.Xa, "CongKhaiXetDuyet", name));

        [Fact]
        public void ReviewRoundWritesItsMinutes()
        {
            // An ampersand in the locality must be escaped in the minutes workbook, which LoadXml
            // checks below.
            TestDb.Sql("Update ChuSD Set Dia_DanhO = 'Thôn 1 & 2' Where Ma_Xa = '99999' and Ma_CSD = '1'");
            frmXetDuyetDonDangKy f = Round1();
            Ui.Click(f, "btnSave_Click");
            Assert.Contains("Thôn 1", Review("1BBXetDuyet.xls"));
            new System.Xml.XmlDocument().LoadXml(Review("1BBXetDuyet.xls"));
        }

        [Fact]
        public void ReviewRoundWritesItsSubmissionAndClosingNotice()
        {
            frmXetDuyetDonDangKy f = Round1();
            Ui.Click(f, "btnSuaCapGiay_Click");
            // Only owner 1 went into round 1, so the submission document states a count of 1.
            Assert.Contains("Số chủ sử dụng: 1", Review("1-CapGiay.doc"));
            // The same button is expected to write the round's closing notice.
            Ui.Click(f, "btnTaoDanhSach_Click");
            Assert.Contains("Xã Thử", Review("1-KetThucThongBao.doc"));
        }

        [Fact]
        public void ReviewRoundWritesItsPublicList()
        {
            frmXetDuyetDonDangKy f = Round1();
            Ui.Click(f, "btnDanhSach06_Click");
            // The public list's file name has a prefix, so any matching file containing owner 1's
            // given name passes.
            Assert.Contains(Directory.GetFiles(Path.Combine(Application.StartupPath, Lists.Xa, "CongKhaiXetDuyet"), "*CongKhaiDDK6.xls"),
                x => System.IO.File.ReadAllText(x).Contains("An"));
        }
    }
}

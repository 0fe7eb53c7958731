/*
 * Each test drives one import or export screen the way a user would and then checks the result
 * with SQL queries. It opens the form, sets its controls, and hands file paths to the dialogs
 * through Ui.Files. It then invokes the handlers by name and queries the database copy, or the
 * written files, for single values. The constructor makes the commune code current and seeds a
 * commune row plus a decoy owner and parcel under another code. It also moves the working
 * directory into a fresh temp folder, where Lite, Gtp, VietMap and File.WriteAllText build the
 * source files. Dispose restores the directory and deletes the database copy, and OpenFiles lists
 * the paths this process still holds open.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using LIS;
using LIS.Components;
using Xunit;
using static LIS.Tests.TestDb;

namespace LIS.Tests
{
    // The screens of issue 14 that read other programs' files (gCadas .gtp, VietMap/LandData .mdb, FAMIS .txt, XML)
    // or write them, each opened as its menu handler does, on its own copy of the database, commune 99999 chosen.
    // Commune 88888 holds rows of the same codes that no job may touch.
    public class ImportsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own database copy,
        /// which Dispose deletes.
        /// </summary>
        readonly string db = TestDb.Copy();
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each instance gets a folder name
        /// no other run shares.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "imp" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// This is captured before the constructor changes the working directory for the whole
        /// process, so Dispose can put it back.
        /// </summary>
        readonly string cwd = Environment.CurrentDirectory;

        public ImportsTests()
        {
            // This is set before any form opens. Every assertion filters on Ma_Xa = '99999' to see
            // what the screens wrote for the chosen commune.
            GlobalDefining.strMaXa = "99999";
            // The district code '999' is the one ReadsAFamisMapReport completes with matching
            // Huyen and Tinh rows.
            Sql("Insert into Xa (Ma_Xa, Ten_Xa, Cap_HC, Ma_Huyen) Values ('99999', 'An Bình', 'Xã', '999')");
            Sql("Insert into ChuSD (Ma_Xa, Ma_CSD, Ho_CSD, Ten_CSD, Ma_DTSD, DN, ChuHo) Values ('88888', '1', 'Khác', 'Xã', '1', True, True)");
            // Sheet 5, parcel 10 is the same sheet and parcel number that Gtp, VietMap and
            // LocalParcel use for commune 99999. Its area of 100 therefore changes only if a job
            // ignores the commune code.
            Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD) Values ('88888', '1', 5, 10, 100, 'LUC')");
            Directory.CreateDirectory(dir);
            // The files are made here and picked in the file dialogs by their full path.
            Environment.CurrentDirectory = dir;
        }

        /// <summary>
        /// The working directory is restored first, so a failed delete cannot leave the process in
        /// the temp folder.
        /// </summary>
        public void Dispose()
        {
            Environment.CurrentDirectory = cwd;
            File.Delete(db);
        }

        /// <summary>
        /// The .gtp file holds parcel 7-21 and parcel 6-3. Sheet mode must take only 7-21, and the
        /// whole-file option must then add 6-3.
        /// </summary>
        [Fact]
        public void ImportsTheParcelsOfGCadasSheetFiles()
        {
            Lite("DC7.gtp", "Create Table ThuaDat (ThuaDatID, XaID, SoHieuToBanDo, SoThuTuThua, DiaChiDat, dienTich, dienTichCu, soHieuToBanDoCu, soThuTuThuaCu, MucDichSuDungCu, loaiDatCu, dienTichPhapLy, thoiDiemHinhThanh, MucDichSuDungGhep, dondangkyID, soPhatHanhCu, NgayCapGiayCu, soVaoSoCu, NguonGocSuDungCu, loaiGiayToHienCo)",
                "Insert into ThuaDat (ThuaDatID, XaID, SoHieuToBanDo, SoThuTuThua, DiaChiDat, dienTich, MucDichSuDungGhep) Values (7, 1, 7, 21, 'Ấp 1', 250.5, 'ONT'), (8, 1, 6, 3, 'Ấp 2', 80, 'LUC')",
                "Create Table DaMucDichSuDung (DaMucDichSuDungId, ThuaDatID, dienTich, thoiHanSuDung, mucDichSuDungChiTiet, suDungChung, loaiMucDichSuDungKiemKeId)",
                "Create Table NguonGocGiaoDat (DaMucDichSuDungID, loaiNguonGocSuDungDatId, chiTiet)");
            var f = Ui.Open(frmLayThongTinTugCadas.JustOnly);
            // The mode is chosen before the load handler runs, so the file is picked under sheet
            // mode.
            Ui.Get<RadioButton>(f, "rbDC").Checked = true;
            // Ui.Files is set just before the load handler and cleared just after, so that handler
            // is the only click that receives the path.
            Ui.Files = new[] { Path.Combine(dir, "DC7.gtp") };
            Ui.Click(f, "frmTinhMapIndex_Load");
            Ui.Files = null;
            // No file is given here: the run works on the file picked during the load handler.
            Ui.Click(f, "btnThucHien_Click");
            // The & operator joins the columns into one string. dienTich 250.5, DiaChiDat 'Ấp 1'
            // and MucDichSuDungGhep 'ONT' must land in Dien_Tich, Dia_Danh and Ma_MDSD, giving
            // "250.5|Ấp 1|ONT".
            Assert.Equal("250.5|Ấp 1|ONT", Scalar("Select Dien_Tich & '|' & Dia_Danh & '|' & Ma_MDSD From ThuaDat Where Ma_Xa = '99999' and SH_BD = 7 and Ma_Thua = 21"));
            // The import creates an owner in the commune, and exactly one owner joins parcel 21
            // through Ma_CSD.
            Assert.Equal("1", Scalar("Select count(*) From ChuSD c, ThuaDat t Where c.Ma_Xa = '99999' and t.Ma_Xa = '99999' and c.Ma_CSD = t.Ma_CSD and t.Ma_Thua = 21"));
            Assert.Equal("100", Scalar("Select Dien_Tich From ThuaDat Where Ma_Xa = '88888'"));
            // Parcel 6-3 is in the same file but on sheet 6, so sheet mode leaves it out: the
            // count is 0.
            Assert.Equal("0", Scalar("Select count(*) From ThuaDat Where Ma_Xa = '99999' and SH_BD = 6"));
            // The standard origin ids: inherited land recognised without payment (KTT) is 46, with payment 45.
            Assert.Equal("46", Scalar("Select loaiNguonGocSuDungDatId From NguonGoc Where NguonGocTat = 'NTK-CNQ-KTT'"));
            Assert.Equal("45", Scalar("Select loaiNguonGocSuDungDatId From NguonGoc Where NguonGocTat = 'NTK-CNQ-CTT'"));
            // Transferred land recognised with payment is 49, transferred land allocated with payment 51.
            Assert.Equal("49", Scalar("Select loaiNguonGocSuDungDatId From NguonGoc Where NguonGocTat = 'NCN-CNQ-CTT'"));
            Assert.Equal("51", Scalar("Select loaiNguonGocSuDungDatId From NguonGoc Where NguonGocTat = 'NCN-DG-CTT'"));
            // The whole-file option takes every sheet of the file.
            Ui.Get<RadioButton>(f, "rbTong").Checked = true;
            // This reruns on the same form with Ui.Files still null, so the file already picked is
            // read again, this time as a whole.
            Ui.Click(f, "btnThucHien_Click");
            Assert.Equal("80", Scalar("Select Dien_Tich From ThuaDat Where Ma_Xa = '99999' and SH_BD = 6 and Ma_Thua = 3"));
            f.Close();
        }

        // The file's last (here only) parcel has one use, of the standard origin 46: the parcel takes that origin.
        [Fact]
        public void GCadasImportGivesTheLastParcelTheOriginOfItsUse()
        {
            // Use row 1 belongs to ThuaDatID 7, and origin row 1 points back to that use with
            // origin id 46.
            Lite("DC7.gtp", "Create Table ThuaDat (ThuaDatID, XaID, SoHieuToBanDo, SoThuTuThua, DiaChiDat, dienTich, dienTichCu, soHieuToBanDoCu, soThuTuThuaCu, MucDichSuDungCu, loaiDatCu, dienTichPhapLy, thoiDiemHinhThanh, MucDichSuDungGhep, dondangkyID, soPhatHanhCu, NgayCapGiayCu, soVaoSoCu, NguonGocSuDungCu, loaiGiayToHienCo)",
                "Insert into ThuaDat (ThuaDatID, XaID, SoHieuToBanDo, SoThuTuThua, dienTich, MucDichSuDungGhep) Values (7, 1, 7, 21, 250, 'LUC')",
                "Create Table DaMucDichSuDung (DaMucDichSuDungId, ThuaDatID, dienTich, thoiHanSuDung, mucDichSuDungChiTiet, suDungChung, loaiMucDichSuDungKiemKeId)",
                "Insert into DaMucDichSuDung Values (1, 7, 250, null, null, 0, 86)",
                "Create Table NguonGocGiaoDat (DaMucDichSuDungID, loaiNguonGocSuDungDatId, chiTiet)", "Insert into NguonGocGiaoDat Values (1, 46, null)");
            var f = Ui.Open(frmLayThongTinTugCadas.JustOnly);
            Ui.Get<RadioButton>(f, "rbDC").Checked = true;
            Ui.Files = new[] { Path.Combine(dir, "DC7.gtp") };
            Ui.Click(f, "frmTinhMapIndex_Load");
            Ui.Files = null;
            Ui.Click(f, "btnThucHien_Click");
            // Origin id 46 maps to 'NTK-CNQ-KTT' in the NguonGoc table, as the first test asserts,
            // so this is the code the parcel must carry.
            Assert.Equal("NTK-CNQ-KTT", Scalar("Select NguonGocTat From ThuaDat Where Ma_Xa = '99999' and SH_BD = 7 and Ma_Thua = 21"));
            f.Close();
        }

        /// <summary>
        /// POSIX readlink writes the link target into the buffer without a terminating null. It
        /// returns the byte count, or -1 on error. The call needs a libc, so these checks run only
        /// where one exists.
        /// </summary>
        [DllImport("libc")]
        static extern IntPtr readlink(string path, byte[] buf, IntPtr size);

        // The files this process holds open, by their paths.
        static string[] OpenFiles() => Directory.GetFiles("/proc/self/fd").Select(fd =>
        {
            // readlink cuts longer targets silently, so only the first 4096 bytes of a path are
            // compared.
            var buf = new byte[4096];
            // A descriptor that closes between the listing and this call, such as the one GetFiles
            // itself used, makes readlink return -1. That case becomes an empty string.
            int n = (int)readlink(fd, buf, (IntPtr)buf.Length);
            // Only the first n bytes are decoded, since the rest of the buffer is zeros.
            return n > 0 ? Encoding.UTF8.GetString(buf, 0, n) : "";
        }).ToArray();

        // Each file read, in sheet mode or as the whole file, is let go of: none is held open after the import.
        [Fact]
        public void GCadasImportLetsGoOfTheFilesItRead()
        {
            // Both files hold the same two parcels, 7-21 of 250 m² and 6-3 of 80 m², and both are
            // picked at once.
            foreach (string file in new[] { "DC7.gtp", "DC6.gtp" })
                Lite(file, "Create Table ThuaDat (ThuaDatID, XaID, SoHieuToBanDo, SoThuTuThua, DiaChiDat, dienTich, dienTichCu, soHieuToBanDoCu, soThuTuThuaCu, MucDichSuDungCu, loaiDatCu, dienTichPhapLy, thoiDiemHinhThanh, MucDichSuDungGhep, dondangkyID, soPhatHanhCu, NgayCapGiayCu, soVaoSoCu, NguonGocSuDungCu, loaiGiayToHienCo)",
                    "Insert into ThuaDat (ThuaDatID, XaID, SoHieuToBanDo, SoThuTuThua, dienTich, MucDichSuDungGhep) Values (7, 1, 7, 21, 250, 'LUC'), (8, 1, 6, 3, 80, 'LUC')",
                    "Create Table DaMucDichSuDung (DaMucDichSuDungId, ThuaDatID, dienTich, thoiHanSuDung, mucDichSuDungChiTiet, suDungChung, loaiMucDichSuDungKiemKeId)",
                    "Create Table NguonGocGiaoDat (DaMucDichSuDungID, loaiNguonGocSuDungDatId, chiTiet)");
            var f = Ui.Open(frmLayThongTinTugCadas.JustOnly);
            Ui.Get<RadioButton>(f, "rbDC").Checked = true;
            Ui.Files = new[] { Path.Combine(dir, "DC7.gtp"), Path.Combine(dir, "DC6.gtp") };
            Ui.Click(f, "frmTinhMapIndex_Load");
            Ui.Files = null;
            Ui.Click(f, "btnThucHien_Click");
            // With two files in sheet mode, both parcels arrive: Max and Min of the areas give
            // "250|80".
            Assert.Equal("250|80", Scalar("Select Max(Dien_Tich) & '|' & Min(Dien_Tich) From ThuaDat Where Ma_Xa = '99999'"));
            // The targets are absolute paths, so any descriptor still open on a file in the temp
            // folder starts with dir and fails the check.
            Assert.DoesNotContain(OpenFiles(), x => x.StartsWith(dir));
            Ui.Get<RadioButton>(f, "rbTong").Checked = true;
            Ui.Click(f, "btnThucHien_Click");
            Assert.DoesNotContain(OpenFiles(), x => x.StartsWith(dir));
            f.Close();
        }

        // A gCadas file with parcel 5-10 (ThuaDatID 7) of 250 m² registered to person 1.
        static string Gtp(string file)
        {
            // The file's keys are linked together: registration 5 ties person 1, parcel 7,
            // certificate 3 and use 6. The parcel, certificate and use rows are active (TrangThai
            // 1), and the origin table is left empty.
            Lite(file, "Create Table ThuaDat (ThuaDatID, XaID, SoHieuToBanDo, SoThuTuThua, DienTich, DienTichPhapLy, MucDichSuDungGhep, DiaChi, soHieuToBanDoCu, soThuTuThuaCu, dienTichCu, SoPhatHanhCu, NgayCapGiayCu, MucDichSuDungCu, soVaoSoCu, loaiGiayToHienCo, khuDanCu, TrangThai)",
                "Insert into ThuaDat (ThuaDatID, XaID, SoHieuToBanDo, SoThuTuThua, DienTich, MucDichSuDungGhep, TrangThai) Values (7, 1, 5, 10, 250, 'LUC', 1)",
                "Create Table DangKyThua (DangKyThuaID, NguoiID, ThuaDatID, GiayChungNhanID, DonDangKyID, DaMucDichSuDungID, TrangThai, DaDangKy, DuDieuKien, ThoiHanSuDung)",
                "Insert into DangKyThua Values (5, 1, 7, 3, 4, 6, 1, 1, 1, 'Lâu dài')",
                "Create Table Nguoi (NguoiID, HoTen, namSinh, HoTen2, DiaChi2, namSinh2, gioiTinh, hoGiaDinh, inHoOngBa, voChongDongSuDung, DiaChi)",
                "Insert into Nguoi (NguoiID, HoTen) Values (1, 'Người Cũ')",
                "Create Table ThongTinBoSung (nguoiId, SoGiayTo, LoaiGiayTo, Ngaycap, noiCap, laThongTinCuaChuThe)",
                "Create Table GiayChungNhan (GiayChungNhanID, soHieuGiayChungNhanId, SoHieuGiayChungNhan, SoPhatHanh, SoVaoSo, SovaoSoCu, SoVaoSoMax, NgayVaoSo, NgayVaoSoCu, NgayVaoSoDiaChinh, MaVach, CoInMaVach, CoQuanCap, DonViCap, CanCuPhapLy, DaCongNhanPhapLy, GhiChuTrang2, LoaiGiayChungNhanID, NgayHetHan, SoHoSoGoc, SoHoSoGocCu, ThoiHan, TinhTrangGiayChungNhan, hinhThucSoHuu, TrangThai)",
                "Insert into GiayChungNhan (GiayChungNhanID, TrangThai) Values (3, 1)",
                "Create Table DaMucDichSuDung (DaMucDichSuDungId, ThuaDatID, DienTich, LaMucDichChinh, MucDichSuDungChiTiet, SuDungChung, loaiMucDichSuDungId, loaiMucDichSuDungKiemKeId, thoiHanSuDung, TrangThai)",
                "Insert into DaMucDichSuDung (DaMucDichSuDungId, ThuaDatID, DienTich, TrangThai) Values (6, 7, 250, 1)",
                "Create Table NguonGocGiaoDat (NguonGocGiaoDatID, DaMucDichSuDungID, LoaiNguonGocSuDungDatID, ThuaDatID, TrangThai, chiTiet)");
            // The name is returned as given, so a call can sit inside Path.Combine.
            return file;
        }

        /// <summary>
        /// Owner 1 and parcel 5-10 of 200 m² in the chosen commune face the 250 m² parcel of Gtp
        /// and the 300 m² parcel of VietMap. Writing and comparing therefore meet differing areas.
        /// </summary>
        void LocalParcel()
        {
            Sql("Insert into ChuSD (Ma_Xa, Ma_CSD, Ho_CSD, Ten_CSD, Ma_DTSD, DN, ChuHo, Gioi_Tinh) Values ('99999', '1', 'Nguyễn Văn', 'An', '1', True, True, True)");
            Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, NguonGocTat) Values ('99999', '1', 5, 10, 200, 'LUC', 'CNQ-KTT')");
        }

        [Fact]
        public void WritesTheCommunesOwnersAndParcelsIntoAGCadasFile()
        {
            LocalParcel();
            // This owner of a third commune has the same Ma_CSD '1' as the local owner. Person 1's
            // asserted name is the local owner's.
            Sql("Insert into ChuSD (Ma_Xa, Ma_CSD, Ho_CSD, Ten_CSD, Ma_DTSD, DN, ChuHo) Values ('77777', '1', 'Lê', 'Ba', '1', True, True)");
            // 'ODT+CLN' is a mixed code of two uses. HanSuDungDatO is the term for the residential
            // part and HanSuDung the term for the other part.
            Sql("Update ThuaDat Set Ma_MDSD = 'ODT+CLN', HanSuDungDatO = 'Lâu dài', HanSuDung = '2050' Where Ma_Xa = '99999'");
            Gtp("DC5.gtp");
            var f = Ui.Open(frmgCadas.JustOnly);
            Ui.Files = new[] { Path.Combine(dir, "DC5.gtp") };
            // The file is picked through the dialog handler, then written to by the next click.
            Ui.Click(f, "btnOpenFileDlg_Click");
            Ui.Files = null;
            Ui.Click(f, "btngCadas2MellaZa_Click");
            // The local Ho_CSD and Ten_CSD, joined by a space, replace the name the file held for
            // person 1.
            Assert.Equal("Nguyễn Văn An", LiteScalar("DC5.gtp", "Select HoTen From Nguoi Where NguoiID = 1"));
            // The file's 250 is overwritten by the commune's 200.
            Assert.Equal("200", LiteScalar("DC5.gtp", "Select DienTich From ThuaDat Where ThuaDatID = 7"));
            // Each use of a mixed code takes its own term: the residential one its own.
            Assert.Equal("Đất ở tại đô thị: Lâu dài; Đất trồng cây lâu năm: 2050", LiteScalar("DC5.gtp", "Select thoiHanSuDung From DaMucDichSuDung"));
            // A parcel with no active use row is written all the same, up to its certificate.
            Lite("DC5.gtp", "Update DaMucDichSuDung Set TrangThai = 0", "Update GiayChungNhan Set hinhThucSoHuu = null");
            // The file's only use row is made inactive and hinhThucSoHuu is nulled. A value of 2
            // afterwards shows the write still reached the certificate row.
            Ui.Click(f, "btngCadas2MellaZa_Click");
            Assert.Equal("2", LiteScalar("DC5.gtp", "Select hinhThucSoHuu From GiayChungNhan"));
            // An old use with no old certificate serial is written all the same.
            Sql("Update ThuaDat Set MDSDCu = 'LUK' Where Ma_Xa = '99999'");
            Ui.Click(f, "btngCadas2MellaZa_Click");
            Assert.Equal("LUK", LiteScalar("DC5.gtp", "Select MucDichSuDungCu From ThuaDat Where ThuaDatID = 7"));
            f.Close();
        }

        [Fact]
        public void ComparesAGCadasFileWithTheCommune()
        {
            LocalParcel();
            Gtp("DC5.gtp");
            // The report path is fetched before the export and read after it.
            string file = Ui.Out("99999", "99999KhacNhauMELLAZAgCADAS.xls");
            var f = Ui.Open(frmSoSanhgCadas.JustOnly);
            Ui.Files = new[] { Path.Combine(dir, "DC5.gtp") };
            Ui.Click(f, "btnOpenFileDlg_Click");
            Ui.Files = null;
            Ui.Click(f, "btnExportExcel_Click");
            string text = File.ReadAllText(file);
            // The report must show both areas of parcel 5-10: 250 from the file and 200 from the
            // commune.
            Assert.Contains("250", text);
            Assert.Contains("200", text);
            f.Close();
        }

        // A VietMap map file of sheet 5 (the sheet is the name's digits): two parcels of one owner.
        static string VietMap(string file)
        {
            // The two rows are sheet 5, parcels 10 and 11, with one owner name and one place name.
            // Their areas are 300 and 150, and their use codes LUC and ONT.
            Lite(file, "Create Table ThuaDat (ToBD, TCT, XuDong, TenChu, DiaChi, LRD, DienTich, dtThocu)",
                "Insert into ThuaDat Values (5, 10, 'Ấp Một', 'Trần Văn Bình', 'Ấp Một', 'LUC', 300, 0)",
                "Insert into ThuaDat Values (5, 11, 'Ấp Một', 'Trần Văn Bình', 'Ấp Một', 'ONT', 150, 0)");
            return file;
        }

        [Fact]
        public void ImportsOwnersAndParcelsFromVietMapFiles()
        {
            var f = Ui.Open(frmLayThongTinTuVietMap.JustOnly);
            // VietMap builds the file and returns its name, so it can be picked in the same line.
            Ui.Files = new[] { Path.Combine(dir, VietMap("DC5.mdb")) };
            Ui.Click(f, "btnOpenFileDlg_Click");
            Ui.Files = null;
            Ui.Click(f, "btnChuyenThongTin_Click");
            // Both parcels of the file arrive with their areas: Min and Max give "150|300".
            Assert.Equal("150|300", Scalar("Select Min(Dien_Tich) & '|' & Max(Dien_Tich) From ThuaDat Where Ma_Xa = '99999' and SH_BD = 5 and Ma_Thua in (10, 11)"));
            // The owner's three-word name is split: Ho_CSD keeps the first two words.
            Assert.Equal("Trần Văn", Scalar("Select c.Ho_CSD From ChuSD c, ThuaDat t Where c.Ma_Xa = '99999' and t.Ma_Xa = '99999' and c.Ma_CSD = t.Ma_CSD and t.Ma_Thua = 10"));
            // Both parcels share one place name, yet only one Dia_Danh row is made for it.
            Assert.Equal("1", Scalar("Select count(*) From Dia_Danh Where Ma_Xa = '99999' and Ten_DD = 'Ấp Một'"));
            Assert.Equal("100", Scalar("Select Dien_Tich From ThuaDat Where Ma_Xa = '88888'"));
            f.Close();
        }

        [Fact]
        public void ImportsOwnersAndParcelsFromALandDataFile()
        {
            // Lookup tables resolve the ids. Sheet id 1 is '5', and the parcel numbers '10' and
            // '11' are text. Registrations tie parcel 1 to owner 1 and parcel 2 to owner 2. The
            // use, application and old-parcel tables are created empty.
            Lite("LD.mdb", "Create Table DiaChiThuaDat (DiaChiThuaDatID, DiaChiThuaDat)", "Insert into DiaChiThuaDat Values (1, 'Ấp Một')",
                "Create Table DiaChiCSD (DiaChiCSDID, DiaChiCSD)", "Insert into DiaChiCSD Values (1, 'Ấp Một')",
                "Create Table ChuSuDung (ChuSDID, DTSDID, HoDem, TEN, DiaChiCSDID, TenSapXep, GIOITINH, SoCMND, NgayCapCMND, NoiCapCMNDID, NAMSINH, SOHOKHAU, NgayCapHoKhau,"
                + " HoTenVC, NamSinhVC, SoCMNDVC, NgayCapCMNDVC, NoiCapCMNDVCID, DiaChiVC, DanTocID, DanTocVCID, HoGiaDinh, DaDangKy)",
                "Insert into ChuSuDung (ChuSDID, DTSDID, HoDem, TEN, DiaChiCSDID, TenSapXep) Values (1, 1, 'Trần Văn', 'Bình', 1, 'a'), (2, 1, 'Lê Thị', 'Cúc', 1, 'b')",
                "Create Table ToBanDo (ToBDID, ToBanDo)", "Insert into ToBanDo Values (1, '5')",
                "Create Table ThuaDat (ThuaDatID, ToBanDoID, DiaChiThuaDatID, ThuaDatSo, DienTich, DienTichHLGT)",
                "Insert into ThuaDat Values (1, 1, 1, '10', 300, null), (2, 1, 1, '11', 150, null)",
                "Create Table DangKyQSDD (DangKyID, ThuaID, ChuSDID, DonDangKyID, MDSD, DaDangKy, GhiChu, LoaiCap, DuDieuKienCapGiay)",
                "Insert into DangKyQSDD (DangKyID, ThuaID, ChuSDID, DonDangKyID, MDSD) Values (1, 1, 1, 1, 'LUC'), (2, 2, 2, 2, 'ONT')",
                "Create Table DangKyMDSD (DangKyID, ThuTuMDSD, DienTich, ThoiHanSDID, NguonGocID)",
                "Create Table DonDangKy (DonDangKyID, SoPhatHanhCu, SoVaoSoCu, NgayCapCu)",
                "Create Table ThuaCu (ThuaDatID, ToCu, ThuaCu, DienTichCu, DienTichDatOCu, DiaChiThuaCuID, LoaiDatCuID)");
            var f = Ui.Open(frmLayThongTinTuLandData.JustOnly);
            Ui.Files = new[] { Path.Combine(dir, "LD.mdb") };
            Ui.Click(f, "btnOpenFileDlg_Click");
            Ui.Files = null;
            Ui.Click(f, "btnTongHopThongTin_Click");
            // group_concat joins each owner-parcel pair with '|'. Owner 1 must hold the 300 m²
            // parcel and owner 2 the 150 m² one.
            Assert.Equal("Trần Văn Bình 300|Lê Thị Cúc 150", Scalar("Select group_concat(c.Ho_CSD & ' ' & c.Ten_CSD & ' ' & t.Dien_Tich, '|') From ChuSD c, ThuaDat t"
                + " Where c.Ma_Xa = '99999' and t.Ma_Xa = '99999' and c.Ma_CSD = t.Ma_CSD and t.SH_BD = 5"));
            f.Close();
        }

        // Both LandData imports (LandData and Lê Minh Bình Phước) ask for the file when none is chosen.
        [Fact]
        public void LandDataImportsAskForTheFileWhenNoneIsChosen()
        {
            // Each form is opened in turn and run with no file picked at all.
            foreach (Func<Form> open in new Func<Form>[] { () => Ui.Open(frmLayThongTinTuLandData.JustOnly), () => Ui.Open(frmLayThongTinTuPMObteRix.JustOnly) })
            {
                Form f = open();
                // The list of shown messages is emptied so the assertion sees only this click's
                // messages.
                Ui.Said.Clear();
                Ui.Click(f, "btnTongHopThongTin_Click");
                // The exact text of the message shown when no file is chosen must appear.
                Assert.Contains("Không kết nối được với LandData, vui lòng chọn lại file !", Ui.Said);
                f.Close();
            }
        }

        /// <summary>
        /// Parcel 5-12 exists only in the commune. It is added to show what the update does with a
        /// parcel the file lacks.
        /// </summary>
        [Fact]
        public void UpdatesTheCommunesParcelsFromAVietMapFile()
        {
            LocalParcel();
            Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD) Values ('99999', '1', 5, 12, 90, 'LUC')");
            var f = Ui.Open(frmCapNhatTuVietMap.JustOnly);
            // Ticking the area option makes the update carry areas over.
            Ui.Get<CheckBox>(f, "ckbDienTich").Checked = true;
            Ui.Files = new[] { Path.Combine(dir, VietMap("DC5.mdb")) };
            Ui.Click(f, "btnOpenFileDlg_Click");
            Ui.Files = null;
            // The picked file shows up as the first item of the list and must be ticked before the
            // transfer takes it.
            Ui.Get<ListView>(f, "lvwFile").Items[0].Checked = true;
            Ui.Click(f, "btnChuyenThongTin_Click");
            // The commune's 200 becomes the file's 300.
            Assert.Equal("300", Scalar("Select Dien_Tich From ThuaDat Where Ma_Xa = '99999' and SH_BD = 5 and Ma_Thua = 10"));
            // Parcel 12 is not in the file and no longer exists after the update.
            Assert.Equal("0", Scalar("Select count(*) From ThuaDat Where Ma_Xa = '99999' and SH_BD = 5 and Ma_Thua = 12"));
            Assert.Equal("100", Scalar("Select Dien_Tich From ThuaDat Where Ma_Xa = '88888'"));
            // The decoy owner keeps its surname 'Khác', so owners of other communes are not
            // rewritten.
            Assert.Equal("Khác", Scalar("Select Ho_CSD From ChuSD Where Ma_Xa = '88888'"));
            f.Close();
        }

        [Fact]
        public void ComparesTheCommuneWithAVietMapFile()
        {
            LocalParcel();
            string file = Ui.Out("99999", "99999KhacNhauViNaLanvaVietMap.xls");
            var f = Ui.Open(frmSoSanhThuocTinhVaVietMap.JustOnly);
            Ui.Files = new[] { Path.Combine(dir, VietMap("DC5.mdb")) };
            Ui.Click(f, "btnOpenFileDlg_Click");
            Ui.Files = null;
            Ui.Click(f, "btnExportExcel_Click");
            string text = File.ReadAllText(file);
            Assert.Contains("300", text);
            // The report must carry the file's 300 and the commune's 200 for parcel 5-10.
            Assert.Contains("200", text);
            f.Close();
        }

        [Fact]
        public void ReadsTheDossiersOfAnXmlFile()
        {
            // The file is written by a relative path into the working directory, which is the temp
            // folder, and then picked by its full path.
            File.WriteAllText("hs.xml", "<ThongTinHoSo><HoSoXml><DC_TinhHinhDangKy><tinhHinhDangKyId>4</tinhHinhDangKyId><maXa>99999</maXa></DC_TinhHinhDangKy>"
                + "<ThongTinTaiSan><ThongTinThuaDat><DC_ThuaDat><thuaDatId>7</thuaDatId><soHieuToBanDo>5</soHieuToBanDo><soThuTuThua>10</soThuTuThua><dienTich>250</dienTich></DC_ThuaDat></ThongTinThuaDat></ThongTinTaiSan></HoSoXml></ThongTinHoSo>");
            var f = Ui.Open(frmLayThongTinTuXML.JustOnly);
            Ui.Files = new[] { Path.Combine(dir, "hs.xml") };
            Ui.Click(f, "btnOpenFileDlg_Click");
            Ui.Files = null;
            Ui.Said.Clear();
            Ui.Click(f, "btnXML_to_SQLteTemp_Click");
            // The message echoes the dossier's maXa 99999 and tinhHinhDangKyId 4.
            Assert.Contains("Mã xã: 99999, id: 4", Ui.Said);
            f.Close();
        }

        [Fact]
        public void ExportsTheDossiersOfASheetToXml()
        {
            // Parcels as the program writes them (no job of it fills the server's keys); a person of the server's form.
            Sql("Insert into ChuSD (Ma_Xa, Ma_CSD, Ho_CSD, Ten_CSD, Ma_DTSD, DN, ChuHo) Values ('99999', '1', 'Nguyễn', 'An', '1', True, True)");
            Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, Dia_Danh) Values ('99999', '1', 5, 10, 250, 'Ấp Một')");
            Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, Dia_Danh) Values ('99999', '1', 6, 1, 90, 'Ấp Hai')");
            Sql("Insert into Nguoi (NguoiID, HoTen) Values (1, 'Lê Bình')");
            // The per-parcel file is named by commune, sheet and parcel: parcel 5-10 gives
            // "99999-5-10.xml".
            string file = Ui.Out("99999", "99999XML", "99999-5-10.xml");
            string glis = Ui.Out("99999", "99999-GLis.xml");
            var f = Ui.Open(frmGMLXML.JustOnly);
            // The text box takes the sheet number, so only parcels of sheet 5 are exported.
            Ui.Get<TextBox>(f, "textBox1").Text = "5";
            Ui.Click(f, "btnChuyenXml_Click");
            Assert.Contains("<dienTich>250</dienTich>", File.ReadAllText(file));
            // Parcel 6-1 lies on sheet 6, so no file is written for it.
            Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(file), "99999-6-1.xml")));
            // XmlDocument.Load throws on XML that is not well formed. The loaded document is
            // discarded because the call serves only as that check.
            new System.Xml.XmlDocument().Load(file);
            var x = new System.Xml.XmlDocument();
            x.Load(glis);
            Assert.Contains("<hoTen>Lê Bình</hoTen>", File.ReadAllText(glis));
            // The person and parcel rows carry the commune code under the column name their schema declares.
            Assert.Equal("99999|99999", x.SelectSingleNode("//Nguoi/maXa")?.InnerText + "|" + x.SelectSingleNode("//ThuaDat/maXa")?.InnerText);
            f.Close();
        }

        [Fact]
        public void ExportsACoupleWhoseFirstPersonIsTheWife()
        {
            Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, Dia_Danh, ThuaDatID) Values ('99999', '1', 5, 10, 250, 'Ấp Một', 7)");
            // Person 1 has gioiTinh False and a second person with gioiTinh2 '1'. The address
            // holds '&', which must be escaped for the file to load.
            Sql("Insert into Nguoi (NguoiID, trangThai, loaiDoiTuongId, HoTen, gioiTinh, diaChi, HoTen2, gioiTinh2) Values (1, 1, '1', 'Trần Thị Mai', False, 'Ấp 1 & 2', 'Lê Văn Ba', '1')");
            // The registration links person 1 to parcel ThuaDatID 7, the parcel inserted just
            // above.
            Sql("Insert into DangKyThua (NguoiID, ThuaDatID, trangThai, dangKyThuaId) Values ('1', 7, 1, '3')");
            string file = Ui.Out("99999", "99999XML", "99999-5-10.xml");
            var f = Ui.Open(frmGMLXML.JustOnly);
            Ui.Get<TextBox>(f, "textBox1").Text = "5";
            Ui.Click(f, "btnChuyenXml_Click");
            var xml = new System.Xml.XmlDocument();
            xml.Load(file);
            // Load would throw on a bare '&'. Reading back "Ấp 1 & 2" shows the address was
            // escaped and round-trips.
            Assert.Equal("Ấp 1 & 2", xml.SelectSingleNode("//DC_CaNhan/diaChi").InnerText);
            // voId must be 1, the NguoiID of the row whose first person is the woman.
            Assert.Equal("1", xml.SelectSingleNode("//DC_VoChong/voId").InnerText);
            f.Close();
        }

        [Fact]
        public void ReadsAFamisMapReport()
        {
            // The report has header lines and then one pipe-separated row per parcel: parcel 10 of
            // 250.04 and parcel 11 of 120. The sheet number 5 appears only in the file name DC5.
            File.WriteAllLines("DC5.txt", new[] { "BAO CAO", "", "|STT|", "|10| | |250.04| | |Nguyen Van An|Ap Mot 1|LUC|", "|11| | |120| | |Tran Thi Binh|Ap Mot 2|LUC|" });
            // The district and province rows complete the chain from the commune row's Ma_Huyen
            // '999' up to a Tinh row.
            Sql("Insert into Huyen (Ma_Huyen, Ten_Huyen, Ma_Tinh) Values ('999', 'Huyện Thử', '99')");
            Sql("Insert into Tinh (Ma_Tinh, Ten_Tinh) Values ('99', 'Tỉnh Thử')");
            var f = Ui.Open(frmLayThongTinTuBanDo.JustOnly);
            Ui.Files = new[] { Path.Combine(dir, "DC5.txt") };
            Ui.Click(f, "btnOpenFileDlg_Click");
            Ui.Files = null;
            // The first step only fills the LUUDLBD table with the report's rows.
            Ui.Click(f, "btnLayThongTin_Click");
            // The row of parcel 10 matches DT = 250 although the report says 250.04.
            Assert.Equal("1", Scalar("Select count(*) From LUUDLBD Where Ma_Xa = '99999' and TO_BD = 5 and TCT = '10' and DT = 250"));
            // The second step moves the stored rows into ThuaDat and ChuSD. Both parcels get an
            // owner joined by Ma_CSD, which gives 2.
            Ui.Click(f, "btnChuyenThongTin_Click");
            Assert.Equal("2", Scalar("Select count(*) From ThuaDat t, ChuSD c Where t.Ma_Xa = '99999' and c.Ma_Xa = '99999' and t.Ma_CSD = c.Ma_CSD"));
            f.Close();
        }

        // A FAMIS 2003-2006 report whose first line stops after the area: that line is passed over, the next one read.
        [Fact]
        public void ReadsAnOlderFamisMapReportWithAShortLine()
        {
            // Unlike the newer report, the row of parcel 11 has one empty field fewer before the
            // owner name.
            File.WriteAllLines("DC5.txt", new[] { "BAO CAO", "", "|STT|", "|10| | |250|", "|11| | |120| |Tran Thi Binh|Ap Mot 2|LUC|" });
            var f = Ui.Open(frmLayThongTinTuBanDo.JustOnly);
            // The older-layout option must be chosen before the file is picked and read.
            Ui.Get<RadioButton>(f, "rbFamis2003").Checked = true;
            Ui.Files = new[] { Path.Combine(dir, "DC5.txt") };
            Ui.Click(f, "btnOpenFileDlg_Click");
            Ui.Files = null;
            Ui.Click(f, "btnLayThongTin_Click");
            // Only the row of parcel 11 is stored, so group_concat gives "11".
            Assert.Equal("11", Scalar("Select group_concat(TCT) From LUUDLBD Where Ma_Xa = '99999' and TO_BD = 5"));
            f.Close();
        }
    }
}

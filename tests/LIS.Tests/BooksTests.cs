/*
 * Drives the statistics, parcel index book, cadastral book, general information and map sheet
 * screens as their menus open them, and checks what their button handlers leave in the database
 * and in the files they write. Each test may first add or change rows with TestDb.Sql. It then
 * opens a form with Ui.Open and runs a handler by its method name with Ui.Click. Results are read
 * back with TestDb.Scalar, or with Lists.Written for files. Some handlers run inside
 * ListsTests.CommaCulture, so that numbers are also checked on a machine that writes a decimal
 * comma.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LIS;
using Xunit;

namespace LIS.Tests
{
    // The statistics and land-book screens on the commune of Lists.Db, opened as their menus do.
    public class BooksTests
    {
        /// <summary>
        /// xUnit builds a new BooksTests for each fact, so Lists.Db() runs ahead of every test, and
        /// the counts asserted below rest on the commune rows it sets up.
        /// </summary>
        public BooksTests() { Lists.Db(); }

        [Fact]
        public void LandStatisticsFillTheirTablesFromTheParcels()
        {
            // Adds a 700 m² LUC parcel, parcel 3 on sheet 2 for owner '3', so that the LUC line of
            // the statistics can be checked.
            TestDb.Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Ma_MDSD, Dien_Tich) Values ('99999', '3', 2, 3, 'LUC', 700)");
            frmThongKeDatDai f = Ui.Open<frmThongKeDatDai>();
            Ui.Click(f, "btnTao_Click");
            Assert.Equal("500", TestDb.Scalar("Select [6] From TKDatNongNghiep Where MDSuDung = 'RST'"));
            Assert.Equal("500", TestDb.Scalar("Select [4] From TKDatNongNghiep Where MDSuDung = 'RST'"));
            // Joining MDSuDung and column [4] with '=' turns each row into one string, so a count
            // of 4 checks four purpose and area pairs at once, among them the LUC=700 added above.
            Assert.Equal("4", TestDb.Scalar("Select Count(*) From TKDatDai Where MDSuDung & '=' & [4] In ('ONT=300', 'LUC=700', 'CLN=200', 'SKC=1000')"));
            frmCacBieuVaPhuLucKhac b = Ui.Open<frmCacBieuVaPhuLucKhac>();
            Lists.Check(b, "_rb13A", true);
            // With the _rb13A option checked, btnOpen writes Bieu13A.xls in the commune's folder,
            // and Lists.Written looks for the expected text in it.
            Ui.Click(b, "btnOpen_Click");
            Lists.Written(Lists.Xa + "Bieu13A.xls", "Đất chuyên trồng lúa nước");
        }

        [Fact]
        public void LandStatisticsSumAFractionalAreaIntoTheGroupsUnderACommaCulture()
        {
            // The same parcel as in the test above, but with a fractional area of 700.5, so that
            // the sum cannot be read as a whole number.
            TestDb.Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Ma_MDSD, Dien_Tich) Values ('99999', '3', 2, 3, 'LUC', 700.5)");
            frmThongKeDatDai f = Ui.Open<frmThongKeDatDai>();
            ListsTests.CommaCulture(() => Ui.Click(f, "btnTao_Click"));
            Assert.Equal("700.5", TestDb.Scalar("Select [4] From TKDatDai Where MDSuDung = 'LUA'"));
            // The NNP group total of 900.5 is 200 more than the 700.5 of the new parcel, so the
            // fraction survives the sum into the group as well as into the LUA row.
            Assert.Equal("900.5", TestDb.Scalar("Select [4] From TKDatNongNghiep Where MDSuDung = 'NNP'"));
        }

        [Fact]
        public void ParcelIndexBookIsBuiltAndWritten()
        {
            frmSoMucKe f = Ui.Open<frmSoMucKe>();
            Ui.Click(f, "btnTachthongtin_Click");
            // Counts only the rows with TachThua = 0; the commune data is expected to give four of
            // them.
            Assert.Equal("4", TestDb.Scalar("Select Count(*) From SoMucKe Where Ma_Xa = '99999' and TachThua = 0"));
            Lists.Written(Lists.Xa + "SoMucKe.xls", "Nguyễn Văn An");
        }

        [Fact]
        public void ParcelIndexBookMergesTheRowsOfOnePurpose()
        {
            // Sheet 3: a split parcel whose two ONT parts merge, a whole parcel whose two ONT parts merge, and a parcel
            // with no residential area, whose second use sorts before its whole row.
            TestDb.Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Ma_MDSD, Dien_Tich, DienTichTho, DienTich2) Values ('99999', '1', 3, 1, 'ONT+CLN+ONT', 400, 100, 50)");
            // Parcel 2 holds ONT twice, so its two parts should end up as one row.
            TestDb.Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Ma_MDSD, Dien_Tich, DienTichTho, DienTich2) Values ('99999', '1', 3, 2, 'ONT+ONT', 300, 100, 0)");
            TestDb.Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Ma_MDSD, Dien_Tich, DienTichTho, DienTich2) Values ('99999', '1', 3, 3, 'ONT+CLN', 400, 0, 100)");
            frmSoMucKe f = Ui.Open<frmSoMucKe>();
            Ui.Click(f, "btnTachthongtin_Click");
            // The two ONT parts of split parcel 1 end up as one ONT row with 350.
            Assert.Equal("350", TestDb.Scalar("Select DienTich From SoMucKe Where SH_BD = 3 and Ma_Thua = 1 and MDSuDung = 'ONT'"));
            // Count and Max are packed into one string: "1|ONT" means parcel 2 kept a single row,
            // and that row is ONT.
            Assert.Equal("1|ONT", TestDb.Scalar("Select Count(*) & '|' & Max(MDSuDung) From SoMucKe Where SH_BD = 3 and Ma_Thua = 2"));
        }

        [Fact]
        public void ParcelIndexBookPagesAreNumbered()
        {
            frmSoMucKe f = Ui.Open<frmSoMucKe>();
            Ui.Click(f, "btnTachthongtin_Click");
            // A start page box of only spaces reads as empty, text that is no number as page 1.
            Ui.Get<TextBox>(f, "txt200v").Text = "  ";
            // With the start box empty, parcel 1 of sheet 1 is put on page 3.
            Ui.Click(f, "btnCapNhatTrangMucKe_Click");
            Assert.Equal("3", TestDb.Scalar("Select TrangMucKe From SoMucKe Where Ma_Xa = '99999' and SH_BD = 1 and Ma_Thua = 1"));
            Ui.Get<TextBox>(f, "txt200v").Text = "a";
            Ui.Click(f, "btnCapNhatTrangMucKe_Click");
            Assert.Equal("1", TestDb.Scalar("Select TrangMucKe From SoMucKe Where Ma_Xa = '99999' and SH_BD = 1 and Ma_Thua = 1"));
            // The numbering also fills TrangSoMucKe, which only needs to be non-empty here.
            Assert.NotEqual("0", TestDb.Scalar("Select Count(*) From TrangSoMucKe"));
        }

        [Fact]
        public void CadastralBookIsBuiltWithItsSheetAndPages()
        {
            // The house number and the company name hold '&', which the written workbook has to
            // escape for LoadXml below to accept it.
            TestDb.Sql("Update ChuSD Set So_CMND = '012345678', SoNha = 'Số 1 & 2' Where Ma_Xa = '99999' and Ma_CSD = '1'");
            TestDb.Sql("Update ChuSD Set TEN_CSD = 'Công ty A & B' Where Ma_Xa = '99999' and Ma_CSD = '2'");
            // A parcel with no application kind (LoaiDon) is booked like the others.
            TestDb.Sql("Update ThuaDat Set LoaiDon = Null Where Ma_Xa = '99999' and SH_BD = 1 and Ma_Thua = 1");
            frmSoDiaChinhDienTu f = Ui.Open<frmSoDiaChinhDienTu>();
            Ui.Click(f, "btnCreate_Click");
            Assert.Equal("4", TestDb.Scalar("Select Count(*) From SoDiaChinh Where MSXa = '99999'"));
            string dir = Path.Combine(Application.StartupPath, Lists.Xa, Lists.Xa + "SDC");
            // The .xls is read as text: it is an XML spreadsheet, which lets Contains search it
            // and LoadXml parse it.
            string book = File.ReadAllText(Path.Combine(dir, Lists.Xa + "-SoDiaChinhDienTu.xls"));
            Assert.Contains("NGUYỄN VĂN AN", book);
            Assert.Contains("CMND số: 012345678", book);
            var xml = new System.Xml.XmlDocument();
            xml.LoadXml(book);
            // InnerText gives the unescaped text, so "Số 1 & 2" is found only when the & was
            // escaped on writing and is read back as a plain &.
            Assert.Contains("Số 1 & 2", xml.InnerText);
            Assert.Contains("Công ty A & B", xml.InnerText);
            // The book also writes .doc files in subfolders of the SDC folder, so the search goes
            // through all directories.
            Assert.NotEmpty(Directory.GetFiles(dir, "*.doc", SearchOption.AllDirectories));
        }

        [Fact]
        public void CadastralBookBySheetIsBuilt()
        {
            // Parcel 1 becomes ONT+ONT with two terms of use, Lâu dài and 2043, so the term text
            // below lists two parts.
            TestDb.Sql("Update ThuaDat Set Ma_MDSD = 'ONT+ONT', DienTichTho = 100, HanSuDungDatO = 'Lâu dài', DienTich2 = 20, HanSuDung2 = '2043', LoaiDon = Null Where Ma_Xa = '99999' and SH_BD = 1 and Ma_Thua = 1");
            TestDb.Sql("Update ChuSD Set SoNha = 'Số 1 & 2', TEN_CSD = 'An & Bình', DongChuSuDung = True Where Ma_Xa = '99999' and Ma_CSD = '1'");
            // A co-owner with no gender recorded.
            TestDb.Sql("Insert into DongChuSuDung (Ma_Xa, Ma_CSD, MaDongChuSuDung, Ho, Ten) Values ('99999', '1', '1', 'Lê', 'Chi')");
            frmSoDiaChinhDienTu2 f = Ui.Open<frmSoDiaChinhDienTu2>();
            Ui.Get<TextBox>(f, "txtToBanDo").Text = "1";
            Ui.Click(f, "cmdCreateSo_Click");
            Assert.Equal("2", TestDb.Scalar("Select Count(*) From SoDiaChinh Where MSXa = '99999' and SoToBanDo = 1"));
            // Each term of use is written with the area of its part, to one decimal, joined by ";
            // ".
            Assert.Equal("Đất ở tại nông thôn: Lâu dài (280.0 m²); Đất ở tại nông thôn: 2043 (20.0 m²)", TestDb.Scalar("Select thoiHanSuDung From SoDiaChinh Where MSXa = '99999' and SoToBanDo = 1 and SoThua = 1"));
            new System.Xml.XmlDocument().Load(Path.Combine(Application.StartupPath, Lists.Xa, Lists.Xa + "SDC", Lists.Xa + "-SoDCDienTu-ChonLoc.xls"));
            // The .doc of parcel 1 on sheet 1 sits in the sheet's own folder, "<commune>-1"; the
            // co-owner without a gender is written as "Bà", with the given name in capitals.
            Assert.Contains("Tên: Bà Lê CHI", File.ReadAllText(Path.Combine(Application.StartupPath, Lists.Xa, Lists.Xa + "SDC", Lists.Xa + "-1", Lists.Xa + "-1-1.doc")));
        }

        [Fact]
        public void CadastralBookBySheetSavesAndClearsTheEntryDateOfTheParcels()
        {
            frmSoDiaChinhDienTu2 f = Ui.Open<frmSoDiaChinhDienTu2>();
            Ui.Get<TextBox>(f, "txtToBanDo").Text = "1";
            Ui.Get<TextBox>(f, "txtTuThuaSo").Text = "1";
            Ui.Get<TextBox>(f, "txtDenThuaSo").Text = "2";
            Ui.Get<TextBox>(f, "txtNgayVaoSo").Text = "15/03/2020";
            // Stores 15/03/2020 as the entry date of parcels 1 to 2 of sheet 1; the count of 2
            // shows both got it.
            Ui.Click(f, "btnLuuNgay_Click");
            Assert.Equal("2", TestDb.Scalar("Select Count(*) From ThuaDat Where Ma_Xa = '99999' and SH_BD = 1 and NgayVaoSoDiaChinh = '15/03/2020'"));
            Ui.Get<TextBox>(f, "txtNgayVaoSo").Text = "";
            // Saving an empty date clears the dates again; the check covers the whole table, not
            // just the range.
            Ui.Click(f, "btnLuuNgay_Click");
            Assert.Equal("0", TestDb.Scalar("Select Count(*) From ThuaDat Where NgayVaoSoDiaChinh Is Not Null"));
        }

        [Fact]
        public void GeneralInformationListsTheSplitParcels()
        {
            frmThongTinChungMucKeDiaChinh f = Ui.Open<frmThongTinChungMucKeDiaChinh>();
            Ui.Click(f, "btnThongTinChung_Click");
            // Running the general information fills ThoiDiemHinhThanhTaiSan on the parcels and the
            // list of split parcels, DSThuaDaTach.
            Assert.NotEqual("", TestDb.Scalar("Select ThoiDiemHinhThanhTaiSan From ThuaDat Where Ma_Xa = '99999' and SH_BD = 1 and Ma_Thua = 1"));
            Assert.NotEqual("0", TestDb.Scalar("Select Count(*) From DSThuaDaTach"));
        }

        [Fact]
        public void GeneralInformationTakesThePartsOfTheOldUseAndKeepsACertificateNumberItCannotRead()
        {
            // A new parcel whose old use, MDSDCu, is ONT+LUK, checked against the split rows
            // below.
            TestDb.Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Ma_MDSD, Dien_Tich, DienTichTho, DienTich2, MDSDCu) Values ('99999', '1', 3, 1, 'ONT+CLN', 300, 100, 0, 'ONT+LUK')");
            // '12a' is a certificate number that cannot be read as a number; the handler has to
            // leave it as it is.
            TestDb.Sql("Update ThuaDat Set SoGCN = '12a' Where Ma_Xa = '99999' and SH_BD = 1 and Ma_Thua = 1");
            frmThongTinChungMucKeDiaChinh f = Ui.Open<frmThongTinChungMucKeDiaChinh>();
            Ui.Click(f, "btnThongTinChung_Click");
            // Min and Max over the split rows of the new parcel give "LUK|ONT", so each part took
            // one of the old uses.
            Assert.Equal("LUK|ONT", TestDb.Scalar("Select Min(MDSDCu) & '|' & Max(MDSDCu) From DSThuaDaTach Where SH_BD = 3 and Ma_Thua = 1 and TachThua = 1"));
            Assert.Equal("12a", TestDb.Scalar("Select SoGCN From ThuaDat Where Ma_Xa = '99999' and SH_BD = 1 and Ma_Thua = 1"));
        }

        // Owners 5 and 6 share a household book: both of their parcels go to 5, ordered first. Owner 4, who has no
        // book, ID or birth year, takes nobody's parcels (owner 1 has no book either).
        [Fact]
        public void HouseholdMergeKeepsTheFirstOwnerAndLeavesOwnersWithoutPapersAlone()
        {
            TestDb.Sql("Insert into ChuSD (Ma_Xa, Ma_CSD, Ma_DTSD, HO_CSD, TEN_CSD, Gioi_Tinh, DN, ChuHo) Values ('99999', '4', '1', 'Lê Văn', 'Cường', 'True', True, True)");
            TestDb.Sql("Insert into ChuSD (Ma_Xa, Ma_CSD, Ma_DTSD, HO_CSD, TEN_CSD, Gioi_Tinh, SO_HOKHAU, DN, ChuHo) Values ('99999', '5', '1', 'Đỗ Văn', 'Dũng', 'True', 'HK1', True, True)");
            TestDb.Sql("Insert into ChuSD (Ma_Xa, Ma_CSD, Ma_DTSD, HO_CSD, TEN_CSD, Gioi_Tinh, SO_HOKHAU, DN, ChuHo) Values ('99999', '6', '1', 'Hà Thị', 'Em', 'False', 'HK1', True, True)");
            // Parcel 1 of sheet 3 goes to owner 4, parcel 2 to owner 5, and parcels 3 and 4 to
            // owner 6.
            foreach (var (csd, thua) in new[] { ("4", 1), ("5", 2), ("6", 3), ("6", 4) })
                TestDb.Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Ma_MDSD, Dien_Tich) Values ('99999', '" + csd + "', 3, " + thua + ", 'LUC', 100)");
            frmThongTinChungMucKeDiaChinh f = Ui.Open<frmThongTinChungMucKeDiaChinh>();
            Ui.Click(f, "btnThongTinChung_Click");
            Ui.Click(f, "btnRepair_Click");
            // Parcel 1 of sheet 1 stays with owner 1.
            Assert.Equal("1", TestDb.Scalar("Select Max(MA_CSD) From DSThuaDaTach Where Ma_Xa = '99999' and SH_BD = 1 and Ma_Thua = 1"));
            // Ordered by parcel, "4|5|5|5" shows that parcel 1 stayed with owner 4, and that
            // parcels 3 and 4 moved from owner 6 to owner 5.
            Assert.Equal("4|5|5|5", TestDb.Scalar("Select group_concat(MA_CSD, '|') From (Select MA_CSD From DSThuaDaTach Where Ma_Xa = '99999' and SH_BD = 3 and TachThua = 0 Order By Ma_Thua)"));
        }

        [Fact]
        public void MapSheetBrowserListsTheSheetsAndSavesEdits()
        {
            frmThongTinToBanDoVaThuaDat f = Ui.Open<frmThongTinToBanDoVaThuaDat>();
            // Two map sheets are listed, with 800 in the area box for the sheet shown.
            Assert.Equal(2, Ui.Get<ListView>(f, "lstSoBD").Items.Count);
            Assert.Equal("800", Ui.Get<TextBox>(f, "txtDTBD").Text);
            DataGridView g = Ui.Get<DataGridView>(f, "gridThuaCT");
            ((System.Data.DataTable)g.DataSource).Rows[0]["Dia_Danh"] = "Xóm mới";
            Ui.Click(f, "gridThuaCT_RowUpdated", null, System.EventArgs.Empty);
            Assert.Equal("Xóm mới", TestDb.Scalar("Select Dia_Danh From ThuaDat Where Ma_Xa = '99999' and SH_BD = 1 and Ma_Thua = 1"));
        }

        [Fact]
        public void SummaryPerSheetShowsAndExportsTheTotals()
        {
            frmThongTinTongHopToThua f = Ui.Open<frmThongTinTongHopToThua>();
            // The total row of sheet 1 is found by its second cell, leading space included.
            Assert.Contains(Ui.Get<DataGridView>(f, "dgvDTSD").Rows.Cast<DataGridViewRow>(), r => "" + r.Cells[1].Value == " Tổng tờ số 1");
            // On a machine that writes a decimal comma, the number cells still hold plain numbers.
            ListsTests.CommaCulture(() => Ui.Click(f, "btnExport_Click"));
            Lists.Written(Lists.Xa + "ToBanDo.xls", "TỔNG TẤT CẢ");
            // No number cell may hold a comma or be empty: "<" right after "Type='Number'>" is an
            // empty cell.
            Assert.DoesNotMatch("Type='Number'>([^<]*,|<)", File.ReadAllText(Lists.File(Lists.Xa + "ToBanDo.xls")));
        }

        [Fact]
        public void MapSheetSummaryByLandUseIsWritten()
        {
            // Two more parcels on sheet 2, with areas that can only come from these rows, so the
            // checks below can find them.
            TestDb.Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Ma_MDSD, Dien_Tich) Values ('99999', '3', 2, 3, 'DCS', 4321)");
            TestDb.Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Ma_MDSD, Dien_Tich) Values ('99999', '3', 2, 4, 'MVK', 8765)");
            frmThongTinToBanDoVaThuaDat f = Ui.Open<frmThongTinToBanDoVaThuaDat>();
            Ui.Click(f, "badBietDoButton1_Click");
            Lists.Written("BieuTongHopToThua.xls", "Workbook");
            Lists.Written("BieuTongHopToThua.xls", ">4321<");
            Lists.Written("BieuTongHopToThua.xls", ">8765<");
            // The totals add the two sheets' rows.
            Assert.Equal(122, System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(Lists.File("BieuTongHopToThua.xls")), @"=SUM\(R\[-2\]C:R\[-1\]C\)").Count);
            // No number cell is written empty.
            Assert.DoesNotMatch("<Cell ss:StyleID='\\w+'><Data ss:Type='Number'></Data>", File.ReadAllText(Lists.File("BieuTongHopToThua.xls")));
            // With nine sheets the closing row comes after the 26 rows above it.
            for (int s = 3; s <= 9; s++) TestDb.Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Ma_MDSD, Dien_Tich) Values ('99999', '3', " + s + ", 1, 'LUC', 10)");
            Ui.Click(Ui.Open<frmThongTinToBanDoVaThuaDat>(), "badBietDoButton1_Click");
            // With nine sheets the closing row is written with index 27.
            Lists.Written("BieuTongHopToThua.xls", "<Row ss:Index='27'");
        }
    }
}

/*
 * Each test drives one commune maintenance or check dialog the way its menu does and then reads
 * the result back with Scalar or from the file the dialog writes. Forms are opened through
 * JustOnly, or with new and Show, and their controls are set by name. Handlers are invoked by name
 * through Ui.Click. The constructor gives both communes owners 1 to 3 and parcels 5-10 and 5-11
 * under the same codes. Because the codes match, any row of commune 88888 that a job changes also
 * matches that job's key columns.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LIS;
using LIS.Components;
using Xunit;
using static LIS.Tests.TestDb;

namespace LIS.Tests
{
    // The data-check, merge, delete and parcel dialogs of issue 13, each opened as its caller does, on its own copy
    // of the database, commune 99999 chosen. Commune 88888 holds rows of the same codes that no job may touch.
    public class ChecksTests : IDisposable
    {
        /// <summary>
        /// TestDb.Copy returns the path of this test's database copy, and Dispose deletes it. xUnit
        /// builds a new instance for every test, so each test starts from the seeded rows alone.
        /// </summary>
        readonly string db = TestDb.Copy();

        public ChecksTests()
        {
            // This is set before any form is opened, so every dialog below works on commune 99999.
            GlobalDefining.strMaXa = "99999";
            // Commune, district and province are chained through Ma_Huyen 999 and Ma_Tinh 99; the
            // split-reason sheet later prints the commune name from this row.
            Sql("Insert into Xa (Ma_Xa, Ten_Xa, Cap_HC, Ma_Huyen) Values ('99999', 'An Bình', 'Xã', '999')");
            Sql("Insert into Huyen (Ma_Huyen, Ten_Huyen, Ma_Tinh) Values ('999', 'Huyện Thử', '99')");
            Sql("Insert into Tinh (Ma_Tinh, Ten_Tinh) Values ('99', 'Tỉnh Thử')");
            // The same rows go into both communes, so a job that ignored Ma_Xa would hit the 88888
            // copy as well.
            foreach (string xa in new[] { "99999", "88888" })
            {
                // Owners 1 and 2 share the surname and middle name, given name and id card '123',
                // so they form the duplicate pair; only owner 1 has Gioi_Tinh set.
                Sql("Insert into ChuSD (Ma_Xa, Ma_CSD, Ho_CSD, Ten_CSD, Ma_DTSD, So_CMND, Gioi_Tinh, DN, ChuHo) Values ('" + xa + "', '1', 'Nguyễn Thị', 'An', '1', '123', True, False, True)");
                Sql("Insert into ChuSD (Ma_Xa, Ma_CSD, Ho_CSD, Ten_CSD, Ma_DTSD, So_CMND, Gioi_Tinh, DN, ChuHo) Values ('" + xa + "', '2', 'Nguyễn Thị', 'An', '1', '123', False, False, True)");
                // Owner 3 has no parcel and a card number of its own, so it is the owner the
                // landless-owner delete removes and the shared-card list leaves out.
                Sql("Insert into ChuSD (Ma_Xa, Ma_CSD, Ho_CSD, Ten_CSD, Ma_DTSD, So_CMND, Gioi_Tinh, DN, ChuHo) Values ('" + xa + "', '3', 'Lê', 'Không Đất', '1', '9', True, False, True)");
                // Both parcels carry the origin code CNQ-KTT; the wrong-origin test expects ONT
                // parcel 10 but not LUC parcel 11, so that check weighs the origin against the
                // purpose.
                Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, NguonGocTat) Values ('" + xa + "', '1', 5, 10, 200, 'ONT', 'CNQ-KTT')");
                Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, NguonGocTat) Values ('" + xa + "', '2', 5, 11, 300, 'LUC', 'CNQ-KTT')");
            }
        }

        /// <summary>
        /// Removes this test's database copy once the test has run.
        /// </summary>
        public void Dispose() => File.Delete(db);

        [Fact]
        public void DeletesTheCommunesDataOnly()
        {
            // An error-log row of the other commune, which must still be there after the delete.
            Sql("Insert into LUUDLBDErr (Ma_Xa, TCT) Values ('88888', '1')");
            // The merge records of parcel 5-10 (both communes have one) and of 6-1 (commune 88888 only).
            Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD) Values ('88888', '1', 6, 1, 90, 'ONT')");
            // HopThua rows carry no commune column, so the row keyed to parcel 5-10 must go even
            // though commune 88888 also has a 5-10, while 6-1 matches only 88888's parcel and
            // stays.
            Sql("Insert into HopThua (ToBanDo, ThuaSo, ToCu, ThuaCu) Values (5, '10', '5', '7'), (6, '1', '6', '2')");
            // frmXoa is built with new and shown, not taken from JustOnly.
            var f = new frmXoa();
            f.Show();
            Ui.Click(f, "btnDelete_Click");
            Assert.Equal("0", Scalar("Select count(*) From ThuaDat Where Ma_Xa = '99999'"));
            Assert.Equal("0", Scalar("Select count(*) From ChuSD Where Ma_Xa = '99999'"));
            // All three owners of commune 88888 remain.
            Assert.Equal("3", Scalar("Select count(*) From ChuSD Where Ma_Xa = '88888'"));
            Assert.Equal("1", Scalar("Select count(*) From LUUDLBDErr"));
            // The sheet and parcel of each remaining merge record are joined with a dash, so "6-1"
            // means exactly the 88888-only record is left.
            Assert.Equal("6-1", Scalar("Select group_concat(ToCu & '-' & ThuaSo) From HopThua"));
        }

        [Fact]
        public void DeletesTheCommunesScannedRecords()
        {
            // Each commune gets a folder path, a scanned record and one paper row.
            foreach (string xa in new[] { "99999", "88888" })
            {
                Sql("Insert into PaperPath (MSXa, PaperPath) Values ('" + xa + "', 'D:\\HSQ')");
                // The record key comes from the first digit of the commune code, 9 or 8, so the
                // two scanned records never share a key.
                Sql("Insert into HoSoQuet (MSHoSoQuet, MSXa, SoHieuToBanDo, SoThuTuThua) Values (" + xa.Substring(0, 1) + ", '" + xa + "', 5, 10)");
                Sql("Insert into Paper (MSXa, MSHoSoQuet, Num, FileName) Values ('" + xa + "', 1, 1, 'a.pdf')");
            }
            var f = Ui.Open(frmXoaHoSoQuet.JustOnly);
            Ui.Click(f, "btnDelete_Click");
            // The three counts are concatenated as strings, so "000" means the records, papers and
            // folder path of 99999 are all gone.
            Assert.Equal("000", Scalar("Select count(*) From HoSoQuet Where MSXa = '99999'") + Scalar("Select count(*) From Paper Where MSXa = '99999'") + Scalar("Select count(*) From PaperPath Where MSXa = '99999'"));
            // "111" means one row of each of the three tables is still there for commune 88888.
            Assert.Equal("111", Scalar("Select count(*) From HoSoQuet Where MSXa = '88888'") + Scalar("Select count(*) From Paper Where MSXa = '88888'") + Scalar("Select count(*) From PaperPath Where MSXa = '88888'"));
            f.Close();
        }

        [Fact]
        public void ListsOwnersSharingAnIdCard()
        {
            // The card number gets a leading zero and the address an ampersand, which the XML
            // spreadsheet has to keep and escape.
            Sql("Update ChuSD Set So_CMND = '0123', Dia_DanhO = 'Ấp 1 & 2' Where Ma_Xa = '99999' and So_CMND = '123'");
            // Ui.Out gives the path where the dialog is expected to write its sheet for commune
            // 99999.
            string file = Ui.Out("99999", "99999TrungCMND.xls");
            var f = Ui.Open(frmKTTrungCMND.JustOnly);
            Ui.Click(f, "btnInKetQua_Click");
            string text = File.ReadAllText(file);
            Assert.Contains("123", text);
            // LoadXml throws on a file that is not well-formed, as an unescaped ampersand from the
            // address would make it.
            new System.Xml.XmlDocument().LoadXml(text);
            // No cell may declare a Number type with empty data.
            Assert.DoesNotMatch("<Cell ss:StyleID='\\w+'><Data ss:Type='Number'></Data>", text);
            // The card number is written as a String cell, so its leading zero survives.
            Assert.Contains("<Data ss:Type='String'>0123</Data>", text);
            // The full name is built from the surname and given name with a space between.
            Assert.Contains("Nguyễn Thị An", text);
            // Owner 3's card '9' is shared by no one, so its name must not appear.
            Assert.DoesNotContain("Không Đất", text);
            f.Close();
        }

        [Fact]
        public void ListsMenWithAWomansMiddleName()
        {
            var f = Ui.Open(frmKTNhapGioiTinhChu.JustOnly);
            // The dialog's grid is bound to a DataTable, whose rows are read directly.
            var rows = ((DataTable)Ui.Get<DataGridView>(f, "dgvThuaDat").DataSource).Rows.Cast<DataRow>();
            // Both owners have the same middle name, but only owner 1 has Gioi_Tinh set, so only
            // owner 1 is listed.
            Assert.Equal(new[] { "1" }, rows.Select(r => r["Ma_CSD"].ToString()).ToArray());
            f.Close();
        }

        [Fact]
        public void ListsParcelsWithAWrongOrigin()
        {
            // Parcel 12 gets an origin code that is not valid.
            Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, NguonGocTat) Values ('99999', '2', 5, 12, 100, 'LUC', 'XYZ')");
            var f = Ui.Open(frmKiemTraNguonGoc.JustOnly);
            var rows = ((DataTable)Ui.Get<DataGridView>(f, "grdToBanDo1").DataSource).Rows.Cast<DataRow>();
            // Parcel 10 is flagged through its purpose and 12 through its code, while 11 passes.
            // The numbers are compared as sorted strings.
            Assert.Equal(new[] { "10", "12" }, rows.Select(r => r["Ma_Thua"].ToString()).OrderBy(s => s).ToArray());
            f.Close();
        }

        [Fact]
        public void ListsTheCommunesParcelsWithoutOwner()
        {
            // Owner 4 exists only in commune 88888.
            Sql("Insert into ChuSD (Ma_Xa, Ma_CSD, Ho_CSD, Ten_CSD) Values ('88888', '4', 'Lê', 'Xa')");
            // Parcel 12 has no owner code, and parcel 13 names owner 4, who exists only in the
            // other commune. Parcel 14 lacks an owner but belongs to commune 88888.
            foreach (string s in new[] { "'99999', null, 5, 12", "'99999', '4', 5, 13", "'88888', null, 5, 14" })
                Sql("Insert into ThuaDat (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua) Values (" + s + ")");
            var f = new frmSaiThuaDatChuaCoChuSD();
            f.Show();
            var g = Ui.Get<DataGridView>(f, "dgDanhMuc");
            // Ordered by DisplayIndex, the grid's first two visible columns must be sheet and
            // parcel.
            Assert.Equal(new[] { "SH_BD", "Ma_Thua" }, g.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Take(2).Select(c => c.DataPropertyName));
            // The grid's placeholder row for new entries is skipped. Parcel 13 is listed because
            // its owner must be found in the same commune.
            Assert.Equal(new[] { "5-12", "5-13" }, g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["SH_BD"].Value + "-" + r.Cells["Ma_Thua"].Value));
            f.Close();
        }

        [Fact]
        public void MergesOwnersOfTheSameNameAndIdCard()
        {
            var f = Ui.Open(frmGopChuCungCMND.JustOnly);
            // Registrations are left out of this merge.
            Ui.Get<CheckBox>(f, "chkDangKy").Checked = false;
            Ui.Click(f, "cmd_Click");
            // After the merge, both parcels of the commune point at one owner code.
            Assert.Equal("1", Scalar("Select count(*) From (Select Distinct Ma_CSD From ThuaDat Where Ma_Xa = '99999')"));
            // Only one owner of commune 99999 is left. Besides the merged duplicate, the landless
            // owner 3 is gone too.
            Assert.Equal("1", Scalar("Select count(*) From ChuSD Where Ma_Xa = '99999'"));
            // The other commune's identical pair and owner 3 stay untouched.
            Assert.Equal("3", Scalar("Select count(*) From ChuSD Where Ma_Xa = '88888'"));
            f.Close();
        }

        [Fact]
        public void MergesOwnersOfTheSameNameAndBirthYearWithTheirRegistrations()
        {
            // Another commune's namesake sorts first; the registrations follow their parcels.
            Sql("Update ChuSD Set Nam_Sinh = '1980'");
            // Code '0' sorts before the chosen commune's owners, so a merge that looked across
            // communes would pick this owner as the survivor.
            Sql("Insert into ChuSD (Ma_Xa, Ma_CSD, Ho_CSD, Ten_CSD, Nam_Sinh, So_CMND, DN, ChuHo) Values ('88888', '0', 'Nguyễn Thị', 'An', '1980', '123', False, True)");
            // Each of the pair has a registration for its own parcel.
            Sql("Insert into DangKy (MSXa, MSChu, SoHieuToBanDo, SoThuTuThua) Values ('99999', '1', 5, 10)");
            Sql("Insert into DangKy (MSXa, MSChu, SoHieuToBanDo, SoThuTuThua) Values ('99999', '2', 5, 11)");
            var f = Ui.Open(frmGopChuCungCMND.JustOnly);
            Ui.Get<CheckBox>(f, "chkDangKy").Checked = false;
            // The merge by name and birth year runs from this handler.
            Ui.Click(f, "cmdQuaylai_Click");
            // Both parcels still join an owner of their own commune, so none was pointed at owner
            // 0 of commune 88888.
            Assert.Equal("2", Scalar("Select count(*) From ThuaDat t, ChuSD c Where t.Ma_Xa = '99999' and c.Ma_Xa = '99999' and t.Ma_CSD = c.Ma_CSD"));
            // The registrations were moved along with the parcels to the surviving owner.
            Assert.Equal("2", Scalar("Select count(*) From DangKy d, ChuSD c Where c.Ma_Xa = '99999' and d.MSChu = c.Ma_CSD"));
            f.Close();
        }

        [Fact]
        public void FixesTheUserTypeOfPublicLand()
        {
            // The TSC land type is replaced by one whose user type is 'TCN'.
            Sql("Delete From LoaiDat Where MDSuDung = 'TSC'");
            Sql("Insert into LoaiDat (MDSuDung, Ten_LD, DoiTuongSDQL) Values ('TSC', 'Đất trụ sở cơ quan', 'TCN')");
            // This statement has no commune filter, so parcel 11 becomes TSC in both communes.
            Sql("Update ThuaDat Set Ma_MDSD = 'TSC' Where Ma_Thua = 11");
            var f = Ui.Open(frmSaiDoiTuongSDQL.JustOnly);
            ListView lv = Ui.Get<ListView>(f, "lvwThuaDat");
            // The fifth column holds the parcel number. Only the chosen commune's parcel 11 is
            // listed.
            Assert.Equal(new[] { "11" }, lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text).ToArray());
            // Only checked items are updated.
            lv.Items[0].Checked = true;
            Ui.Click(f, "btnUpdate_Click");
            // Owner 2's user type changes from '1' to '3'.
            Assert.Equal("3", Scalar("Select Ma_DTSD From ChuSD Where Ma_Xa = '99999' and Ma_CSD = '2'"));
            // The other commune's owner 2 keeps user type '1'.
            Assert.Equal("1", Scalar("Select Ma_DTSD From ChuSD Where Ma_Xa = '88888' and Ma_CSD = '2'"));
            f.Close();
        }

        [Fact]
        public void SortsNamesAndDeletesOwnersWithoutLand()
        {
            var f = Ui.Open(frmSapXep.JustOnly);
            // Sorting fills codeten with a positive value for all three owners of the commune.
            Ui.Click(f, "btnSapXep_Click");
            Assert.Equal("3", Scalar("Select count(*) From ChuSD Where Ma_Xa = '99999' and codeten > 0"));
            // The second step deletes owners that hold no parcel.
            Ui.Click(f, "btnDelete_Click");
            Assert.Equal("0", Scalar("Select count(*) From ChuSD Where Ma_Xa = '99999' and Ma_CSD = '3'"));
            // The other commune's landless owner 3 stays.
            Assert.Equal("1", Scalar("Select count(*) From ChuSD Where Ma_Xa = '88888' and Ma_CSD = '3'"));
            f.Close();
        }

        // "Cập nhật số vào sổ giấy chứng nhận": a number loses its prefix and leading zeros; one that reads as no number stays.
        [Fact]
        public void RenumbersTheCertificatesKeepingThoseThatAreNoNumber()
        {
            // Parcel 10 gets 'CH0012' and parcel 11 gets 'AB12'.
            Sql("Update ThuaDat Set SoGCN = iif(Ma_Thua = 10, 'CH0012', 'AB12') Where Ma_Xa = '99999'");
            var f = Ui.Open(frmSapXep.JustOnly);
            Ui.Click(f, "btnSoVaoSoGCN_Click");
            // Ordered by parcel number, 'CH0012' comes out as '12' and 'AB12' is kept as it is.
            Assert.Equal("12,AB12", Scalar("Select group_concat(SoGCN) From (Select SoGCN From ThuaDat Where Ma_Xa = '99999' Order by Ma_Thua)"));
            f.Close();
        }

        [Fact]
        public void SavesThePurposesOfAParcel()
        {
            var f = new frmMucDichSuDung();
            // The parcel's sheet, number and area are loaded before Show, with both remaining
            // arguments left empty.
            f.loadDataMDSD("5", "10", "200", "", "");
            f.Show();
            Ui.Get<TextBox>(f, "txtDienTich1").Text = "150";
            Ui.Get<ComboBox>(f, "cboMucDichSuDung1").Text = "ONT";
            Ui.Get<TextBox>(f, "txtHanSuDung1").Text = "Lâu dài";
            Ui.Click(f, "btnLuuThuaDat_Click");
            // The first purpose's area is stored in DienTichTho, and its term in HanSuDungDatO.
            Assert.Equal("150|ONT|Lâu dài", Scalar("Select DienTichTho & '|' & MDSD1 & '|' & HanSuDungDatO From ThuaDat Where Ma_Xa = '99999' and SH_BD = 5 and Ma_Thua = 10"));
            // Appending '' turns a null into an empty string, so the other commune's parcel 5-10
            // still has no first purpose.
            Assert.Equal("", Scalar("Select MDSD1 & '' From ThuaDat Where Ma_Xa = '88888' and SH_BD = 5 and Ma_Thua = 10"));
            f.Close();
        }

        [Fact]
        public void ShowsAndSavesTheSecondPurposesOwnArea()
        {
            // Parcel 10 already holds two purposes, 150 and 50 m².
            Sql("Update ThuaDat Set DienTichTho = 150, DienTich2 = 50, MDSD2 = 'CLN' Where Ma_Xa = '99999' and SH_BD = 5 and Ma_Thua = 10");
            var f = new frmMucDichSuDung();
            f.loadDataMDSD("5", "10", "200", "", "");
            f.Show();
            // The second area is read back from DienTich2 into its own box.
            Assert.Equal("50", Ui.Get<TextBox>(f, "txtDienTich2").Text);
            Ui.Get<TextBox>(f, "txtDienTich2").Text = "60";
            Ui.Click(f, "btnLuuThuaDat_Click");
            // The edited second area is saved to DienTich2.
            Assert.Equal("60", Scalar("Select DienTich2 From ThuaDat Where Ma_Xa = '99999' and SH_BD = 5 and Ma_Thua = 10"));
            f.Close();
        }

        [Fact]
        public void PrintsTheResidentsOpinionSheet()
        {
            // Ui.Template puts the named template where the form looks for it.
            Ui.Template("ykkdc.dot");
            // The sheet is written under the commune's folder, named after the sheet and parcel.
            string file = Ui.Out("99999", "YKienKDC", "5-10-YKienKDC.doc");
            var f = new frmYKienKhuDanCu();
            // The owner name and parcel are passed in before Show, which runs the neighbour
            // lookup.
            f.yKienKhuDanCu("Nguyễn Thị An", "5", "10");
            f.Show();
            Ui.Get<TextBox>(f, "txtNguoi1").Text = "Trần Văn Bình";
            Ui.Click(f, "mnuIn02_Click");
            string text = File.ReadAllText(file);
            Assert.Contains("Nguyễn Thị An", text);
            Assert.Contains("Trần Văn Bình", text);
            // No merge field code is left, so every field of the template was filled.
            Assert.DoesNotContain("MERGEFIELD", text);
            f.Close();
        }

        [Fact]
        public void PrintsTheNeighbourRowsAsTheStaffLeftThem()
        {
            Ui.Template("ykkdc.dot");
            string file = Ui.Out("99999", "YKienKDC", "5-10-YKienKDC.doc");
            var f = new frmYKienKhuDanCu();
            f.yKienKhuDanCu("Nguyễn Thị An", "5", "10");
            f.Show();
            // The lookup put the owner of parcel 11 in row 1; the staff empty it and fill row 2 and the dispute.
            Ui.Get<TextBox>(f, "txtNguoi1").Text = "";
            // Row 2 and the dispute line are set.
            Ui.Get<TextBox>(f, "txtNguoi2").Text = "Trần Văn Bình";
            Ui.Get<TextBox>(f, "txtDiaChi2").Text = "Thôn Đông";
            Ui.Get<TextBox>(f, "txtTranhChap").Text = "Không tranh chấp";
            Ui.Click(f, "mnuIn02_Click");
            string text = File.ReadAllText(file);
            // The emptied row 1 prints nothing of the name the lookup had put there.
            Assert.DoesNotContain("Người 1: Nguyễn", text);
            // Each neighbour row prints from its own boxes.
            Assert.Contains("Người 2: Trần Văn Bình", text);
            Assert.Contains("Địa chỉ 2: Thôn Đông", text);
            Assert.Contains("Tranh chấp: Không tranh chấp", text);
            f.Close();
        }

        [Fact]
        public void RecordsAnOldParcelAndPrintsTheSplitReason()
        {
            var f = new frmTachHopThua();
            // The new parcel is 5-10. Old parcels are recorded against it.
            f.loadDataParaTachHop("5", "10");
            f.Show();
            // Add clears the entry boxes for a new old parcel.
            Ui.Click(f, "btnThemThuaDat_Click");
            Ui.Get<TextBox>(f, "txtToCu").Text = "2";
            Ui.Get<TextBox>(f, "txtThuaCu").Text = "7";
            Ui.Get<TextBox>(f, "txtDienTichCu").Text = "120";
            Ui.Get<TextBox>(f, "txtMucDichSDCu").Text = "LUC";
            Ui.Click(f, "btnLuuThuaDat_Click");
            // One merge record now links new parcel 5-10 to old parcel 2-7.
            Assert.Equal("1", Scalar("Select count(*) From HopThua Where ToBanDo = 5 and ThuaSo = 10 and ToCu = '2' and ThuaCu = '7'"));
            // Saving it again after an edit updates it.
            Ui.Get<TextBox>(f, "txtMucDichSDCu").Text = "ONT";
            Ui.Click(f, "btnLuuThuaDat_Click");
            // Saving again still leaves one record, now with the edited purpose.
            Assert.Equal("1|ONT", Scalar("Select count(*) & '|' & Max(MDSDCu) From HopThua Where ToBanDo = 5 and ThuaSo = 10 and ToCu = '2' and ThuaCu = '7'"));
            // Add pressed, then the parcel picked again from the list: saving updates it.
            Ui.Click(f, "btnThemThuaDat_Click");
            ListView list = Ui.Get<ListView>(f, "lvwThuaDat");
            // The selection is cleared, then the first item is picked again after Add.
            list.SelectedItems.Clear();
            list.Items[0].Selected = true;
            Ui.Get<TextBox>(f, "txtMucDichSDCu").Text = "CLN";
            Ui.Click(f, "btnLuuThuaDat_Click");
            // The parcel still has a single record, which carries the new purpose.
            Assert.Equal("1|CLN", Scalar("Select count(*) & '|' & Max(MDSDCu) From HopThua Where ToBanDo = 5 and ThuaSo = 10"));
            Ui.Template("tachthua.dot");
            // The sheet is written under the commune's application folder in a subfolder named
            // after the commune and sheet.
            string file = Ui.Out("99999", "99999DonDangKy", "99999-5", "99999-TachThua-5-10.doc");
            Ui.Click(f, "btnTachThua_Click");
            string text = File.ReadAllText(file);
            // The owner's name is printed in capitals.
            Assert.Contains("NGUYỄN THỊ AN", text);
            Assert.Contains("Tờ cũ: 2", text);
            Assert.Contains("Xã: An Bình", text);
            f.Close();
        }

        [Fact]
        public void ListsTheScanFilesOfEachParcelFolder()
        {
            // A fresh temp folder keeps runs from reading each other's files.
            string root = Path.Combine(Path.GetTempPath(), "hsq" + Guid.NewGuid().ToString("N"));
            // The subfolder is named sheet-parcel.
            Directory.CreateDirectory(Path.Combine(root, "5-10"));
            File.WriteAllText(Path.Combine(root, "5-10", "GCN5x10.pdf"), "");
            // Five files still get the sixth file column, so the old sheet and plot stay under their headers.
            foreach (string n in new[] { "2", "3", "4", "5" }) File.WriteAllText(Path.Combine(root, "5-10", "F" + n + ".pdf"), "");
            string file = Ui.Out("99999", "DSFileHoSoQuet.xls");
            var f = Ui.Open(frmReadFileNameHoSoQuet.JustOnly);
            Ui.Get<TextBox>(f, "txtPath").Text = root;
            Ui.Get<RadioButton>(f, "optSubFolder").Checked = true;
            Ui.Click(f, "btnDanhSachExcel_Click");
            Assert.Contains(">GCN5x10.pdf<", File.ReadAllText(file));
            // Splitting the file row on "<Cell" gives one part more than there are cells, so the
            // row has 13 cells.
            Assert.Equal(13, File.ReadAllText(file).Split(new[] { "</Row>" }, StringSplitOptions.None).Single(r => r.Contains("GCN5x10.pdf")).Split(new[] { "<Cell" }, StringSplitOptions.None).Length - 1);
            // Without subfolders the names of the folder's own files (commune-sheet-parcel-paper) are listed, sheet and
            // parcel read from the name alone, a dash in the chosen folder's path aside.
            string flat = Directory.CreateDirectory(root + "-1").FullName;
            File.WriteAllText(Path.Combine(flat, "99999-5-10-GT.pdf"), "");
            Ui.Get<TextBox>(f, "txtPath").Text = flat;
            Ui.Get<RadioButton>(f, "optFolder").Checked = true;
            Ui.Click(f, "btnDanhSachExcel_Click");
            // Only the row of the file itself is read.
            string row = File.ReadAllText(file).Split(new[] { "</Row>" }, StringSplitOptions.None).Single(r => r.Contains(">99999-5-10-GT.pdf<"));
            // The sheet 5 and parcel 10 come from the name's second and third parts.
            Assert.Contains(">5<", row);
            Assert.Contains(">10<", row);
            f.Close();
        }

        [Fact]
        public void ImportsTheScannedRecordsOfASheet()
        {
            // The folder stays empty, so the file check later finds none of the listed files.
            string root = Path.Combine(Path.GetTempPath(), "hsq" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            // This is the report of sheets and parcels that could not be imported; it must be
            // well-formed XML.
            string report = Ui.Out("99999", "DSToThuaKhongVao.xls");
            // An issue number kept with trailing spaces (as a fixed-width column gives it) is taken trimmed.
            Sql("Update ThuaDat Set SoPhatHanhGCN = 'AB 123456                ' Where Ma_Xa = '99999' and Ma_Thua = 10");
            // The sheet's one record names two scan files for parcel 5-10.
            string xlsx = Ui.Xlsx(new[] { "F1", "F2", "F3", "F4", "F5", "F6", "F7", "F8", "F9", "F10" }, new[] { "STT", "Họ tên", "Tờ", "Thửa", "GCN", "Giấy tờ", "", "", "", "" },
                new string[0], new[] { "1", "Nguyễn Thị An", "5", "10", "GCN5x10.pdf", "GT5x10.pdf", "", "", "", "" });
            var f = Ui.Open(frmImportThongTinHoSoQuet.JustOnly);
            Ui.Get<TextBox>(f, "textBox1").Text = xlsx;
            // The table is chosen through this static field before btnSelectTable_Click runs.
            frmImportThongTinHoSoQuet.SelectedTable = "Sheet1$";
            Ui.Click(f, "btnSelectTable_Click");
            Ui.Get<TextBox>(f, "txtLink").Text = root;
            // The import runs in the Load handler, which is invoked after the folder path is set.
            Ui.Click(f, "frmImportThongTinHoSoQuet_Load");
            Assert.Equal("Nguyễn Thị An", Scalar("Select HoTen From HoSoQuet Where MSXa = '99999' and SoHieuToBanDo = 5 and SoThuTuThua = 10"));
            // The trailing spaces were trimmed off the issue number.
            Assert.Equal("AB 123456", Scalar("Select SoGiayChungNhan From HoSoQuet Where MSXa = '99999' and SoHieuToBanDo = 5 and SoThuTuThua = 10"));
            new System.Xml.XmlDocument().Load(report);
            Assert.Equal("GCN5x10.pdf|GT5x10.pdf", Scalar("Select Min(FileName) & '|' & Max(FileName) From Paper Where MSXa = '99999'"));
            // The chosen folder is stored as the commune's paper path.
            Assert.Equal(root, Scalar("Select PaperPath From PaperPath Where MSXa = '99999'"));
            string missing = Ui.Out("99999", "DSFileLoi.xls");
            // The file check writes the files that are not in the folder to DSFileLoi.xls.
            Ui.Click(f, "btnCheckDataExcel_Click");
            Assert.Contains("GCN5x10.pdf", File.ReadAllText(missing));
            new System.Xml.XmlDocument().Load(missing);
            // A sheet without the file columns checks no file, so it is not told that all files exist.
            Ui.Get<TextBox>(f, "textBox1").Text = Ui.Xlsx(new[] { "F1", "F2", "F3", "F4" }, new[] { "STT", "Họ tên", "Tờ", "Thửa" }, new string[0], new[] { "1", "Nguyễn Thị An", "5", "10" });
            Ui.Click(f, "btnSelectTable_Click");
            // Ui.Said collects the messages the form showed. It is emptied so that only this
            // check's messages count.
            Ui.Said.Clear();
            Ui.Click(f, "btnCheckDataExcel_Click");
            Assert.DoesNotContain("Tất cả các file ảnh quét đều có !", Ui.Said);
            f.Close();
        }

        [Fact]
        public void SetsTheIssuingLevelFromASheet()
        {
            Sql("Update ThuaDat Set SoPhatHanhGCN = 'AB123' Where Ma_Thua = 10");
            // The sheet has one row: 1, then issue number AB123, then 1.
            string xlsx = Ui.Xlsx(new[] { "F1", "F2", "F3" }, new[] { "1", "AB123", "1" });
            var f = Ui.Open(frmCapNhatDonViCapGiay.JustOnly);
            Ui.Get<TextBox>(f, "txtFileName").Text = xlsx;
            frmCapNhatDonViCapGiay.SelectedTable = "Sheet1$";
            // The sheet is read into the form before the update.
            Ui.Click(f, "LayThongTinExcel");
            Ui.Click(f, "btnCapSoThuaCungBanDo_Click");
            // A level of 1 gives DonViCap 1 and NoiCapGCN 'CT'.
            Assert.Equal("1|CT", Scalar("Select DonViCap & '|' & NoiCapGCN From ThuaDat Where Ma_Xa = '99999' and Ma_Thua = 10"));
            // The other commune's parcel 10 has the same issue number and keeps no issuer.
            Assert.Equal("", Scalar("Select NoiCapGCN & '' From ThuaDat Where Ma_Xa = '88888' and Ma_Thua = 10"));
            f.Close();
        }
    }
}

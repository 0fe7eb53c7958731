/*
 * Tests of the owner registration form, driven through reflection against one seeded commune. The
 * constructor seeds a fresh database copy with owners, a parcel with two land uses, and the
 * commune, district and province names. It then opens the form through its singleton and loads
 * owner "1". Each test calls private handlers by name through Call and Get, wraps any handler that
 * raises dialogs in Ui.Answer, and checks the result with SQL scalars on the copy. xUnit builds a
 * new instance for each test, so each test gets its own seeded copy and its own form, which
 * Dispose closes.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LIS;
using LIS.Components;
using Xunit;

namespace LIS.Tests
{
    // FrmDangKy as FrmMain opens it (JustOnly, shown) and showing the owner FrmChuaDangKy hands over,
    // on its own copy of the database, with commune 99999 holding two registered owners, an
    // unregistered one, and a parcel of the first with two land uses.
    public class DangKyTests : IDisposable
    {
        /// <summary>
        /// The literal '99999' in the seed SQL below must match this code, or the seeded rows fall
        /// outside the commune the form shows.
        /// </summary>
        const string Xa = "99999";
        /// <summary>
        /// These strings must equal the designer field names, because Get finds the controls by
        /// name through reflection.
        /// </summary>
        const string OwnerList = "lvChuSuDung", Ten = "txtTenChuSD", Ho = "txtHoCSD";
        const string DienTich1 = "txtDienTich1";
        readonly FrmDangKy form;

        public DangKyTests()
        {
            // The copy comes before the global commune code and the seed rows are set, so every
            // test starts from the same data.
            TestDb.Copy();
            // The form runs for the commune held in this global, which is why the owner list and
            // the paper grid leave out commune 88888's rows.
            GlobalDefining.strMaXa = Xa;
            TestDb.Sql("Insert into CHUSD (Ma_Xa, Ma_CSD, MA_DTSD, HO_CSD, TEN_CSD, DN, CHUHO, Gioi_Tinh, VoChong) Values ('99999', '1', '1', 'Nguyễn', 'Văn An', True, True, True, False)");
            // Owner 2 is the only seeded owner with DN False, and the first test expects the list
            // to hold only 1 and 3, so DN decides who is listed as registered.
            TestDb.Sql("Insert into CHUSD (Ma_Xa, Ma_CSD, MA_DTSD, HO_CSD, TEN_CSD, DN, CHUHO, Gioi_Tinh, VoChong) Values ('99999', '2', '1', 'Trần', 'Chưa Đăng Ký', False, False, False, False)");
            TestDb.Sql("Insert into CHUSD (Ma_Xa, Ma_CSD, MA_DTSD, HO_CSD, TEN_CSD, DN, CHUHO, Gioi_Tinh, VoChong) Values ('99999', '3', '1', 'Lê', 'Thị Bình', True, False, False, False)");
            // Parcel 5-12 of owner 1 has area 300, and its Ma_MDSD joins the two land-use rows
            // below with '+' (100 + 200 = 300).
            TestDb.Sql("Insert into THUADAT (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, DaDangKy) Values ('99999', '1', '5', '12', '300', 'ONT+CLN', True)");
            TestDb.Sql("Insert into MucDichSuDung (MSXa, MSChu, SoHieuToBanDo, SoThuTuThua, DienTich, MucDichSuDung) Values ('99999', '1', 5, 12, 100, 'ONT')");
            TestDb.Sql("Insert into MucDichSuDung (MSXa, MSChu, SoHieuToBanDo, SoThuTuThua, DienTich, MucDichSuDung) Values ('99999', '1', 5, 12, 200, 'CLN')");
            // The names of the commune, district and province feed the printed documents; the
            // notice's "Xã" comes from Cap_HC.
            TestDb.Sql("Insert into Xa (Ma_Xa, Ten_Xa, Cap_HC, Ma_Huyen) Values ('99999', 'An Bình', 'Xã', '999')");
            TestDb.Sql("Insert into Huyen (Ma_Huyen, Ten_Huyen, Ma_Tinh) Values ('999', 'Huyện Thử', '99')");
            TestDb.Sql("Insert into Tinh (Ma_Tinh, Ten_Tinh) Values ('99', 'Tỉnh Thử')");
            // JustOnly keeps its form in this static field, and the previous test disposed that
            // form, so clearing the field makes JustOnly build a new one.
            FrmDangKy.fFrmDangKy = null;
            form = FrmDangKy.JustOnly();
            // The form is shown before the owner is loaded, in the order FrmMain and FrmChuaDangKy
            // use.
            form.Show();
            // The owner FrmChuaDangKy hands over after registering it.
            form.loadDataPara("1");
        }

        public void Dispose()
        {
            // Close comes before Dispose. The static fFrmDangKy still refers to this form
            // afterwards, which is why the constructor resets it.
            form.Close();
            form.Dispose();
        }

        [Fact]
        public void OpensForTheCommuneAndListsItsRegisteredOwners()
        {
            // The texts are sorted so the assertion doesn't depend on the order of the list.
            var items = Get<ListView>(OwnerList).Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(s => s).ToArray();
            Assert.Equal(new[] { "1", "3" }, items);
            // The licence gate: with neither bTinh nor VISA an owner shown can't be deleted.
            Assert.False(Get<Button>("cmbXoaCSD").Enabled);
        }

        [Fact]
        public void SavesAnEditedOwner()
        {
            Get<TextBox>(Ten).Text = "Văn Sửa";
            // The saved name is read back from CHUSD, so the assertion checks the database, not
            // the text box.
            Ui.Answer(() => Call("saveButton_Click"));
            Assert.Equal("Văn Sửa", TestDb.Scalar("Select TEN_CSD From CHUSD Where Ma_CSD = '1' and Ma_Xa = '99999'"));
        }

        [Fact]
        public void AddsAndCopiesAnOwner()
        {
            // BtnBoQua_Click is called before typing, so cmbThemCSD_Click adds a new owner instead
            // of editing owner 1. The new owner is expected under code 4, one past the largest
            // seeded code 3.
            Call("BtnBoQua_Click");
            Get<TextBox>(Ho).Text = "Phạm";
            Get<TextBox>(Ten).Text = "Văn Mới";
            ComboBox giayTo = Get<ComboBox>("cboLoaiGiayTo1");
            giayTo.SelectedIndex = giayTo.FindStringExact("GKS");
            // The combo with this name is expected to offer exactly these three items in this
            // order.
            Assert.Equal(new[] { "CH", "CS", "CT" }, Get<ComboBox>("cc868897c68935615ee7d1046b8a15905").Items.Cast<string>());
            Ui.Answer(() => Call("cmbThemCSD_Click"));
            // Access stores True as -1, so DN concatenated with & reads "-1": the expected row is
            // "Văn Mới|-1|GKS".
            Assert.Equal("Văn Mới|-1|GKS", TestDb.Scalar("Select TEN_CSD & '|' & DN & '|' & LoaiGiayTo1 From CHUSD Where Ma_CSD = '4' and Ma_Xa = '99999'"));
            Assert.Contains("4", Get<ListView>(OwnerList).Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.False(Get<Button>("cmbXoaCSD").Enabled);
            // cmbThemCSD_Click1 makes a copy of the shown owner under the next code, 5.
            Ui.Answer(() => Call("cmbThemCSD_Click1"));
            Assert.Equal("Văn Mới", TestDb.Scalar("Select TEN_CSD From CHUSD Where Ma_CSD = '5' and Ma_Xa = '99999'"));
        }

        [Fact]
        public void DeletesAnOwnerAndBinsItsParcels()
        {
            // Owner 1 is deleted and its parcel is kept: parcel 5-12's Ma_CSD becomes "-1" instead
            // of the row being removed.
            Ui.Answer(() => Call("btnDelCSD_Click"));
            Assert.Equal("0", TestDb.Scalar("Select count(*) From CHUSD Where Ma_CSD = '1' and Ma_Xa = '99999'"));
            Assert.Equal("-1", TestDb.Scalar("Select Ma_CSD From THUADAT Where SH_BD = '5' and Ma_Thua = '12' and Ma_Xa = '99999'"));
        }

        [Fact]
        public void EditsTheParcelsLandUses()
        {
            // The first land use takes 150 of the 300; the update gives the second the rest.
            Get<TextBox>(DienTich1).Text = "150";
            // The parcel's area is 300, so the second land use gets 300 − 150 = 150, and both Min
            // and Max read 150.
            Ui.Answer(() => Call("btnCapNhat_Click"));
            Assert.Equal("150|150", TestDb.Scalar("Select Min(DienTich) & '|' & Max(DienTich) From MucDichSuDung Where MSXa = '99999' and SoThuTuThua = 12"));
            // Removing the second land use leaves one MucDichSuDung row and trims the parcel's
            // Ma_MDSD from "ONT+CLN" to "ONT".
            Ui.Answer(() => Call("btnXoaMucDich2_Click"));
            Assert.Equal("1", TestDb.Scalar("Select count(*) From MucDichSuDung Where MSXa = '99999' and SoThuTuThua = 12"));
            Assert.Equal("ONT", TestDb.Scalar("Select Ma_MDSD From THUADAT Where SH_BD = '5' and Ma_Thua = '12' and Ma_Xa = '99999'"));
        }

        [Fact]
        public void DeletingALandUseKeepsAFractionalAreaUnderACommaCulture()
        {
            // Vietnamese regional settings write 300.5 as "300,5".
            ListsTests.CommaCulture(() =>
            {
                // Under the comma culture "300,5" parses as 300.5, and the one land use left is
                // expected to keep that area.
                Get<TextBox>("txtDienTichThua").Text = "300,5";
                Ui.Answer(() => Call("btnXoaMucDich2_Click"));
            });
            Assert.Equal("1|300.5", TestDb.Scalar("Select count(*) & '|' & Max(DienTich) From MucDichSuDung Where MSXa = '99999' and SoThuTuThua = 12"));
        }

        [Fact]
        public void ScannedPaperGridDeletesAndAddsAPaperAndItsFile()
        {
            // A new folder name for each run keeps runs from seeing each other's files.
            string papers = Path.Combine(Path.GetTempPath(), "papers" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(papers, Xa));
            // The file sits at <papers>/99999/99999-GCN.jpg, which is the FilePath stored below
            // ("/99999/99999-GCN.jpg") taken under the stored folder.
            File.WriteAllText(Path.Combine(papers, Xa, "99999-GCN.jpg"), "scan");
            // After a restart the paper folder is the one stored for the commune, taken when the commune is chosen.
            GlobalDefining.strPaperPath = "";
            TestDb.Sql("Insert into PaperPath (MSXa, PaperPath) Values ('99999', '" + papers + "')");
            var picker = frmLietKeDiaDanh.JustOnly();
            picker.Show();
            var xa = Ui.Get<DataGridView>(picker, "dgXa");
            // Choosing commune 99999 in the picker and clicking btnDangKy is the path that picks
            // up the PaperPath row inserted above.
            xa.CurrentCell = xa.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Ma_Xa"].Value.ToString() == Xa).Cells[0];
            Ui.Get<Button>(picker, "btnDangKy").PerformClick();
            TestDb.Sql("Insert into HoSoQuet (MSHoSoQuet, MSXa, SoHieuToBanDo, SoThuTuThua) Values (1, '99999', 5, 12)");
            TestDb.Sql("Insert into Paper (MSXa, MSHoSoQuet, Num, LoaiGiayTo, FileName, FilePath, LichSu) Values ('99999', 1, 1, 'GCN', '99999-GCN.jpg', '/99999/99999-GCN.jpg', False)");
            // The form is reloaded so its grid picks up the HoSoQuet and Paper rows inserted after
            // it opened.
            form.loadDataPara("1");
            DataGridView grid = Get<DataGridView>("dgList");
            // Column 2 of the grid holds the paper's file name.
            Assert.Equal("99999-GCN.jpg", grid.Rows[0].Cells[2].Value);
            // A click on a column header's text (row -1) does nothing.
            Call("dgList_CellContentClick", grid, new DataGridViewCellEventArgs(8, -1));
            // Column 8 of data row 0 deletes the paper, and the test expects both its Paper row
            // and its file to be gone.
            Ui.Answer(() => Call("dgList_CellContentClick", grid, new DataGridViewCellEventArgs(8, 0)));
            Assert.Equal("0", TestDb.Scalar("Select count(*) From Paper Where MSXa = '99999'"));
            Assert.False(File.Exists(Path.Combine(papers, Xa, "99999-GCN.jpg")));
            // A scan picked in the file dialog (a full path) through the T cell of the empty row.
            string scan = Path.Combine(papers, "scan.jpg");
            File.WriteAllText(scan, "new scan");
            // Ui.Files is the answer the file dialog gets. It is reset to null afterwards so later
            // dialogs don't reuse it.
            Ui.Files = new[] { scan };
            // With its only paper deleted, row 0 is the grid's empty row, and column 6 is the cell
            // that adds a paper.
            grid.CurrentCell = grid.Rows[0].Cells[6];
            Ui.Answer(() => Call("dgList_CellContentClick", grid, new DataGridViewCellEventArgs(6, 0)));
            Ui.Files = null;
            // The new file is named from the commune, sheet, parcel and paper kind
            // (99999-5-12-GCN.jpg), and it holds the picked scan's content.
            Assert.Equal("/99999/99999-5-12-GCN.jpg", TestDb.Scalar("Select FilePath From Paper Where MSXa = '99999' and MSHoSoQuet = 1"));
            Assert.Equal("new scan", File.ReadAllText(Path.Combine(papers, Xa, "99999-5-12-GCN.jpg")));
        }

        // Commune 88888's paper of its own parcel 5-12 is not one of this parcel's.
        [Fact]
        public void ScannedPaperGridShowsOnlyTheCommunesPapers()
        {
            // Commune 88888 has its own dossier for the same sheet and parcel 5-12, so the grid
            // must filter by commune to stay empty.
            TestDb.Sql("Insert into HoSoQuet (MSHoSoQuet, MSXa, SoHieuToBanDo, SoThuTuThua) Values (2, '88888', 5, 12)");
            TestDb.Sql("Insert into Paper (MSXa, MSHoSoQuet, Num, LoaiGiayTo, FileName, FilePath, LichSu) Values ('88888', 2, 1, 'GCN', '88888-GCN.jpg', '/88888/88888-GCN.jpg', False)");
            form.loadDataPara("1");
            Assert.Equal(0, ((DataTable)Get<DataGridView>("dgList").DataSource).Rows.Count);
        }

        // Two parcels without a scanned dossier, each given a paper image of the same kind.
        [Fact]
        public void SavesEachParcelsPaperImageInItsOwnFile()
        {
            // Each scan holds its parcel number as its content, so reading the saved files back
            // shows which file belongs to which parcel.
            var saved = new[] { "12", "13" }.Select(thua =>
            {
                string scan = Path.Combine(Path.GetTempPath(), "scan" + Guid.NewGuid().ToString("N") + ".jpg");
                File.WriteAllText(scan, thua);
                Get<TextBox>("txtSoThua").Text = thua;
                var box = new TextBox { Text = scan };
                // The method rewrites box.Text to a path relative to Application.StartupPath. The
                // two saves must land in different files, or the second would overwrite "12".
                Call("CapNhatAnhGiayToVaKySoGCN", box, "GhiChuTranhChap", "GT");
                return Application.StartupPath + box.Text.Replace('\\', '/');
            }).ToArray();
            Assert.Equal(new[] { "12", "13" }, saved.Select(File.ReadAllText));
        }

        [Fact]
        public void PrintsTheProposalAndTheNoticeWithTheOwnersValues()
        {
            // The screen reads its templates and writes its documents beside the running program,
            // which for a test is the test host's folder.
            Ui.Template("ToTrinh7.dot", "PhuLuc15.dot");
            string folder = Path.Combine(Application.StartupPath, Xa);
            // The output folder is removed first, so the files read below can only come from this
            // run.
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            // Shell only swallows TargetInvocationException, so the document must still be written
            // for the reads below to pass.
            Shell(() => Call("cmdInToTrinh_Click"));
            Shell(() => Call("btnCreatePrint_Click"));
            // The proposal is named by sheet and parcel: 5-12-ToTrinh.doc.
            string text = File.ReadAllText(Path.Combine(folder, "ToTrinhQuyetDinh", "5-12-ToTrinh.doc"));
            Assert.Contains("Nguyễn Văn An", text);
            Assert.Contains("Diện tích: 300", text);
            // No MERGEFIELD text is left, so every field of the template was filled.
            Assert.DoesNotContain("MERGEFIELD", text);
            // Only the suffix of the notice's name is fixed here; Single also asserts that exactly
            // one notice was written.
            string notice = File.ReadAllText(Directory.GetFiles(Path.Combine(folder, "ThongBaoDangKy"), "*-TBCapGiay.doc").Single());
            Assert.Contains("Nguyễn Văn An", notice);
            Assert.Contains("Đơn vị hành chính: Xã", notice);
            // A parcel left with its first land use and the separator, as deleting the second one writes it.
            TestDb.Sql("Update THUADAT Set Ma_MDSD = 'ONT+' Where Ma_Xa = '99999' and Ma_Thua = '12'");
            // The old proposal is deleted, so the read below sees the file written for "ONT+".
            File.Delete(Path.Combine(folder, "ToTrinhQuyetDinh", "5-12-ToTrinh.doc"));
            Shell(() => Call("cmdInToTrinh_Click"));
            Assert.Contains("Mục đích sử dụng: Đất ở tại nông thôn", File.ReadAllText(Path.Combine(folder, "ToTrinhQuyetDinh", "5-12-ToTrinh.doc")));
            // The private BuildOriginDescription is called directly with a use code that ends in
            // the separator, and a fixed description is expected.
            Assert.Equal(" Công nhận QSDĐ như giao đất không thu tiền sử dụng đất", typeof(FrmDangKy).GetMethod("BuildOriginDescription", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { "ONT+", "CNQ", "CNQ-KTT", "", 300.0, 300.0, 0.0 }));
            Get<TextBox>(Ten).Text = "Văn Sửa";
            // Saving still works after both documents were printed.
            Ui.Answer(() => Call("saveButton_Click"));
            Assert.Equal("Văn Sửa", TestDb.Scalar("Select TEN_CSD From CHUSD Where Ma_CSD = '1' and Ma_Xa = '99999'"));
        }

        [Fact]
        public void SavesTheOwnersCoOwnersOfTheCommune()
        {
            // This co-owner belongs to owner code 1 of another commune, so the co-owner grid of
            // owner 1 in 99999 must open empty.
            TestDb.Sql("Insert into DongChuSuDung (Ma_xa, Ma_CSD, MaDongChuSuDung, Ho, Ten) Values ('88888', '1', '1', 'Đỗ', 'Xã Khác')");
            Call("btnDsCSD_Click");
            // btnDsCSD_Click is expected to open exactly one frmDongChuSuDung.
            Form f = Application.OpenForms.OfType<frmDongChuSuDung>().Single();
            // Grid reads the DataSource again on each use, so it sees the table the grid holds
            // after every save.
            DataTable Grid() => (DataTable)Ui.Get<DataGridView>(f, "dgDongChu").DataSource;
            Assert.Empty(Grid().Rows);
            foreach (string ten in new[] { "Một", "Hai" })
            {
                // A row typed into the grid's new-row line.
                DataRow r = Grid().NewRow();
                r["Ho"] = "Lý";
                r["Ten"] = ten;
                Grid().Rows.Add(r);
            }
            // Both new rows are saved. Then one is edited and the other deleted, and the second
            // save must leave a single row named "Sửa".
            Ui.Answer(() => Ui.Call(f, "btnLuu_Click"));
            Assert.Equal("Hai|Một", string.Join("|", Grid().Rows.Cast<DataRow>().Select(r => r["Ten"]).OrderBy(t => t)));
            Grid().Rows[0]["Ten"] = "Sửa";
            Grid().Rows[1].Delete();
            Ui.Answer(() => Ui.Call(f, "btnLuu_Click"));
            Assert.Equal("1|Sửa", TestDb.Scalar("Select count(*) & '|' & Min(Ten) From DongChuSuDung Where Ma_xa = '99999' and Ma_CSD = '1'"));
            f.Close();
        }

        // Opening the written file with the shell is not these tests' concern.
        static void Shell(Action action)
        {
            // Ui.Call goes through reflection, which wraps a handler's exception in
            // TargetInvocationException. Only that type is swallowed, so any other failure still
            // fails the test.
            try { action(); } catch (TargetInvocationException) { }
        }

        /// <summary>
        /// Looks up a control of the form by its field name.
        /// </summary>
        T Get<T>(string name) => Ui.Get<T>(form, name);

        /// <summary>
        /// Invokes a private method of the form by name with the given arguments.
        /// </summary>
        void Call(string name, params object[] args) => Ui.Call(form, name, args);
    }
}

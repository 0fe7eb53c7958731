/*
 * Each test gets a freshly built, shown FrmChuaDangKy over a database copy holding owners 1 to 3
 * of commune 99999 and the place rows it prints. Clearing fFrmChuaDangKy before JustOnly makes
 * sure the form is new. Controls and private fields are read through Get, handlers run through
 * Call, and private describing methods run through Describe. Calls that save or delete are wrapped
 * in Ui.Answer.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LIS;
using LIS.Components;
using Xunit;

namespace LIS.Tests
{
    // FrmChuaDangKy as FrmMain opens it (JustOnly, shown), on its own copy of the database, with
    // commune 99999 holding two unregistered owners, a registered one, and a parcel of the first.
    public class ChuaDangKyTests : IDisposable
    {
        const string Xa = "99999";
        /// <summary>
        /// These are the names of the owner list and of the surname and given-name boxes.
        /// </summary>
        const string OwnerList = "lvChuSuDung", Ho = "txtHoCSD", Ten = "txtTenChuSD";
        readonly FrmChuaDangKy form;

        public ChuaDangKyTests()
        {
            // The returned path of the copy is not kept here.
            TestDb.Copy();
            GlobalDefining.strMaXa = Xa;
            // Owner 1 is a male head of household. Its parcel and the notice tests rely on it.
            TestDb.Sql("Insert into CHUSD (Ma_Xa, Ma_CSD, MA_DTSD, HO_CSD, TEN_CSD, DN, CHUHO, Gioi_Tinh) Values ('99999', '1', '1', 'Nguyễn', 'Văn An', False, True, True)");
            TestDb.Sql("Insert into CHUSD (Ma_Xa, Ma_CSD, MA_DTSD, HO_CSD, TEN_CSD, DN, CHUHO, Gioi_Tinh) Values ('99999', '2', '1', 'Trần', 'Thị Bình', False, False, False)");
            // Only owner 3 sets DN, and it is absent from the list of owners.
            TestDb.Sql("Insert into CHUSD (Ma_Xa, Ma_CSD, MA_DTSD, HO_CSD, TEN_CSD, DN, CHUHO, Gioi_Tinh) Values ('99999', '3', '1', 'Lê', 'Đã Đăng Ký', True, False, True)");
            // This unregistered 300 m² parcel gives the total shown on the form.
            TestDb.Sql("Insert into THUADAT (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, DaDangKy) Values ('99999', '1', 5, 12, 300, False)");
            // Another commune's owner of the same code.
            TestDb.Sql("Insert into CHUSD (Ma_Xa, Ma_CSD, MA_DTSD, HO_CSD, TEN_CSD, DN, CHUHO, Gioi_Tinh) Values ('88888', '1', '1', 'Đỗ', 'Xã Khác', False, True, True)");
            TestDb.Sql("Insert into Xa (Ma_Xa, Ten_Xa, Cap_HC, Ma_Huyen) Values ('99999', 'An Bình', 'Xã', '999')");
            TestDb.Sql("Insert into Huyen (Ma_Huyen, Ten_Huyen, Ma_Tinh) Values ('999', 'Huyện Thử', '99')");
            TestDb.Sql("Insert into Tinh (Ma_Tinh, Ten_Tinh) Values ('99', 'Tỉnh Thử')");
            // The static instance is cleared so JustOnly does not hand back the previous test's
            // form.
            FrmChuaDangKy.fFrmChuaDangKy = null;
            form = FrmChuaDangKy.JustOnly();
            form.Show();
        }

        public void Dispose()
        {
            // The form is closed and then disposed, so the next test's clearing of the instance
            // starts clean.
            form.Close();
            form.Dispose();
        }

        [Fact]
        public void ListsTheCommunesUnregisteredOwners()
        {
            // Each item's text is the owner code, sorted for the comparison.
            var items = Get<ListView>(OwnerList).Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(s => s).ToArray();
            Assert.Equal(new[] { "1", "2" }, items);
            // The total-area label shows the 300 m² of owner 1's parcel.
            Assert.Contains("=  300 m2", Get<Label>("lblTongSo").Text);
        }

        [Fact]
        public void AddsAnOwner()
        {
            // Adding clears the boxes for a new owner.
            Call("btnThemMoi_Click");
            Get<TextBox>(Ho).Text = "Phạm";
            Get<TextBox>(Ten).Text = "Văn Mới";
            ComboBox giayTo = Get<ComboBox>("cboLoaiGiayTo1");
            // The paper type is picked by exact text.
            giayTo.SelectedIndex = giayTo.FindStringExact("GKS");
            // This combo offers exactly these three codes, in this order.
            Assert.Equal(new[] { "CH", "CS", "CT" }, Get<ComboBox>("cc868897c68935615ee7d1046b8a15905").Items.Cast<string>());
            Ui.Answer(() => Call("btnLuu_Click"));
            // The new owner is saved in the chosen commune with DN false, together with the chosen
            // paper type.
            Assert.Equal("Văn Mới|GKS", TestDb.Scalar("Select TEN_CSD & '|' & LoaiGiayTo1 From CHUSD Where HO_CSD = 'Phạm' and Ma_Xa = '99999' and DN = 0"));
        }

        [Fact]
        public void UpdatesTheChosenOwner()
        {
            // The owner chosen on opening is owner 1, whose name this update changes.
            Get<TextBox>(Ten).Text = "Văn Sửa";
            Ui.Answer(() => Call("btnCapNhat_Click"));
            Assert.Equal("Văn Sửa", TestDb.Scalar("Select TEN_CSD From CHUSD Where Ma_CSD = '1' and Ma_Xa = '99999'"));
        }

        [Fact]
        public void DeletesTheChosenOwnerAndBinsItsParcels()
        {
            Ui.Answer(() => Call("btnXoaChu_Click"));
            Assert.Equal("0", TestDb.Scalar("Select count(*) From CHUSD Where Ma_CSD = '1' and Ma_Xa = '99999'"));
            // Owner 1's parcel stays in the table with owner code '-1'.
            Assert.Equal("-1", TestDb.Scalar("Select Ma_CSD From THUADAT Where SH_BD = 5 and Ma_Thua = 12 and Ma_Xa = '99999'"));
        }

        [Fact]
        public void PrintsTheRegistrationNoticeWithTheOwnersValues()
        {
            // The screen reads its template and writes its notice beside the running program, which
            // for a test is the test host's folder.
            Ui.Template("PhuLuc15.dot");
            // The notice folder is emptied first, so Single finds only the file this run wrote.
            string folder = Path.Combine(Application.StartupPath, Xa, "ThongBaoDangKy");
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            try { Call("button1_Click"); }
            catch (TargetInvocationException) { } // opening the written file with the shell is not this test's concern
            // The file name ends in -TBCapGiay.doc.
            string text = File.ReadAllText(Directory.GetFiles(folder, "*-TBCapGiay.doc").Single());
            Assert.Contains("Nguyễn Văn An", text);
            // Owner 1 is a male head of household, hence "hộ ông".
            Assert.Contains("hộ ông", text);
            Assert.Contains("Đơn vị hành chính: Xã", text);
            Assert.DoesNotContain("MERGEFIELD HoTen", text);
        }

        [Fact]
        public void AddsAParcelWhoseNumbersAParcelOfAnotherCommuneHas()
        {
            // sMaCSD is the chosen owner's code. The same parcel 7-3 is given to that code in the
            // other commune.
            TestDb.Sql("Insert into THUADAT (Ma_Xa, Ma_CSD, SH_BD, Ma_Thua, Dien_Tich, DaDangKy) Values ('88888', '" + Get<string>("sMaCSD") + "', 7, 3, 50, False)");
            Get<TextBox>("txtSoTo").Text = "7";
            Get<TextBox>("txtSoThua").Text = "3";
            Get<TextBox>("txtDienTichThua").Text = "120";
            // Passing false adds a new parcel.
            Ui.Answer(() => Call("OnChkGCN_Click", false));
            // The new parcel is stored in the chosen commune despite the other commune's parcel
            // with the same numbers.
            Assert.Equal("120", TestDb.Scalar("Select Dien_Tich From THUADAT Where SH_BD = 7 and Ma_Thua = 3 and Ma_Xa = '99999'"));
        }

        [Fact]
        public void AddsAParcelAfterATryThatFailed()
        {
            // A sheet number of 'x' makes the first try fail.
            Get<TextBox>("txtSoTo").Text = "x";
            Get<TextBox>("txtSoThua").Text = "3";
            Get<TextBox>("txtDienTichThua").Text = "120";
            Ui.Answer(() => Call("OnChkGCN_Click", false));
            Get<TextBox>("txtSoTo").Text = "7";
            // The second try succeeds with the same area and parcel number.
            Ui.Answer(() => Call("OnChkGCN_Click", false));
            Assert.Equal("120", TestDb.Scalar("Select Dien_Tich From THUADAT Where SH_BD = 7 and Ma_Thua = 3 and Ma_Xa = '99999'"));
        }

        [Fact]
        public void PrintsTheNoticeFromATemplateWhoseFieldHasNoSwitch()
        {
            Ui.Template("PhuLuc15.dot");
            // The template is replaced by a single field without a format switch.
            File.WriteAllText(Path.Combine(Application.StartupPath, "Template", "PhuLuc15.dot"), "Họ tên: { MERGEFIELD HoTen }");
            string folder = Path.Combine(Application.StartupPath, Xa, "ThongBaoDangKy");
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            try { Call("button1_Click"); }
            catch (TargetInvocationException) { } // as above
            // The whole notice is just the line with the field filled in.
            Assert.Equal("Họ tên: Nguyễn Văn An", File.ReadAllText(Directory.GetFiles(folder, "*-TBCapGiay.doc").Single()));
        }

        [Fact]
        public void UpdatesTheChosenParcelAddingASecondLandUse()
        {
            // Parcel 5-12 already has one purpose row, LUC over 300 m².
            TestDb.Sql("Insert into MucDichSuDung (MSXa, MSChu, DienTich, SoHieuToBanDo, SoThuTuThua, MucDichSuDung) Values ('99999', '1', 300, 5, 12, 'LUC')");
            Get<ListView>("lvThuaDat").Items[0].Selected = true;
            // Clicking the parcel loads it into the boxes for editing.
            Call("OnThuaDat_Click");
            Get<TextBox>("txtDienTich1").Text = "200";
            Get<ComboBox>("cboMucDich2").Text = "ONT";
            Get<TextBox>("txtDienTich2").Text = "100";
            // Passing true updates the chosen parcel.
            Ui.Answer(() => Call("OnChkGCN_Click", true));
            // The second purpose is stored as its own row with its own area.
            Assert.Equal("100", TestDb.Scalar("Select DienTich From MucDichSuDung Where MucDichSuDung = 'ONT' and SoHieuToBanDo = 5 and SoThuTuThua = 12 and MSXa = '99999'"));
        }

        [Fact]
        public void DescribesACodeStringOfTheFirstCodeAndItsSeparatorOnly()
        {
            // Given a code string that ends in its separator, only the first code is described.
            Assert.Equal(" Công nhận QSDĐ như giao đất không thu tiền sử dụng đất", Describe("giaithich_DatList", "ONT+", "CNQ", "CNQ-KTT", "", 300.0, 300.0, 0.0));
            Assert.Equal("Đất ở tại nông thôn 300 m²", Describe("giaithich_DatList_DX", "ONT+", 300.0, 300.0, 0.0));
        }

        /// <summary>
        /// This finds a non-public instance method by name and invokes it on the form, returning
        /// the method's string.
        /// </summary>
        string Describe(string name, params object[] args) =>
            (string)typeof(FrmChuaDangKy).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);

        /// <summary>
        /// This reads a control or field of the form by name.
        /// </summary>
        T Get<T>(string name) => Ui.Get<T>(form, name);

        /// <summary>
        /// This invokes a handler or method of the form by name.
        /// </summary>
        void Call(string name, params object[] args) => Ui.Call(form, name, args);
    }
}

/*
 * Brings an existing database up to the tables and columns the rest of the form's code reads and
 * writes, by running a fixed sequence of schema and default-value statements in updateCSDL. Most
 * statements sit in their own try block with an empty catch. A statement that throws is therefore
 * skipped, the method moves on to the next block, and it reports nothing to its caller. It adds
 * columns to Xa, ThuaDat, Nguoi, NguoiDung, DaMucDichSuDung and LoaiMucDichSuDung, creates
 * HopThua, fills some new columns on rows left null, and may insert one extra NguoiDung login.
 * Statements go through objData.DoSQL, excuteQuery or RunLocalSQLCommand, each time via the shared
 * sql member, which is not a local and keeps the last statement built.
 */
using System.Configuration;
using System.Data.SqlClient;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    public partial class frmUViLIS : Form
    {
        /// <summary>
        /// Each step either adds a table or column, widens one, or fills only null values. On a
        /// database that is already upgraded, the add steps are refused by the server and the fill
        /// steps in the same try are skipped with them, so values set since an earlier run are left
        /// as they are.
        /// </summary>
        private void updateCSDL()
        {
            //Xã
            try
            {
                // All nine Xa columns share this one try. If one of these statements throws, the
                // columns after it in the list are not attempted on this run, while the ones
                // before it stay added.
                sql = "ALTER TABLE Xa add  ThoiDiem nvarchar(500) Null";
                // The bool returned by DoSQL is stored in r but never tested. Only an exception
                // changes the flow here, so a false return still lets the next statement run.
                bool r = objData.DoSQL(sql);
                sql = "ALTER TABLE Xa add  TongDienTich float Null";
                r = objData.DoSQL(sql);
                sql = "ALTER TABLE Xa add  TongThua int Null";
                r = objData.DoSQL(sql);
                sql = "ALTER TABLE Xa add  TongThuaDDK int Null";
                r = objData.DoSQL(sql);
                sql = "ALTER TABLE Xa add  TongChu int Null";
                r = objData.DoSQL(sql);
                sql = "ALTER TABLE Xa add  SoChuDDK int Null";
                r = objData.DoSQL(sql);
                sql = "ALTER TABLE Xa add  SoDonCapMoi int Null";
                r = objData.DoSQL(sql);
                sql = "ALTER TABLE Xa add  SoDonCapDoi int Null";
                r = objData.DoSQL(sql);
                sql = "ALTER TABLE Xa add  SoDonBienDong int Null";
                r = objData.DoSQL(sql);
            }

            catch { }


            // Widens MDSDCu to nvarchar(500). On a database where ThuaDat has no MDSDCu yet, this
            // fails and is absorbed, and the column is created further down, already at 500.
            try
            {
                sql = "ALTER TABLE Thuadat  ALTER COLUMN  MDSDCu nvarchar(500) Null";
                // As with r above, t only holds excuteQuery's result; nothing reads it before the
                // next block.
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat add  MaMDSD nvarchar(250) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat add  MaLoaiDat nvarchar(50) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            // Creates HopThua with an identity key numbered 1, 2, 3 and so on. If the table
            // already exists, the CREATE fails and is absorbed. Nothing in this method alters
            // HopThua afterwards, so an existing HopThua keeps its current columns.
            try
            {
                //CỤM THỬA
                sql = " CREATE TABLE HopThua( ";
                // MSHopThua is the only column marked NOT NULL. SoVaoSo, NgayCap, CoQuanCapCu and
                // NguoiSDCu state no nullability, so they follow the connection's default
                // nullability setting.
                sql += " MSHopThua int PRIMARY KEY IDENTITY(1, 1) NOT NULL,  XaID int  NULL, ";
                sql += " ToBanDo int  NULL, ThuaSo int  NULL, ToCu nvarchar(50)  NULL, ";
                sql += " ThuaCu nvarchar(50)  NULL, DienTich float NULL, DienTichThoCu float NULL, DiaChi    nvarchar(250)  NULL, ";
                sql += " SoPhatHanh nvarchar(150)  NULL, SoVaoSo nvarchar(150), NgayCap nvarchar(50),  HanSuDungCu nvarchar(250)  NULL, ";
                sql += " MDSDCu nvarchar(150)  NULL, CoQuanCapCu nvarchar(150), NamThanhLapBDCu nvarchar(250)  NULL, ";
                sql += " MaVachCu nvarchar(150)  NULL, NguoiSDCu nvarchar(150), DiaChiChuCu nvarchar(250)  NULL)\t\t";

                bool t = excuteQuery(sql);
            }
            catch { }

            // From here on, most ThuaDat columns get their own try, so a failure affects only that
            // one column and not its neighbours.
            try
            {
                sql = "ALTER TABLE ThuaDat add  CungGCN int Null";
                bool t = excuteQuery(sql);

            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat add  TachHop int Null";
                bool t = excuteQuery(sql);

            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat add  ThuaCuTach int Null";
                bool t = excuteQuery(sql);

            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat add  ChuyenMotPhanDT float Null";
                bool t = excuteQuery(sql);

            }
            catch { }
            try
            {
                // ChungGiayCN and NguonGoc allow up to 2000 characters, wider than most text
                // columns added here.
                sql = "ALTER TABLE ThuaDat add  ChungGiayCN nvarchar(2000) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat add  NguonGoc nvarchar(2000) Null";
                bool t = excuteQuery(sql);
            }

            catch { }

            try
            {
                sql = "ALTER TABLE ThuaDat add  ThoiDiemSuDungDat nvarchar(250) Null";
                excuteQuery(sql);
            }
            catch { }

            try
            {
                // Runs the same widening as the first MDSDCu block, this time through
                // objData.DoSQL. On a database that had no MDSDCu it still fails, because the
                // column is only added further down.
                sql = "ALTER TABLE Thuadat  ALTER COLUMN  MDSDCu nvarchar(500) Null";
                bool r = objData.DoSQL(sql);
            }
            catch { }
            try
            {
                // These three statements share one try. If adding diaDanhO throws, DN and NguoiID
                // are not tried in this block. DN gets its own attempt in the next block, but
                // ThuaDat.NguoiID has no other attempt in this method.
                sql = "ALTER TABLE Nguoi  add  diaDanhO nvarchar(100) Null";
                excuteQuery(sql);
                sql = "ALTER TABLE Nguoi  add  DN bit Null";
                excuteQuery(sql);
                sql = "ALTER TABLE ThuaDat  add  NguoiID int Null";
                excuteQuery(sql);


            }
            catch { }
            try
            {
                sql = "ALTER TABLE Nguoi  add  DN bit Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE Nguoi  add  SoNha nvarchar(100) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  MaCSD int Null";
                excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  MucDichSuDung nvarchar(100) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add   KyHieuBienDong nvarchar(250) Null";
                excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  ThuaSo nvarchar(50) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                // The add and the fill share a try, so the fill runs only when the add did not
                // throw, which is the first time the column appears.
                sql = "ALTER TABLE ThuaDat  add  LoaiDon int Null";
                bool t = excuteQuery(sql);

                // Only rows where LoaiDon is null get 1. For example, rows that existed before the
                // column was added all read null and become 1, while rows written later with
                // another value are never touched.
                sql = "update ThuaDat  set  LoaiDon = 1 Where LoaiDon is null";
                t = excuteQuery(sql);
            }
            catch { }

            try
            {
                sql = "ALTER TABLE ThuaDat  add  MSLoaiGiayCN int  Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  LyDo nvarchar(500) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  NguonGocTat2 nvarchar(50)  Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  HanCheQSDD nvarchar(255) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  DiaDanh nvarchar(255) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  lyDoKhongDuDieuKienCG nvarchar(500) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                // Same add-then-fill pattern as LoaiDon: existing rows get DangKy = 0 instead of
                // staying null.
                sql = "ALTER TABLE ThuaDat  add  DangKy bit Null";
                bool t = excuteQuery(sql);

                sql = "update ThuaDat  set  DangKy = 0 Where DangKy is null";
                t = excuteQuery(sql);
            }
            catch { }

            try
            {
                sql = "ALTER TABLE ThuaDat  add  GhiChu nvarchar(1000) Null";
                excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  DuDieuKienCapGiay bit Null";
                // Existing rows get DuDieuKienCapGiay = 0. This fill sits in the same try as the
                // add, so it is skipped whenever the add throws.
                bool t = excuteQuery(sql);

                sql = "update ThuaDat  set  DuDieuKienCapGiay = 0 Where DuDieuKienCapGiay is null";
                t = excuteQuery(sql);
            }
            catch { }
            try
            {
                // Runs the same two statements as the block above. Once that block has added the
                // column, this add fails and its fill is skipped along with it.
                sql = "ALTER TABLE ThuaDat  add  DuDieuKienCapGiay bit Null";
                bool t = excuteQuery(sql);

                sql = "update ThuaDat  set  DuDieuKienCapGiay = 0 Where DuDieuKienCapGiay is null";
                t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  NoiCapGCN nvarchar(10) Null";
                // The value here is not read back into t before the fill; as elsewhere, only an
                // exception would stop the fill.
                excuteQuery(sql);

                // The N prefix makes the literal a Unicode string to match the nvarchar column.
                // Only rows still null receive it.
                sql = "update ThuaDat  set  NoiCapGCN = N'CS' Where NoiCapGCN is null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  DonViCap int Null";
                bool t = excuteQuery(sql);

                // Rows present when DonViCap is added get 2. A DonViCap that already exists leaves
                // the add to fail, so no row is overwritten.
                sql = "update ThuaDat  set  DonViCap = 2 Where DonViCap is null";
                t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  HinhThucSoHuu int Null";
                excuteQuery(sql);

                // Same pattern with HinhThucSoHuu filled with 5 on rows that are still null.
                sql = "update ThuaDat  set  HinhThucSoHuu = 5 Where HinhThucSoHuu is null";
                bool t = excuteQuery(sql);
            }
            catch { }


            try
            {
                sql = "ALTER TABLE ThuaDat  add  QuaTrinhThayDoi nvarchar(1000) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  ThoiDiemBienDong nvarchar(255) Null";
                bool t = excuteQuery(sql);
            }
            catch { }

            try
            {
                sql = "ALTER TABLE ThuaDat  add  DiaChiChuCu nvarchar(255) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  NgayDangKyLanDau nvarchar(50) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  HanCheQSDThuaLienKe nvarchar(100) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  hanSuDung2 nvarchar(50)  Null";
                excuteQuery(sql);
            }
            catch { }

            try
            {
                sql = "ALTER TABLE ThuaDat  add  hanSuDungDatO nvarchar(50)  Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  SoHoSoGoc nvarchar(50)  Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  GiayToVeNguonGoc nvarchar(500) Null";
                bool t = excuteQuery(sql);
            }
            catch { }

            try
            {
                // nvarchar(Max) lifts the 4000-character limit that a sized nvarchar column has,
                // unlike every other text column added in this method.
                sql = "ALTER TABLE ThuaDat  add  GiayToKemTheo nvarchar(Max) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  HanSuDungCu nvarchar(255) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  DienTichTho float Null";
                bool t = excuteQuery(sql);
            }
            catch { }

            try
            {
                sql = "ALTER TABLE ThuaDat  add  DienTich2 float Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  DienTichCu float Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  DienTichThoCu float Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                // On a database where ThuaDat already has MDSDCu, this add fails. Otherwise the
                // column is created at the same width that the widening steps set.
                sql = "ALTER TABLE ThuaDat  add  MDSDCu nvarchar(500) Null";
                excuteQuery(sql);

            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  NguoiSDCu nvarchar(250) Null";
                excuteQuery(sql);

            }
            catch { }

            try
            {
                sql = "ALTER TABLE ThuaDat  add  DiaChiCu nvarchar(250) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add   CoQuanCapCu nvarchar(250) Null";
                excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  MSLoaiGCN int Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add   SoPhatHanhGCN nvarchar(50) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add   SoGCN nvarchar(250) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add   MaVach nvarchar(50) Null";
                excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add   NamThanhLapBDCu nvarchar(50) Null";
                excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  SoPhatHanhCu nvarchar(250) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  SoVaoSoGCNCu nvarchar(250) Null";
                excuteQuery(sql);

            }
            catch { }

            try
            {
                sql = "ALTER TABLE ThuaDat  add   NgayCapCu nvarchar(50) Null";
                bool t = excuteQuery(sql);

            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add   MaVachCu nvarchar(50) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  NguonGocTat nvarchar(50) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                // NguonGocTat2 is also attempted earlier in this method with the same type.
                // Whichever block runs first on a database without it creates it, and this one
                // then fails and is absorbed.
                sql = "ALTER TABLE ThuaDat  add  NguonGocTat2 nvarchar(50) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  NguonGocDatO nvarchar(50) Null";
                bool t = excuteQuery(sql);

            }
            catch { }
            try
            {
                sql = "ALTER TABLE Nguoi  add  soDienThoai nvarchar(50) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  HanSuDung nvarchar(100) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  HanSuDung2 nvarchar(100) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  HanSuDungDatO nvarchar(100) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  NgayCapGCN nvarchar(50) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  SDChung nvarchar(100) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  MucDichChinh nvarchar(100) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add  NghiaVuTaiChinh nvarchar(1000) Null";
                bool t = excuteQuery(sql);
            }
            catch { }

            try
            {
                // The only DaMucDichSuDung change in this method, a nullable text column.
                sql = "ALTER TABLE DaMucDichSuDung  add  KyHieuNguonGoc2 nvarchar(50) Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            //Bang nguoi
            try
            {

                // Unlike the other blocks, each Nguoi statement here has its own inner try. One
                // failure therefore does not stop the codeten columns that follow, and the outer
                // catch only sees errors raised outside those inner blocks.
                sql = "ALTER TABLE Nguoi  add  codetendc int Null";
                try { excuteQuery(sql); } catch { }

                sql = "ALTER TABLE Nguoi  add  codeten int Null";
                try { excuteQuery(sql); } catch { }

                sql = "ALTER TABLE Nguoi  add  codeten2 int Null";
                try { excuteQuery(sql); } catch { }

                sql = "ALTER TABLE Nguoi  add  codeten3 int Null";
                try { excuteQuery(sql); } catch { }

                sql = "ALTER TABLE Nguoi  add  codeten4 int Null";
                try { excuteQuery(sql); } catch { }
                sql = "ALTER TABLE Nguoi  add  codeten5 int Null";
                try { excuteQuery(sql); } catch { }
                sql = "ALTER TABLE Nguoi  add  codeten6 int Null";
                try { excuteQuery(sql); } catch { }
                sql = "ALTER TABLE Nguoi  add  codeten7 int Null";
                try { excuteQuery(sql); } catch { }
                sql = "ALTER TABLE Nguoi  add  codeten8 int Null";
                try { excuteQuery(sql); } catch { }
                // codeten9 is the one text column in this group; every other codeten column is
                // int.
                sql = "ALTER TABLE Nguoi  add  codeten9 nvarchar(50) null";
                try { excuteQuery(sql); } catch { }
                sql = "ALTER TABLE Nguoi  add  codeten89 int Null";
                try { excuteQuery(sql); } catch { }
                sql = "ALTER TABLE Nguoi  add  codeten99 int Null";
                try { excuteQuery(sql); } catch { }
                
            }
            catch { }
            try
            {
                // The only LoaiMucDichSuDung change in this method.
                sql = "ALTER TABLE LoaiMucDichSuDung  add kyHieuSo int Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE Nguoi  add  MaCSD int Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            try
            {
                // Adds matkhau2 to the login table. Nothing in this method writes to it, and the
                // insert below leaves it null for the new row.
                sql = "ALTER TABLE NguoiDung  add  matkhau2 nvarchar(50)  Null";
                excuteQuery(sql);
            }
            catch { }
            try
            {
                sql = "ALTER TABLE ThuaDat  add   KyHieuBienDong nvarchar(250) Null";
                excuteQuery(sql);
            }
            catch { }
           
            try
            {
                // The insert below writes laDonViThiCong. If this add fails on a database that
                // lacks the column, that insert also fails and is absorbed, so no account is
                // created on that run.
                sql = "ALTER TABLE NguoiDung  add   laDonViThiCong bit Null";
                bool t = excuteQuery(sql);
            }
            catch { }
            // Adds the contractor administrator account only when the setting Admin2Password is
            // set and checkuser() returns false, so a second run does not insert a duplicate login.
            // If the insert throws, the failure is absorbed and the account stays missing until
            // the next run.
            try
            {
                // The null-coalescing operator turns a missing setting into an empty string, which
                // makes the test below false and skips the insert.
                string matKhau = ConfigurationManager.AppSettings["Admin2Password"] ?? "";
                // Because && short-circuits, checkuser() is called only when a password is
                // configured.
                if (matKhau != "" && !checkuser())
                {
                    // The column and value lists pair up in order. tenDangNhap gets admin2,
                    // matkhau gets the parameter and hoTenNguoiDung the display name. Then vaitro
                    // gets 3, and laquantrihethong, laDonViThiCong and trangthai each get 1.
                    sql = "Insert into NguoiDung(tenDangNhap, matkhau, hoTenNguoiDung, vaitro, laquantrihethong, laDonViThiCong, trangthai) Values(";
                    // The password value is stored exactly as the setting gives it, so the setting
                    // holds it in the form the login code reads.
                    sql += "N'admin2', @matKhau, N'Quản trị đơn vị thi công', 3, 1, 1, 1 ) ";
                    // The password is passed as a SqlParameter named @matKhau, which matches the
                    // placeholder in the text, instead of being pasted into the statement.
                    bool t = RunLocalSQLCommand(sql, new SqlParameter("@matKhau", matKhau));

                }
            }
            catch { }

            try
            {
                // The last run of the MDSDCu widening, placed after all the ThuaDat adds. By this
                // point the column exists whichever earlier step created it, so this attempt has a
                // column to act on.
                sql = "ALTER TABLE Thuadat  ALTER COLUMN  MDSDCu nvarchar(500) Null";
                objData.DoSQL(sql);
            }
            catch { }
        }

    }
}

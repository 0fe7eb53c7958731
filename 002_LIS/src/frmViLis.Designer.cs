using System;
using System.Windows.Forms;
using System.Data.SQLite;

namespace LIS
{
	public partial class frmViLis : Form
	{
        #region sửa thêm cột nếu thiếu table

        private void sualoitable()
        {
            try
            {
                strSQL = "ALTER TABLE Xa add  ThoiDiem nvarchar(500) Null";
                Boolean blVe = Services.DoSQL(strSQL);

                strSQL = "ALTER TABLE Xa add  TongDienTich float Null";
                Boolean blVe2 = Services.DoSQL(strSQL);

                strSQL = "ALTER TABLE Xa add  TongThua int Null";
                Boolean blVe3 = Services.DoSQL(strSQL);

                strSQL = "ALTER TABLE Xa add  TongThuaDDK int Null";
                Boolean blVe4 = Services.DoSQL(strSQL);

                strSQL = "ALTER TABLE Xa add  TongChu int Null";
                Boolean blVe5 = Services.DoSQL(strSQL);

                strSQL = "ALTER TABLE Xa add  SoChuDDK int Null";
                Boolean blVe6 = Services.DoSQL(strSQL);

                strSQL = "ALTER TABLE Xa add  SoDonCapMoi int Null";
                Boolean blVe7 = Services.DoSQL(strSQL);

                strSQL = "ALTER TABLE Xa add  SoDonCapDoi int Null";
                Boolean blVe8 = Services.DoSQL(strSQL);

                strSQL = "ALTER TABLE Xa add  SoDonBienDong int Null";
                Boolean blVe9 = Services.DoSQL(strSQL);
            }
            catch
            {

            }
    try
            {

                strSQL = "ALTER TABLE Thuadat  ALTER COLUMN  NgayCapCu nvarchar(Max) Null";
                Boolean blVe1 = DoSQL(strSQL);
            }
            catch { }
            try
            {

                strSQL = "ALTER TABLE Thuadat  ALTER COLUMN  hanSuDung nvarchar(Max) Null";
                Boolean blVe1 = DoSQL(strSQL);
            }
            catch { }
            try
            {

                strSQL = "ALTER TABLE ThuaDat add  MaMDSD nvarchar(250) Null";
                Boolean gt = DoSQL(strSQL);

                strSQL = "ALTER TABLE ThuaDat add  MaLoaiDat nvarchar(50) Null";
                Boolean gm = DoSQL(strSQL);
            }
            catch { }
            try
            {

                strSQL = "ALTER TABLE Thuadat  ALTER COLUMN  MDSDCu nvarchar(500) Null";
                Boolean blVe1 = DoSQL(strSQL);
            }
            catch { }
            try
            {

                strSQL = "ALTER TABLE ThuaDat add  MaMDSD nvarchar(250) Null";
                Boolean gx = DoSQL(strSQL);
            }
            catch { }
            try
            {
                strSQL = "ALTER TABLE ThuaDat add  MaLoaiDat nvarchar(50) Null";
                Boolean gz = DoSQL(strSQL);

            }
            catch { }
            try
            {

                strSQL = " CREATE TABLE HopThua( ";
                strSQL += " MSHopThua int PRIMARY KEY IDENTITY(1, 1) NOT NULL,  XaID int  NULL, ";
                strSQL += " ToBanDo int  NULL, ThuaSo int  NULL, ToCu nvarchar(50)  NULL, ";
                strSQL += " ThuaCu nvarchar(50)  NULL, DienTich float NULL, DienTichThoCu float NULL, DiaChi    nvarchar(250)  NULL, ";
                strSQL += " SoPhatHanh nvarchar(150)  NULL, SoVaoSo nvarchar(150), NgayCap nvarchar(50),  HanSuDungCu nvarchar(250)  NULL, ";
                strSQL += " MDSDCu nvarchar(150)  NULL, CoQuanCapCu nvarchar(150), NamThanhLapBDCu nvarchar(250)  NULL, ";
                strSQL += " MaVachCu nvarchar(150)  NULL, NguoiSDCu nvarchar(150), DiaChiChuCu nvarchar(250)  NULL)		";
                Boolean bl = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {
                strSQL = "ALTER TABLE ThuaDat add  CungGCN int Null";
                Boolean blGCN = DoSQL(strSQL);
            }
            catch
            {

            }

            try
            {
                strSQL = "ALTER TABLE ThuaDat add  TachHop int Null";
                Boolean blTachHop = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {
                strSQL = "ALTER TABLE ThuaDat add  ThuaCuTach int Null";
                Boolean blTachHopthuacu = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {
                strSQL = "ALTER TABLE ThuaDat add  ChuyenMotPhanDT float Null";
                Boolean blTachHop = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {
                strSQL = "ALTER TABLE ThuaDat add  ChungGiayCN nvarchar(2000) Null";
                Boolean gn = DoSQL(strSQL);
            }
            catch { }
            try
            {

                strSQL = "ALTER TABLE ThuaDat add  NguonGoc nvarchar(2000) Null";
                Boolean blVe1 = DoSQL(strSQL);
            }
            catch { }
            try
            {

                strSQL = "ALTER TABLE ThuaDat add  ThoiDiemSuDungDat nvarchar(250) Null";
                Boolean blVe1 = DoSQL(strSQL);
            }
            catch { }
            try
            {

                strSQL = "ALTER TABLE Thuadat  ALTER COLUMN  MDSDCu nvarchar(500) Null";
                Boolean blVe1 = Services.DoSQL(strSQL);
            }
            catch { }


            try
            {
                strSQL = "ALTER TABLE Nguoi  add  diaDanhO nvarchar(100) Null";
                Boolean blNguoi = DoSQL(strSQL);

                strSQL = "ALTER TABLE Nguoi  add  DN bit Null";
                Boolean blDN = DoSQL(strSQL);
                strSQL = "ALTER TABLE ThuaDat  add  NguoiID int Null";
                Boolean bl6 = DoSQL(strSQL);
            }
            catch
            {

            }
            try
            {

                strSQL = "ALTER TABLE Nguoi  add  DN bit Null";
                Boolean bl = DoSQL(strSQL);
            }
            catch { }
            try
            {

                strSQL = "ALTER TABLE Nguoi  add  SoNha nvarchar(100) Null";
                Boolean blVe1 = DoSQL(strSQL);
            }
            catch
            {

            }
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  MaCSD int Null";
                Boolean blTachHop = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  MucDichSuDung nvarchar(100) Null";
                Boolean blTachHop = DoSQL(strSQL);

            }
            catch
            {

            }
            // kyHieu trang 2
            try
            {

                strSQL = "ALTER TABLE ThuaDat  add   KyHieuBienDong nvarchar(250) Null";
                Boolean blTachHop = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  ThuaSo nvarchar(50) Null";
                Boolean blTachHop = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  LoaiDon int Null";
                Boolean blTachHop = DoSQL(strSQL);
                // update bản ghi loại đơn cho thửa sau khi thêm cột
                strSQL = "update ThuaDat  set  LoaiDon = 1 Where LoaiDon is null";
                Boolean blTachHop1 = DoSQL(strSQL);
            }
            catch
            {

            }
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  MSLoaiGiayCN int  Null";
                Boolean blTachHop = DoSQL(strSQL);

            }
            catch
            {

            }

            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  LyDo nvarchar(500) Null";
                Boolean blTachHop = DoSQL(strSQL);

            }
            catch
            {

            }

            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  NguonGocTat2 nvarchar(50)  Null";
                Boolean blTachHop = DoSQL(strSQL);
            }
            catch
            {

            }
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  HanCheQSDD nvarchar(255) Null";
                Boolean bl6753 = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {

                strSQL = "ALTER TABLE ThuaDat  add  DiaDanh nvarchar(255) Null";
                Boolean bl6753xc = DoSQL(strSQL);

            }
            catch
            {

            }

            // trang 11
            try
            {

                strSQL = "ALTER TABLE ThuaDat  add  lyDoKhongDuDieuKienCG nvarchar(500) Null";
                Boolean fhfhf = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {

                strSQL = "ALTER TABLE ThuaDat  add  DangKy bit Null";
                Boolean bl66753 = DoSQL(strSQL);
                strSQL = "update ThuaDat  set  DangKy = 0 Where DangKy is null";
                Boolean blTachHop = DoSQL(strSQL);
            }
            catch
            {

            }
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  GhiChu nvarchar(1000) Null";
                Boolean blTachHop = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  DuDieuKienCapGiay bit Null";
                Boolean gha = DoSQL(strSQL);
                strSQL = "update ThuaDat  set  DuDieuKienCapGiay = 0 Where DuDieuKienCapGiay is null";
                Boolean gho = DoSQL(strSQL);
            }
            catch
            {

            }
            // trang 12
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  DuDieuKienCapGiay bit Null";
                Boolean blTachHop = DoSQL(strSQL);
                strSQL = "update ThuaDat  set  DuDieuKienCapGiay = 0 Where DuDieuKienCapGiay is null";
                Boolean blTachHop1 = DoSQL(strSQL);
            }
            catch
            {

            }

            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  NoiCapGCN nvarchar(10) Null";
                Boolean blTachHop = DoSQL(strSQL);
                strSQL = "update ThuaDat  set  NoiCapGCN = N'CS' Where NoiCapGCN is null";
                Boolean blTachHop1 = DoSQL(strSQL);
            }
            catch
            {

            }
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  DonViCap int Null";
                Boolean blTachHop = DoSQL(strSQL);
                strSQL = "update ThuaDat  set  DonViCap = 2 Where DonViCap is null";
                Boolean blTachHop1 = DoSQL(strSQL);
            }
            catch
            {

            }
            //trang 13
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  HinhThucSoHuu int Null";
                Boolean blTachHop = DoSQL(strSQL);
                strSQL = "update ThuaDat  set  HinhThucSoHuu = 5 Where HinhThucSoHuu is null";
                Boolean blTachHop1 = DoSQL(strSQL);
            }
            catch
            {

            }
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  QuaTrinhThayDoi nvarchar(1000) Null";
                Boolean blTachHop = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  ThoiDiemBienDong nvarchar(255) Null";
                Boolean blTachHop = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  DiaChiChuCu nvarchar(255) Null";
                Boolean bl676753 = DoSQL(strSQL);

            }
            catch
            {

            }

            // trang 14
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  NgayDangKyLanDau nvarchar(50) Null";
                Boolean fhfufhf = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  HanCheQSDThuaLienKe nvarchar(100) Null";
                Boolean bl675375 = DoSQL(strSQL);

            }
            catch
            {

            }
            // cột ghi cũ cho hạn sd std
            try
            {

                strSQL = "ALTER TABLE ThuaDat  add  hanSuDung2 nvarchar(50)  Null";
                Boolean gn0 = DoSQL(strSQL);
            }
            catch { }
            try
            {

                strSQL = "ALTER TABLE ThuaDat  add  hanSuDungDatO nvarchar(50)  Null";
                Boolean gp = DoSQL(strSQL);
            }
            catch { }
            // trang 15
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  SoHoSoGoc nvarchar(50)  Null";
                Boolean bl675754 = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {

                strSQL = "ALTER TABLE ThuaDat  add  GiayToVeNguonGoc nvarchar(500) Null";
                Boolean blVe1 = DoSQL(strSQL);
            }
            catch { }
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  GiayToKemTheo nvarchar(Max) Null";
                Boolean bl697753 = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {

                strSQL = "ALTER TABLE ThuaDat  add  HanSuDungCu nvarchar(255) Null";
                Boolean gpl = DoSQL(strSQL);
            }
            catch { }
            // trang 16

            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  DienTichTho float Null";
                Boolean bl98953 = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  DienTich2 float Null";
                Boolean bl67842 = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {

                strSQL = "ALTER TABLE ThuaDat  add  DienTichCu float Null";
                Boolean blVe1 = DoSQL(strSQL);
            }
            catch { }
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  DienTichThoCu float Null";
                Boolean bl97653 = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  MDSDCu nvarchar(500) Null";
                Boolean bl6785753 = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {

                strSQL = "ALTER TABLE ThuaDat  add  NguoiSDCu nvarchar(250) Null";
                Boolean blVe1 = DoSQL(strSQL);
            }
            catch { }
            try
            {

                strSQL = "ALTER TABLE ThuaDat  add  DiaChiCu nvarchar(250) Null";
                Boolean blVe1 = DoSQL(strSQL);
            }
            catch { }
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add   CoQuanCapCu nvarchar(250) Null";
                Boolean bl6757 = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {

                strSQL = "ALTER TABLE ThuaDat  add  MSLoaiGCN int Null";
                Boolean gbh = DoSQL(strSQL);
            }
            catch { }
            try
            {

                strSQL = "ALTER TABLE ThuaDat  add   SoPhatHanhGCN nvarchar(50) Null";
                Boolean gh = DoSQL(strSQL);
            }
            catch { }
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add   SoGCN nvarchar(250) Null";
                Boolean bl67853 = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {

                strSQL = "ALTER TABLE ThuaDat  add   MaVach nvarchar(50) Null";
                Boolean blVe1 = DoSQL(strSQL);
            }
            catch { }
            try
            {

                strSQL = "ALTER TABLE ThuaDat  add   NamThanhLapBDCu nvarchar(50) Null";
                Boolean gkh = DoSQL(strSQL);
            }
            catch { }
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  SoPhatHanhCu nvarchar(250) Null";
                Boolean bl6775 = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  SoVaoSoGCNCu nvarchar(250) Null";
                Boolean bl67751 = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {

                strSQL = "ALTER TABLE ThuaDat  add   NgayCapCu nvarchar(50) Null";
                Boolean gh3 = DoSQL(strSQL);
            }
            catch { }
            try
            {

                strSQL = "ALTER TABLE ThuaDat  add   MaVachCu nvarchar(50) Null";
                Boolean blVe1 = DoSQL(strSQL);
            }
            catch { }
            try
            {

                strSQL = "ALTER TABLE ThuaDat  add  NguonGocTat nvarchar(50) Null";
                Boolean blVe1 = DoSQL(strSQL);
            }
            catch { }
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  NguonGocTat2 nvarchar(50) Null";
                Boolean bl6754 = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {

                strSQL = "ALTER TABLE ThuaDat  add  NguonGocDatO nvarchar(50) Null";
                Boolean blVe1 = DoSQL(strSQL);
            }
            catch { }
            try
            {
                strSQL = "ALTER TABLE Nguoi  add  soDienThoai nvarchar(50) Null";
                Boolean blNguoi = DoSQL(strSQL);
            }
            catch
            {

            }
            try
            {

                strSQL = "ALTER TABLE ThuaDat  add  HanSuDung nvarchar(100) Null";
                Boolean blVe1 = DoSQL(strSQL);
            }
            catch { }

            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  HanSuDung2 nvarchar(100) Null";
                Boolean blTachHop = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  HanSuDungDatO nvarchar(100) Null";
                Boolean bl67 = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {

                strSQL = "ALTER TABLE ThuaDat  add  NgayCapGCN nvarchar(50) Null";
                Boolean blVe1 = DoSQL(strSQL);
            }
            catch { }

            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  SDChung nvarchar(100) Null";
                Boolean blTachHop = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add  MucDichChinh nvarchar(100) Null";
                Boolean bl6875 = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {

                strSQL = "ALTER TABLE ThuaDat  add  NghiaVuTaiChinh nvarchar(1000) Null";
                Boolean blVe1 = DoSQL(strSQL);
            }
            catch { }

            //bảng đa mdsd
            try
            {

                strSQL = "ALTER TABLE DaMucDichSuDung  add  KyHieuNguonGoc2 nvarchar(50) Null";
                Boolean blVe1 = DoSQL(strSQL);
            }
            catch { }

            //bảng nguoi dong dia chu
            try
            {

                strSQL = "ALTER TABLE Nguoi  add  codetendc int Null";
                Boolean blVe1 = DoSQL(strSQL);
   strSQL = "ALTER TABLE Nguoi  add  codeten int Null";
                Boolean blVe12 = DoSQL(strSQL);
   strSQL = "ALTER TABLE Nguoi  add  codeten2 int Null";
                Boolean blVe13 = DoSQL(strSQL);
   strSQL = "ALTER TABLE Nguoi  add  codeten3 int Null";
                Boolean blVe14 = DoSQL(strSQL);
   strSQL = "ALTER TABLE Nguoi  add  codeten4 int Null";
                Boolean blVe15 = DoSQL(strSQL);
   strSQL = "ALTER TABLE Nguoi  add  codeten5 int Null";
                Boolean blVe16 = DoSQL(strSQL);
   strSQL = "ALTER TABLE Nguoi  add  codeten6 int Null";
                Boolean blVe17 = DoSQL(strSQL);
   strSQL = "ALTER TABLE Nguoi  add  codeten7 int Null";
                Boolean blVe18 = DoSQL(strSQL);
   strSQL = "ALTER TABLE Nguoi  add  codeten8 int Null";
                Boolean blVe19 = DoSQL(strSQL);
   strSQL = "ALTER TABLE Nguoi  add  codeten9 nvarchar(50) null";
                Boolean blVe110 = DoSQL(strSQL);
   strSQL = "ALTER TABLE Nguoi  add  codeten89 int Null";
                Boolean blVe111 = DoSQL(strSQL);
   strSQL = "ALTER TABLE Nguoi  add  codeten99 int Null";
                Boolean blVe112 = DoSQL(strSQL);
            }
            catch { }

            try
            {

                strSQL = "ALTER TABLE LoaiMucDichSuDung  add kyHieuSo int Null";
                Boolean blVe1 = DoSQL(strSQL);

            }
            catch { }

            try
            {

                strSQL = "ALTER TABLE Nguoi  add  MaCSD int Null";
                Boolean blVe1 = DoSQL(strSQL);
            }
            catch { }
            try
            {

                strSQL = "ALTER TABLE NguoiDung  add  matkhau2 nvarchar(50)  Null";
                Boolean blTachHop = DoSQL(strSQL);
            }
            catch
            {

            }

            //  cột nguonbienD add table thuadat
            try
            {
                strSQL = "ALTER TABLE ThuaDat  add   KyHieuBienDong nvarchar(250) Null";
                Boolean blTachHop = DoSQL(strSQL);

            }
            catch
            {

            }
            // them cot laDonViThiCong bàn vào tab nguoiDung
            try
            {
                strSQL = "ALTER TABLE NguoiDung  add   laDonViThiCong bit Null";
                Boolean blTachHop = DoSQL(strSQL);

            }
            catch
            {

            }
            try
            {
                Boolean val = (checkDuLieuNguoiDung());
                // The contractor administrator account is made only with the password the setting
                // Admin2Password gives, passed as a parameter.
                string matKhau = System.Configuration.ConfigurationManager.AppSettings["Admin2Password"] ?? "";
                if (val == false && matKhau != "")
                {
                    strSQL = "Insert into NguoiDung(tenDangNhap, matkhau, hoTenNguoiDung, vaitro, laquantrihethong, laDonViThiCong, trangthai) Values(";
                    strSQL += "N'admin2', @matKhau, N'Quản trị đơn vị thi công', 3, 1, 1, 1 ) ";
                    Boolean ssss = Exc(strSQL, new System.Data.SqlClient.SqlParameter("@matKhau", matKhau));
                }
            }
            catch
            {

            }
            // update  loi alter thua 
            try
            {

                strSQL = "ALTER TABLE Thuadat  ALTER COLUMN  MDSDCu nvarchar(500) Null";
                Boolean blVe1 = Services.DoSQL(strSQL);
            }
            catch { }
            try
            {

                strSQL = "ALTER TABLE Thuadat  ALTER COLUMN  NgayCapCu nvarchar(Max) Null";
                Boolean blVe1 = DoSQL(strSQL);
            }
            catch { }
            try
            {

                strSQL = "ALTER TABLE Thuadat  ALTER COLUMN  hanSuDung nvarchar(Max) Null";
                Boolean blVe1 = DoSQL(strSQL);
            }
            catch { }

        }


        #endregion
    }
}

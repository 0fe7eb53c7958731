using System;
using System.Data.OleDb;
using LIS.Components;

namespace LIS.Globals
{
    /// <summary>
    /// The chosen commune's names, codes and totals that the registration screen (FrmDangKy) shows
    /// in its header, read on a connection the caller has opened.
    /// </summary>
    public class AdminToolKit
    {
        private readonly A.ThongTinXa xa = new A.ThongTinXa();
        private readonly Functions fc = new Functions();

        public string GetMaTinh(OleDbConnection oConnect) { return xa.Ma7Tinh(oConnect); }
        public string GetMaHuyen(OleDbConnection oConnect) { return xa.Ma7Huyen(oConnect); }
        public string GetTenXa(OleDbConnection oConnect) { return xa.Ten7Xa(oConnect); }
        public string GetTenHuyen(OleDbConnection oConnect) { return xa.Ten7Huyen(oConnect); }
        public string GetTenTinh(OleDbConnection oConnect) { return xa.Ten7Tinh(oConnect); }
        public string GetTenDonVi(OleDbConnection oConnect) { return xa.Ten7bang(oConnect); }
        public string GetTenCoQuan(OleDbConnection oConnect) { return fc.GetTenCoQuan(oConnect); }
        public string GetDiaChi(OleDbConnection oConnect) { return fc.GetDiaChi(oConnect); }

        /// <summary>The signer: the first user of the program (NguoiDung), for the committee's head.</summary>
        public string GetNguoiKy(OleDbConnection oConnect) { return Doc(oConnect, "Select HoTen From NguoiDung order by MSNguoiDung", false); }
        public string GetChucVu(OleDbConnection oConnect) { return "Chủ tịch " + GetTenCoQuan(oConnect); }

        /// <summary>The number of registered owners (ABS(DN) = 1) of the commune.</summary>
        public string GetSoChuSuDung(OleDbConnection oConnect)
        {
            return Doc(oConnect, "Select count(*) From CHUSD Where Ma_Xa = ? and ABS(DN) = 1", true);
        }

        /// <summary>The area of the registered owners' parcels: all of them (0) or those eligible for a certificate (1).</summary>
        public string GetTongDienTich(OleDbConnection oConnect, int iLoai)
        {
            string strSQL = "Select Sum(b.Dien_Tich) From CHUSD a, THUADAT b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and ABS(a.DN) = 1 and b.Ma_Xa = ?";
            if (iLoai == 1) strSQL += " and abs(b.DuDieuKienCapGiay) = 1";
            string strTong = Doc(oConnect, strSQL, true);
            return strTong == "" ? "0" : strTong;
        }

        private static string Doc(OleDbConnection oConnect, string strSQL, bool withXa)
        {
            return withXa ? A.ThongTinXa.DocGiaTri(oConnect, strSQL, GlobalDefining.strMaXa)
                : A.ThongTinXa.DocGiaTri(oConnect, strSQL);
        }
    }
}

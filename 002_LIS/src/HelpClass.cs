using System;
using System.Data.OleDb;
using LIS.Components;

namespace LIS
{
    /// <summary>
    /// Reads the settings and totals of the chosen commune (GlobalDefining.strMaXa) that
    /// FrmChuaDangKy shows and prints, on a connection its caller has opened. Place names and codes
    /// come from A.ThongTinXa; a value the database does not hold is "".
    /// </summary>
    public class HelpClass
    {
        private readonly A.ThongTinXa xa = new A.ThongTinXa();

        /// <summary>Province code of the commune.</summary>
        public string strTaiCauHinh_RangBuoc1(OleDbConnection oConnect) { return xa.Ma7Tinh(oConnect); }

        /// <summary>Number of owners of the commune not registered yet (DN = 0).</summary>
        public string strTaiCauHinh_RangBuoc2(OleDbConnection oConnect)
        {
            return Doc(oConnect, "Select count(*) From CHUSD Where DN = 0 and Ma_Xa = ?");
        }

        /// <summary>Commune name.</summary>
        public string strTaiCauHinh_RangBuoc3(OleDbConnection oConnect) { return xa.Ten7Xa(oConnect); }

        /// <summary>Commune, district and province names, the tail of an address in the commune.</summary>
        public string strTaiCauHinh_RangBuoc4(OleDbConnection oConnect)
        {
            return xa.Ten7Xa(oConnect) + ", " + strTaiCauHinh_RangBuoc6(oConnect);
        }

        /// <summary>Area of the parcels of the owners not registered yet; "0" when there is none.</summary>
        public string strTaiCauHinh_RangBuoc5(OleDbConnection oConnect)
        {
            string dienTich = Doc(oConnect, "Select sum(Dien_Tich) From CHUSD a, THUADAT b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and DN = 0 and b.Ma_Xa = ?");
            return dienTich == "" ? "0" : dienTich;
        }

        /// <summary>District and province names.</summary>
        public string strTaiCauHinh_RangBuoc6(OleDbConnection oConnect) { return xa.Ten7Huyen(oConnect) + ", " + xa.Ten7Tinh(oConnect); }

        /// <summary>District name.</summary>
        public string strTaiCauHinh_RangBuoc7(OleDbConnection oConnect) { return xa.Ten7Huyen(oConnect); }

        public string strGetMaHuyen(OleDbConnection oConnect) { return xa.Ma7Huyen(oConnect); }

        public string strGetMaTinh(OleDbConnection oConnect) { return xa.Ma7Tinh(oConnect); }

        public string strGetMaXa(OleDbConnection oConnect) { return xa.Ma7Xa(oConnect); }

        /// <summary>The kind of the commune: xã, phường or thị trấn.</summary>
        public string strGetPhanHieu(OleDbConnection oConnect) { return xa.LoaiTenHuyenXa(oConnect); }

        /// <summary>First value of a query on the chosen commune; "" when the read fails.</summary>
        private static string Doc(OleDbConnection oConnect, string sql)
        {
            return A.ThongTinXa.DocGiaTri(oConnect, sql, GlobalDefining.strMaXa ?? "");
        }
    }
}

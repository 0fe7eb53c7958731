using System.Data.OleDb;
using LIS.Components;

namespace LIS
{
    /// <summary>
    /// Names and signers of the chosen commune (set when it is chosen, GlobalDefining) for the
    /// public notice of the eligible list.
    /// </summary>
    class ThongTinHanhChinh
    {
        public string LayTenXa(OleDbConnection conn) { return GlobalDefining.TenXa; }
        public string LayTenHuyen(OleDbConnection conn) { return GlobalDefining.TenHuyen; }
        public string LayTenTinh(OleDbConnection conn) { return GlobalDefining.TenTinh; }
        public string LayNguoiKy(OleDbConnection conn) { return GlobalDefining.strDaiDienUBND; }
        public string LayChucVu(OleDbConnection conn) { return GlobalDefining.strChucVuDaiDienUBND; }
        public string LayNguoiLapBieu(OleDbConnection conn) { return GlobalDefining.strNguoiDangKy; }
        public string LayChucVuNguoiLap(OleDbConnection conn) { return ""; }
    }
}

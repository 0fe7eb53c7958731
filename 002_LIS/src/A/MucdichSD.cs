using System.Data.OleDb;
using LIS.Components;

namespace A
{
    /// <summary>
    /// Names and signers of the chosen commune (set when it is chosen, GlobalDefining) for the
    /// title and the documents of the application review screen.
    /// </summary>
    class MucdichSD
    {
        public string Get_Ten_Phong_DC(OleDbConnection conn) { return GlobalDefining.TenXa + " - " + GlobalDefining.TenHuyen + " - " + GlobalDefining.TenTinh; }
        public string Get_Ten_UBND(OleDbConnection conn) { return "UBND " + GlobalDefining.TenXa; }
        public string Get_TenNguoiKy(OleDbConnection conn) { return GlobalDefining.strDaiDienUBND; }
        public string Get_ChucDanh(OleDbConnection conn) { return GlobalDefining.strChucVuDaiDienUBND; }
        public string Get_Ten_Duong(OleDbConnection conn) { return GlobalDefining.TenXa; }
        public string Get_Ten_Bien_Ban(OleDbConnection conn) { return GlobalDefining.strNguoiDangKy; }
        public string Get_Ten_Huyen_DC(OleDbConnection conn) { return GlobalDefining.TenHuyen; }
    }
}

using System.Data.OleDb;
using LIS.Components;

namespace LIS
{
    /// <summary>
    /// Administrative names of the chosen commune (set when it is chosen, GlobalDefining) for the
    /// heading and signature of the approval list.
    /// </summary>
    class clsDMHanhChinh
    {
        public string GetTenTinh(OleDbConnection conn) { return GlobalDefining.TenXa + " - " + GlobalDefining.TenHuyen + " - " + GlobalDefining.TenTinh; }
        public string GetMaHuyen(OleDbConnection conn) { return GlobalDefining.strMaHuyen; }
        public string GetTenXaKy(OleDbConnection conn) { return GlobalDefining.TenXa; }
        public string GetTenDonVi(OleDbConnection conn) { return "UBND " + GlobalDefining.TenXa; }
        public string GetTenXa(OleDbConnection conn) { return GlobalDefining.TenXa; }
        public string GetTenHuyen(OleDbConnection conn) { return GlobalDefining.TenHuyen; }
        public string GetTenTinhThanh(OleDbConnection conn) { return GlobalDefining.TenTinh; }
        public string GetNguoiQD(OleDbConnection conn) { return GlobalDefining.strDaiDienUBND; }
    }
}

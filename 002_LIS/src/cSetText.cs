using System.Data.OleDb;
using LIS.Components;

namespace LIS
{
    /// <summary>
    /// Codes and names of the chosen commune (set when it is chosen, GlobalDefining) for the
    /// not-eligible public list.
    /// </summary>
    class cSetText
    {
        public string GetTenXaForHoSoDK(OleDbConnection conn) { return GlobalDefining.TenXa; }
        public string GetMaTinhForHoSoDK(OleDbConnection conn) { return GlobalDefining.strMaTinh; }
        public string GetMaXaForHoSoDK(OleDbConnection conn) { return GlobalDefining.strMaXa; }
        public string GetMaHuyenForHoSoDK(OleDbConnection conn) { return GlobalDefining.strMaHuyen; }
        public string GetTenHuyenForHoSoDK(OleDbConnection conn) { return GlobalDefining.TenHuyen; }
        public string GetTenTinhForHoSoDK(OleDbConnection conn) { return GlobalDefining.TenTinh; }
        public string GetGDDVDC(OleDbConnection conn) { return GlobalDefining.strDaiDienUBND; }
    }
}

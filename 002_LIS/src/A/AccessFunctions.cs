using System.Data.OleDb;
using LIS.Components;

namespace A
{
    /// <summary>
    /// Names of the chosen commune (set when it is chosen, GlobalDefining) for the title and the
    /// signature block of the not-eligible list.
    /// </summary>
    class AccessFunctions
    {
        public string getXa_Pro_Ext_ByMaXa(OleDbConnection conn) { return GlobalDefining.TenXa + " - " + GlobalDefining.TenHuyen + " - " + GlobalDefining.TenTinh; }
        public string getPro_ByMaXa(OleDbConnection conn) { return GlobalDefining.TenTinh; }
        public string getExt_ByMaXa(OleDbConnection conn) { return GlobalDefining.TenHuyen; }
        public string getXa_ByMaXa(OleDbConnection conn) { return GlobalDefining.TenXa; }
        public string getHuyen_ByMaXa(OleDbConnection conn) { return GlobalDefining.TenHuyen; }
        public string getTinh_ByMaXa(OleDbConnection conn) { return GlobalDefining.TenTinh; }
        public string getTenDonVi_ByMaXa(OleDbConnection conn) { return "UBND " + GlobalDefining.TenXa; }
        public string getTenKhuVuc_ByMaXa(OleDbConnection conn) { return GlobalDefining.TenHuyen; }
        public string getGiamDoc_ByMaXa(OleDbConnection conn) { return GlobalDefining.strDaiDienUBND; }
    }
}

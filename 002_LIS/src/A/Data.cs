using System.Data.OleDb;
using LIS.Components;

namespace A
{
    /// <summary>
    /// Codes and names of the chosen commune, its district and province (set in GlobalDefining when
    /// the commune is chosen).
    /// </summary>
    public class Data
    {
        public string Get_MaXa(OleDbConnection oConnect) { return GlobalDefining.strMaXa; }
        public string Get_MaHuyen(OleDbConnection oConnect) { return GlobalDefining.strMaHuyen; }
        public string Get_MaTinh(OleDbConnection oConnect) { return GlobalDefining.strMaTinh; }
        public string Get_TenXa(OleDbConnection oConnect) { return GlobalDefining.TenXa; }
        public string Get_TenHuyen(OleDbConnection oConnect) { return GlobalDefining.TenHuyen; }
        public string Get_TenTinh(OleDbConnection oConnect) { return GlobalDefining.TenTinh; }
        public string Get_TenXaDayDu(OleDbConnection oConnect) { return GlobalDefining.TenXa; }
        /// <summary>Commune, district and province, e.g. "An Bình - Long Hồ - Vĩnh Long".</summary>
        public string Get_DiaDanhHC(OleDbConnection oConnect) { return GlobalDefining.TenXa + " - " + GlobalDefining.TenHuyen + " - " + GlobalDefining.TenTinh; }
    }
}

using System.Data.OleDb;
using LIS.Components;

namespace A
{
    /// <summary>
    /// Names and codes of the chosen commune, its district and province (set when the commune is
    /// chosen, GlobalDefining) for the headings of the statistics forms and appendices.
    /// </summary>
    class MDamCls
    {
        public string layXa(OleDbConnection conn) { return GlobalDefining.TenXa + " - " + GlobalDefining.TenHuyen + " - " + GlobalDefining.TenTinh; }
        public string layTenTinh(OleDbConnection conn) { return GlobalDefining.TenTinh; }
        public string layTenXa(OleDbConnection conn) { return GlobalDefining.TenXa; }
        public string layCapXa(OleDbConnection conn) { return GlobalDefining.TenXa; }
        public string layMaTinh(OleDbConnection conn) { return GlobalDefining.strMaTinh; }
        public string layMaHuyen(OleDbConnection conn) { return GlobalDefining.strMaHuyen; }
        public string layCapTinh(OleDbConnection conn) { return GlobalDefining.TenTinh; }
        public string layCapHuyen(OleDbConnection conn) { return GlobalDefining.TenHuyen; }
        // The appendices' callers pass it where the commune goes (strXa), after the province and district.
        public string layTenHuyen(OleDbConnection conn) { return GlobalDefining.TenXa; }
        public string layMaHuyenHienHanh(OleDbConnection conn) { return GlobalDefining.strMaHuyen; }
        public string layMaTinhHienHanh(OleDbConnection conn) { return GlobalDefining.strMaTinh; }
    }
}

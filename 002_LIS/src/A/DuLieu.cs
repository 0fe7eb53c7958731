using System.Data.OleDb;
using LIS.Components;

namespace A
{
    /// <summary>
    /// Heading and report parameters of the appendix-15 statistics screen: the chosen commune
    /// (GlobalDefining). The program keeps no numbers or dates of earlier requests, so those are empty.
    /// </summary>
    class DuLieu
    {
        public string Get_Title_MaSoDVHC(OleDbConnection conn) { return GlobalDefining.strMaXa + " - " + GlobalDefining.TenXa + " - " + GlobalDefining.TenHuyen + " - " + GlobalDefining.TenTinh; }
        public string Get_TenDVHC(OleDbConnection conn) { return GlobalDefining.TenXa; }
        public string Get_MaDVHC(OleDbConnection conn) { return GlobalDefining.strMaXa; }
        public string Get_ParamNumberTT(OleDbConnection conn) { return ""; }
        public string Get_TKID(OleDbConnection conn) { return ""; }
        public string Get_ParamDate(OleDbConnection conn) { return ""; }
        public string Get_ParamNumberYC(OleDbConnection conn) { return ""; }
        public string Get_ParamDateYC(OleDbConnection conn) { return ""; }
    }
}

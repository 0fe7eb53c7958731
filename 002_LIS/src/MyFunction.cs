using System.Data.OleDb;
using LIS.Components;

namespace LIS
{
    /// <summary>
    /// Codes of the chosen commune (set when it is chosen, GlobalDefining) read by the list of
    /// requests to exchange, re-issue or register a change. Village, group and parcel codes are
    /// not chosen on this screen and come back empty.
    /// </summary>
    class MyFunction
    {
        public string getMaTinh(OleDbConnection conn) { return GlobalDefining.strMaTinh; }
        public string getMaHuyen(OleDbConnection conn) { return GlobalDefining.strMaHuyen; }
        public string getMaXa(OleDbConnection conn) { return GlobalDefining.strMaXa; }
        public string getMaThon(OleDbConnection conn) { return ""; }
        public string getMaTo(OleDbConnection conn) { return ""; }
        public string getMaThua(OleDbConnection conn) { return ""; }
        public string getMaXaHienTai(OleDbConnection conn) { return GlobalDefining.strMaXa; }
        public string getMaHuyenHienTai(OleDbConnection conn) { return GlobalDefining.strMaHuyen; }
    }
}

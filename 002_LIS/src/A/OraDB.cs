using System.Data.OleDb;
using LIS.Components;

namespace A
{
    /// <summary>
    /// Codes and names of the chosen commune (set when it is chosen, GlobalDefining) read by the
    /// electronic cadastral book screen when it opens.
    /// </summary>
    class OraDB
    {
        public string fLayMaHTDK(OleDbConnection conn) { return GlobalDefining.TenXa + " - " + GlobalDefining.TenHuyen + " - " + GlobalDefining.TenTinh; }
        public string fLayMaTinh(OleDbConnection conn) { return GlobalDefining.strMaTinh; }
        public string fLayMaHuyen(OleDbConnection conn) { return GlobalDefining.strMaHuyen; }
        public string fLayMaXa(OleDbConnection conn) { return GlobalDefining.strMaXa; }
        public string fLayTenTinh(OleDbConnection conn) { return GlobalDefining.TenTinh; }
        public string fLayTenHuyen(OleDbConnection conn) { return GlobalDefining.TenHuyen; }
        public string fLayTenXa(OleDbConnection conn) { return GlobalDefining.TenXa; }
        /// <summary>The district code the screen works in.</summary>
        public string fGetTableStatistics(OleDbConnection conn) { return GlobalDefining.strMaHuyen; }
        /// <summary>The province code the screen works in.</summary>
        public string fGetUserName(OleDbConnection conn) { return GlobalDefining.strMaTinh; }
    }
}

using System.Data.OleDb;
using LIS.Components;

namespace A
{
    /// <summary>
    /// Names and codes of the chosen commune, its district and province, as the application-list
    /// screen shows them in its title and list headings. They are the ones set when the commune is
    /// chosen (GlobalDefining).
    /// </summary>
    class GlobalInfo
    {
        public string getNameTinh(OleDbConnection conn) { return GlobalDefining.TenTinh; }
        public string getMaTinh(OleDbConnection conn) { return GlobalDefining.strMaTinh; }
        public string getBangTinh(OleDbConnection conn) { return GlobalDefining.TenTinh; }
        public string getBangHuyen(OleDbConnection conn) { return GlobalDefining.TenHuyen; }
        public string getNameHuyen(OleDbConnection conn) { return GlobalDefining.TenHuyen; }
        public string getNameXa(OleDbConnection conn) { return GlobalDefining.TenXa; }
        public string getBangUB(OleDbConnection conn) { return "UBND " + GlobalDefining.TenXa; }
        public string getBangThanhPho(OleDbConnection conn) { return GlobalDefining.TenHuyen; }
        public string getNameThanhPho_Drop(OleDbConnection conn) { return GlobalDefining.TenHuyen; }
        public string getMaXa(OleDbConnection conn) { return GlobalDefining.TenXa; }
    }
}

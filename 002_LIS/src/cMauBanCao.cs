using System.Data.OleDb;
using LIS.Components;

namespace LIS
{
    /// <summary>
    /// The signer and the names of the public land kinds the parcel-index book screen reads when it
    /// opens, for the chosen commune (GlobalDefining).
    /// </summary>
    class cMauBanCao
    {
        public string GetNguoiKyCauHoi(OleDbConnection conn) { return GlobalDefining.strDaiDienUBND; }
        public string getDuongLinhTinh(OleDbConnection conn) { return "Đường"; }
        public string getGiaoThong(OleDbConnection conn) { return "Đất giao thông"; }
        public string getThuyLoi(OleDbConnection conn) { return "Đất thủy lợi"; }
        public string getThuyLoi2(OleDbConnection conn) { return "Kênh mương"; }
        public string getNgoaidong(OleDbConnection conn) { return "Đất ngoài đồng"; }
        public string getMaHuyen(OleDbConnection conn) { return GlobalDefining.strMaHuyen; }
        public string getMaTinh(OleDbConnection conn) { return GlobalDefining.strMaTinh; }
    }
}

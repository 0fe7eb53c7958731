using System.Data.OleDb;

namespace A
{
    /// <summary>
    /// The chosen commune's province, district and commune (local Xa, Huyen and Tinh tables) for the LIS-to-SDE
    /// sync screen (FrmDongBoLisSDE), and the names of the two server catalogs it works on by default.
    /// </summary>
    public class Mediaman : ThongTinXa
    {
        public string tenTinh(OleDbConnection oConnect) { return Ten7Tinh(oConnect); }
        public string maTinh(OleDbConnection oConnect) { return Ma7Tinh(oConnect); }
        public string maHuyen(OleDbConnection oConnect) { return Ma7Huyen(oConnect); }
        public string maXa(OleDbConnection oConnect) { return Ma7Xa(oConnect); }
        public string DBlis(OleDbConnection oConnect) { return "LIS"; }
        public string DBsde(OleDbConnection oConnect) { return "SDE"; }
    }
}

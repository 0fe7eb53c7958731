using System.Data.OleDb;

namespace A
{
    /// <summary>
    /// The chosen commune's district and province, read from the local Xa, Huyen and Tinh tables, for the
    /// ViLis import screen (frmLayThongTinTuViLis) on the connection it has opened. Names for titles, codes for SQL.
    /// </summary>
    public class LQCProcessData : ThongTinXa
    {
        public string GetTinhFromTinhID(OleDbConnection oConnect) { return Ten7Tinh(oConnect); }
        public string GetTinhIDFromTinh(OleDbConnection oConnect) { return Ma7Tinh(oConnect); }
        public string GetHuyenIDFromTinh(OleDbConnection oConnect) { return Ma7Huyen(oConnect); }
        public string GetMaHuyenFromTinh(OleDbConnection oConnect) { return Ten7Huyen(oConnect); }
        public string GetTenTinhFromTinh(OleDbConnection oConnect) { return Ten7Tinh(oConnect); }
        public string GetTenHuyenFromTinh(OleDbConnection oConnect) { return Ten7Huyen(oConnect); }
        public string GetMaXaFromTinh(OleDbConnection oConnect) { return Ma7Xa(oConnect); }
        public string GetMaTinhFromTinh(OleDbConnection oConnect) { return Ma7Tinh(oConnect); }
    }
}

using System.Data.OleDb;

namespace A
{
    /// <summary>
    /// Settings and title of the VietMap import screen.
    /// </summary>
    public class A_Lib
    {
        /// <summary>The screen's title: "Xã A - Huyện B - Tỉnh C".</summary>
        public string LayTieuDe(OleDbConnection oConnect) { return new ThongTinXa().Ten7bang(oConnect); }
        // No such settings are kept in this database: empty (the screen stores them and reads them nowhere).
        public string LayLoaiDatHN(OleDbConnection oConnect) { return ""; }
        public string LayLoaiDatHCM(OleDbConnection oConnect) { return ""; }
        public string LayLoaiDatHN2013(OleDbConnection oConnect) { return ""; }
        public string LayLoaiDatPmis(OleDbConnection oConnect) { return ""; }
        public string LayTapBanDo(OleDbConnection oConnect) { return ""; }
    }
}

namespace A.DBLisNew
{
    /// <summary>Helper object of the VietMap import screen; the screen creates it and calls nothing on it.</summary>
    public class sql
    {
    }
}

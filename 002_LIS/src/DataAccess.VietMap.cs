using System.Data.OleDb;

namespace LIS
{
    // The VietMap update screen's part of DataAccess.
    public partial class DataAccess
    {
        /// <summary>No such setting is kept in this database: empty (the screen stores it and reads it nowhere).</summary>
        public string Get_CN_DDS(OleDbConnection oConnect) { return ""; }
        /// <summary>No such setting is kept in this database: empty (the screen stores it and reads it nowhere).</summary>
        public string Get_CN_TBH(OleDbConnection oConnect) { return ""; }
        /// <summary>No such setting is kept in this database: empty (the screen stores it and reads it nowhere).</summary>
        public string Get_CN_DAN(OleDbConnection oConnect) { return ""; }
        /// <summary>No such setting is kept in this database: empty (the screen stores it and reads it nowhere).</summary>
        public string Get_CN_Khac(OleDbConnection oConnect) { return ""; }
        /// <summary>The screen's title: "Xã A - Huyện B - Tỉnh C".</summary>
        public string Get40077_TenXa(OleDbConnection oConnect) { return xa.Ten7bang(oConnect); }
        public string Get_ThongTinXa(OleDbConnection oConnect) { return xa.Ten7bang(oConnect); }
    }

    /// <summary>Helper object of the VietMap update screen; the screen creates it and calls nothing on it.</summary>
    public class CommonFunctions
    {
    }
}

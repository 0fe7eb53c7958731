using System.Data.OleDb;

namespace A
{
    /// <summary>
    /// The working commune's codes and title for the gCadas import screen.
    /// </summary>
    public class MDBID
    {
        private readonly ThongTinXa xa = new ThongTinXa();
        public string GetMaTinhLV(OleDbConnection oConnect) { return xa.Ma7Tinh(oConnect); }
        public string GetMaHuyenLV(OleDbConnection oConnect) { return xa.Ma7Huyen(oConnect); }
        public string GetMaXaLV(OleDbConnection oConnect) { return xa.Ma7Xa(oConnect); }
        /// <summary>The screen's title: "Xã A - Huyện B - Tỉnh C".</summary>
        public string get_MaXaLV(OleDbConnection oConnect) { return xa.Ten7bang(oConnect); }
        /// <summary>No such setting is kept in this database: empty (the screen stores it and reads it nowhere).</summary>
        public string GetNhanBanChupDo(OleDbConnection oConnect) { return ""; }
        /// <summary>No such setting is kept in this database: empty (the screen stores it and reads it nowhere).</summary>
        public string GetGiaTri(OleDbConnection oConnect) { return ""; }
    }

    /// <summary>Helper object of the gCadas import screen; the screen creates it and calls nothing on it.</summary>
    public class MDBHelper
    {
    }
}

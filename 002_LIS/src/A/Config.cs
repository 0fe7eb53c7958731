using System.Data.OleDb;

namespace A
{
    /// <summary>
    /// The working unit's settings for the XML import screen.
    /// </summary>
    public class Config
    {
        private readonly ThongTinXa xa = new ThongTinXa();
        /// <summary>The screen's title: "Xã A - Huyện B - Tỉnh C".</summary>
        public string Get_TieuDeBaoCao(OleDbConnection oConnect) { return xa.Ten7bang(oConnect); }
        public string Get_Xa(OleDbConnection oConnect) { return xa.Ma7Xa(oConnect); }
        /// <summary>The unit's short name: the commune's People's Committee.</summary>
        public string Get_ShortName(OleDbConnection oConnect) { return "UBND " + new Data().Get_TenXaDayDu(oConnect); }
        // No such settings are kept in this database: empty (the screen stores them and reads them nowhere).
        public string Get_ChucDanh(OleDbConnection oConnect) { return ""; }
        public string Get_DiaChi(OleDbConnection oConnect) { return ""; }
        public string Get_SoDienThoai(OleDbConnection oConnect) { return ""; }
    }
}

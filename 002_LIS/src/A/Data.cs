using System.Data.OleDb;

namespace A
{
    /// <summary>
    /// Codes and names of the chosen commune, its district and province, read from the tables Xa,
    /// Huyen and Tinh through the shared commune reader.
    /// </summary>
    public class Data
    {
        private readonly ThongTinXa xa = new ThongTinXa();
        public string Get_MaXa(OleDbConnection oConnect) { return xa.Ma7Xa(oConnect); }
        public string Get_MaHuyen(OleDbConnection oConnect) { return xa.Ma7Huyen(oConnect); }
        public string Get_MaTinh(OleDbConnection oConnect) { return xa.Ma7Tinh(oConnect); }
        public string Get_TenXa(OleDbConnection oConnect) { return xa.Ten7Xa(oConnect); }
        public string Get_TenHuyen(OleDbConnection oConnect) { return xa.Ten7Huyen(oConnect); }
        public string Get_TenTinh(OleDbConnection oConnect) { return xa.Ten7Tinh(oConnect); }
        /// <summary>The commune with its kind, e.g. "Xã An Bình".</summary>
        public string Get_TenXaDayDu(OleDbConnection oConnect) { return (xa.LoaiTenHuyenXa(oConnect) + " " + xa.Ten7Xa(oConnect)).Trim(); }
        /// <summary>"Xã A - Huyện B - Tỉnh C".</summary>
        public string Get_DiaDanhHC(OleDbConnection oConnect) { return xa.Ten7bang(oConnect); }
    }
}

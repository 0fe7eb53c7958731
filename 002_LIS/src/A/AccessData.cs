/*
 * Gives the split/merge reason sheet the working commune's names, each read on the caller's
 * connection through ThongTinXa; the address puts the commune's full name from Data before the
 * district and province.
 */
using System.Data.OleDb;

namespace A
{
    /// <summary>
    /// Place names for the split/merge reason sheet.
    /// </summary>
    public class AccessData
    {
        private readonly ThongTinXa xa = new ThongTinXa();
        public string GetTenXa(OleDbConnection oConnect) { return xa.Ten7Xa(oConnect); }
        public string GetTenTinhFromSQLite(OleDbConnection oConnect) { return xa.Ten7Tinh(oConnect); }
        public string GetTenHuyenFromSQLite(OleDbConnection oConnect) { return xa.Ten7Huyen(oConnect); }
        /// <summary>"commune, district, province".</summary>
        public string GetDiaChiFromSQLite(OleDbConnection oConnect) { return new Data().Get_TenXaDayDu(oConnect) + ", " + xa.Ten7Huyen(oConnect) + ", " + xa.Ten7Tinh(oConnect); }
    }
}

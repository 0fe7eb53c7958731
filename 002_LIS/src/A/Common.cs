using System.Data.OleDb;

namespace A
{
    /// <summary>
    /// Place names typed into the residents'-opinion sheet.
    /// </summary>
    public class Common
    {
        private readonly ThongTinXa xa = new ThongTinXa();
        /// <summary>The address tail after a house or hamlet: "commune, district, province".</summary>
        public string getPractu(OleDbConnection oConnect) { return new Data().Get_TenXaDayDu(oConnect) + ", " + xa.Ten7Huyen(oConnect) + ", " + xa.Ten7Tinh(oConnect); }
        public string getStreet(OleDbConnection oConnect) { return xa.Ten7Xa(oConnect); }
        /// <summary>The commune's name (the sheet's "tenxa" field).</summary>
        public string getBuilding(OleDbConnection oConnect) { return xa.Ten7Xa(oConnect); }
    }
}

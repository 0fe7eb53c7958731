using System.Data.OleDb;

namespace LIS
{
    /// <summary>
    /// The working commune's names for the gCadas comparison sheet's title and header.
    /// </summary>
    public class ADO
    {
        private readonly A.ThongTinXa xa = new A.ThongTinXa();
        /// <summary>"Xã A - Huyện B - Tỉnh C".</summary>
        public string fnc_getXaName_Selected(OleDbConnection oConnect) { return xa.Ten7bang(oConnect); }
        /// <summary>The commune's People's Committee, e.g. "UBND Xã A".</summary>
        public string fnc_getDonVi(OleDbConnection oConnect) { return "UBND " + new A.Data().Get_TenXaDayDu(oConnect); }
        /// <summary>"Xã A, Huyện B, Tỉnh C".</summary>
        public string fnc_getDiaChiDonVi(OleDbConnection oConnect) { return new A.Data().Get_TenXaDayDu(oConnect) + ", " + xa.Ten7Huyen(oConnect) + ", " + xa.Ten7Tinh(oConnect); }
        public string fnc_getHuyenName(OleDbConnection oConnect) { return xa.Ten7Huyen(oConnect); }
        public string fnc_getTinhName(OleDbConnection oConnect) { return xa.Ten7Tinh(oConnect); }
        public string fnc_getXaName(OleDbConnection oConnect) { return xa.Ten7Xa(oConnect); }
    }
}

using System.Data.OleDb;

namespace LIS.Components
{
    /// <summary>
    /// The chosen commune's names and codes for the land-index import, read on a connection the
    /// caller has opened.
    /// </summary>
    public class Utility
    {
        private readonly A.ThongTinXa xa = new A.ThongTinXa();

        public string GetNameDM_Huyen(OleDbConnection oConnect) { return xa.Ten7bang(oConnect); }
        public string GetMaHuyen(OleDbConnection oConnect) { return xa.Ma7Huyen(oConnect); }
        public string GetMaTinh(OleDbConnection oConnect) { return xa.Ma7Tinh(oConnect); }
        public string GetMaLoaiDB(OleDbConnection oConnect) { return xa.Ma7Xa(oConnect); }
        public string GetUnicodeKHSD(OleDbConnection oConnect) { return xa.Ten7Xa(oConnect); }
        /// <summary>The largest owner code in use; the owners imported are numbered after it.</summary>
        public string GetMaKHSD(OleDbConnection oConnect) { return xa.GetMaxMaCSD(oConnect); }
    }

    /// <summary>A name from the sheet in the form the database keeps (see LIS_Public).</summary>
    public class Translate
    {
        public string TranslateToLatin(string s) { return LIS_Public.convertKodauToUnicode(s); }
    }
}

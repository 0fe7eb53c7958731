using System.Data.OleDb;

namespace A
{
    /// <summary>
    /// Certificate numbers of the XML export screen, read from the certificate table
    /// (GiayChungNhan) of the database.
    /// </summary>
    public class XL
    {
        private static string Read(OleDbConnection oConnect, string sql)
        {
            // Like ProcessData.ConnectDB, a failing query gives nothing instead of an error.
            return ThongTinXa.DocGiaTri(oConnect, sql);
        }
        /// <summary>The largest certificate entry number (soVaoSo).</summary>
        public string GetMax_SoVaoSoGCN(OleDbConnection oConnect) { return Read(oConnect, "Select Max(soVaoSo) From GiayChungNhan"); }
        /// <summary>The largest certificate serial (soHieuGiayChungNhan).</summary>
        public string GetMax_SerialGCN(OleDbConnection oConnect) { return Read(oConnect, "Select Max(soHieuGiayChungNhan) From GiayChungNhan"); }
        /// <summary>The serial shown on the screen: the largest one in use.</summary>
        public string GetSerialCurrent(OleDbConnection oConnect) { return GetMax_SerialGCN(oConnect); }
    }
}

using System.Data.OleDb;
using LIS.Components;

namespace LIS
{
    /// <summary>
    /// Names and codes of the chosen commune (set when it is chosen, GlobalDefining) and the date
    /// of a certificate, for the general information of the land books.
    /// </summary>
    class clsProcStrings
    {
        public string GetXaName(OleDbConnection conn) { return GlobalDefining.TenXa + " - " + GlobalDefining.TenHuyen + " - " + GlobalDefining.TenTinh; }
        public string GetMaTinh(OleDbConnection conn) { return GlobalDefining.strMaTinh; }

        /// <summary>The issue date as stored; "" when the certificate has none.</summary>
        public string GetNgayCapGiay(string strNgayCap, string strMaVach) { return strNgayCap.Trim(); }
    }
}

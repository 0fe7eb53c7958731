using System.Data.OleDb;
using LIS.Components;

namespace A
{
    /// <summary>
    /// Place names for the split/merge reason sheet.
    /// </summary>
    public class AccessData
    {
        public string GetTenXa(OleDbConnection oConnect) { return GlobalDefining.TenXa; }
        public string GetTenTinhFromSQLite(OleDbConnection oConnect) { return GlobalDefining.TenTinh; }
        public string GetTenHuyenFromSQLite(OleDbConnection oConnect) { return GlobalDefining.TenHuyen; }
        /// <summary>"commune, district, province".</summary>
        public string GetDiaChiFromSQLite(OleDbConnection oConnect) { return GlobalDefining.TenXa + ", " + GlobalDefining.TenHuyen + ", " + GlobalDefining.TenTinh; }
    }
}

using System.Data.OleDb;
using LIS.Components;

namespace A
{
    /// <summary>
    /// The settings the certificate-results screen reads when it opens: the unit named in its
    /// title, the unit's code and name, the result slip number, the number of copies to print and
    /// the signer. This program keeps them for the chosen commune (GlobalDefining).
    /// </summary>
    class LibData
    {
        public string ReadTenBenhVien(OleDbConnection conn) { return "UBND " + GlobalDefining.TenXa; }
        public string ReadMaKhoa(OleDbConnection conn) { return GlobalDefining.strMaXa; }
        public string ReadTenKhoa(OleDbConnection conn) { return GlobalDefining.TenXa; }
        public string ReadMaSoPhieuKQ(OleDbConnection conn) { return ""; }
        public string ReadSoLanIn(OleDbConnection conn) { return "1"; }
        public string ReadChuKy(OleDbConnection conn) { return GlobalDefining.strDaiDienUBND; }
    }
}

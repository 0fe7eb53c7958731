using System.Data.OleDb;

namespace LIS
{
    /// <summary>
    /// The chosen commune's district and province (shared; the VietMap family adds its members in
    /// its own part).
    /// </summary>
    public partial class DataAccess
    {
        private readonly A.ThongTinXa xa = new A.ThongTinXa();
        public string GetTenHuyen(OleDbConnection oConnect) { return xa.Ten7Huyen(oConnect); }
        public string GetMaHuyen(OleDbConnection oConnect) { return xa.Ma7Huyen(oConnect); }
        public string GetMaTinh(OleDbConnection oConnect) { return xa.Ma7Tinh(oConnect); }
    }
}

using System.Data.OleDb;

namespace LIS
{
    /// <summary>
    /// The chosen commune's district and province for the screens' titles.
    /// </summary>
    public class DataAccess
    {
        private A.Data d = new A.Data();
        public string GetTenHuyen(OleDbConnection oConnect) { return d.Get_TenHuyen(oConnect); }
        public string GetMaHuyen(OleDbConnection oConnect) { return d.Get_MaHuyen(oConnect); }
        public string GetMaTinh(OleDbConnection oConnect) { return d.Get_MaTinh(oConnect); }
    }
}

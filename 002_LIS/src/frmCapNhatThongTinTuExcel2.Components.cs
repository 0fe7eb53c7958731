using System.Data.OleDb;

namespace LIS.Components
{
    /// <summary>
    /// The chosen commune's title and codes for the Excel update screen, read on a connection
    /// the caller has opened (see A.ThongTinXa).
    /// </summary>
    public class LibStrings
    {
        private readonly A.ThongTinXa xa = new A.ThongTinXa();

        public string getTableSite(OleDbConnection oConnect) { return xa.Ten7bang(oConnect); }
        public string getMaTinh(OleDbConnection oConnect) { return xa.Ma7Tinh(oConnect); }
        public string getMaHuyen(OleDbConnection oConnect) { return xa.Ma7Huyen(oConnect); }
        public string getMaXa(OleDbConnection oConnect) { return xa.Ma7Xa(oConnect); }
        /// <summary>The commune's number within its district.</summary>
        public string getMaCSKT(OleDbConnection oConnect) { return xa.ChuyenMa3ChuSoCuaXaSangChuoi(oConnect); }
        /// <summary>The largest owner code in use; new owners are numbered after it.</summary>
        public string getCongBND(OleDbConnection oConnect) { return xa.GetMaxMaCSD(oConnect); }
    }

    /// <summary>Text typed in a sheet, in the form the database keeps (see LIS_Public).</summary>
    public class InputDataToDB
    {
        public string txtViewToData(string s) { return LIS_Public.convertKodauToUnicode(s); }
    }

    /// <summary>Held by the Excel update screen; it calls no member of it.</summary>
    public class LibDBService
    {
    }
}

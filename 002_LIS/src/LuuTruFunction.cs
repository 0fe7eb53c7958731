using System.Data.OleDb;

namespace LIS
{
    /// <summary>
    /// The chosen commune's title and codes for the issuing-authority update screen.
    /// </summary>
    public class LuuTruFunction
    {
        private A.Data d = new A.Data();
        public string GetXaPhuong(OleDbConnection oConnect) { return d.Get_DiaDanhHC(oConnect); }
        public string GetMaTinh(OleDbConnection oConnect) { return d.Get_MaTinh(oConnect); }
        public string GetMaHuyen(OleDbConnection oConnect) { return d.Get_MaHuyen(oConnect); }
        public string GetMaXa(OleDbConnection oConnect) { return d.Get_MaXa(oConnect); }
        /// <summary>No such setting is kept in this database: empty.</summary>
        public string GetDienBien(OleDbConnection oConnect) { return ""; }
        /// <summary>No such setting is kept in this database: empty, which the screen reads as 0.</summary>
        public string GetMa_ApDung(OleDbConnection oConnect) { return ""; }
    }

    /// <summary>
    /// Helper object of the issuing-authority update screen; the screen creates it and calls nothing on it.
    /// </summary>
    public class LuuTruUtils3
    {
    }
}

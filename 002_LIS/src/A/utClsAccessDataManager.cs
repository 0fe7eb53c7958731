using System.Data.OleDb;
using LIS.Components;

namespace A
{
    /// <summary>
    /// The working commune's title, names and codes for the Bình Phước program import screen.
    /// </summary>
    public class utClsAccessDataManager
    {
        private readonly ThongTinXa xa = new ThongTinXa();
        /// <summary>The screen's title: "Xã A - Huyện B - Tỉnh C".</summary>
        public string CreateConnection(OleDbConnection oConnect) { return xa.Ten7bang(oConnect); }
        public string GetDefaultDistrict(OleDbConnection oConnect) { return xa.Ten7Huyen(oConnect); }
        public string GetDefaultProvince(OleDbConnection oConnect) { return xa.Ten7Tinh(oConnect); }
        public string GetDefaultCommune(OleDbConnection oConnect) { return xa.Ten7Xa(oConnect); }
        public string GetDefaultDistrictNew(OleDbConnection oConnect) { return xa.Ten7Huyen(oConnect); }
        public string GetDefaultCommuneID(OleDbConnection oConnect) { return xa.Ma7Xa(oConnect); }
        /// <summary>The district of the working commune; the chosen one stays when the database does not hold it.</summary>
        public string GetDefaultDistrictID(OleDbConnection oConnect) { string s = xa.Ma7Huyen(oConnect); return s != "" ? s : GlobalDefining.strMaHuyen; }
        /// <summary>The province of the working commune; the chosen one stays when the database does not hold it.</summary>
        public string GetDefaultprovinceID(OleDbConnection oConnect) { string s = xa.Ma7Tinh(oConnect); return s != "" ? s : GlobalDefining.strMaTinh; }
    }

    /// <summary>Helper object of the Bình Phước program import screen; the screen creates it and calls nothing on it.</summary>
    public class clsSQLiteManager
    {
    }

    /// <summary>Values read from the other program's file.</summary>
    public class clsSQLite
    {
        /// <summary>A value of "0" (the other program's empty value) or null becomes empty text; others stay, trimmed.</summary>
        public string Replace0Sqlnull(string s) { s = (s ?? "").Trim(); return s == "0" ? "" : s; }
    }
}

using System.Data.OleDb;
using System.Text;
using LIS.Components;

namespace LIS
{
    /// <summary>
    /// The working commune's title and codes for the LandData import screen.
    /// </summary>
    public class cFn
    {
        private readonly A.ThongTinXa xa = new A.ThongTinXa();
        /// <summary>The screen's title: "Xã A - Huyện B - Tỉnh C".</summary>
        public string GetTenKhoa(OleDbConnection oConnect) { return xa.Ten7bang(oConnect); }
        /// <summary>No such setting is kept in this database: empty (the screen stores it and reads it nowhere).</summary>
        public string GetNamTL(OleDbConnection oConnect) { return ""; }
        public string GetMaXa(OleDbConnection oConnect) { return xa.Ma7Xa(oConnect); }
        public string GetMaHuyen(OleDbConnection oConnect) { return xa.Ma7Huyen(oConnect); }
        public string GetMaTinh(OleDbConnection oConnect) { return xa.Ma7Tinh(oConnect); }
        /// <summary>The district of the working commune; the chosen one stays when the database does not hold it.</summary>
        public string GetMaHuyenTrinhQuan(OleDbConnection oConnect) { string s = xa.Ma7Huyen(oConnect); return s != "" ? s : GlobalDefining.strMaHuyen; }
        /// <summary>The province of the working commune; the chosen one stays when the database does not hold it.</summary>
        public string GetMaTinhTrinhQuan(OleDbConnection oConnect) { string s = xa.Ma7Tinh(oConnect); return s != "" ? s : GlobalDefining.strMaTinh; }
    }

    /// <summary>Helper object of the LandData import screen; the screen creates it and calls nothing on it.</summary>
    public class cFont
    {
    }

    /// <summary>Vietnamese text read from the LandData file, put in Unicode composed form (NFC) and trimmed.</summary>
    public class cTVTN
    {
        public string ConvertTiengViet(string s) { return (s ?? "").Normalize(NormalizationForm.FormC).Trim(); }
        public string ConvertPureTiengViet(string s) { return (s ?? "").Normalize(NormalizationForm.FormC).Trim(); }
    }
}

using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace LIS.Common
{
    /// <summary>
    /// The working commune's names for the VietMap comparison screen and its sheet.
    /// </summary>
    public class CommonFuc
    {
        private readonly A.ThongTinXa xa = new A.ThongTinXa();
        /// <summary>The commune's People's Committee, e.g. "UBND Xã A".</summary>
        public string GetTenDonVi(OleDbConnection oConnect) { return "UBND " + new A.Data().Get_TenXaDayDu(oConnect); }
        /// <summary>The place written before the date of the sheet: the commune's name.</summary>
        public string GetDiaDanh(OleDbConnection oConnect) { return xa.Ten7Xa(oConnect); }
        public string GetTenTinh(OleDbConnection oConnect) { return xa.Ten7Tinh(oConnect); }
        public string GetTenHuyen(OleDbConnection oConnect) { return xa.Ten7Huyen(oConnect); }
        public string GetTenXa(OleDbConnection oConnect) { return xa.Ten7Xa(oConnect); }
        public string GetMaXa(OleDbConnection oConnect) { return xa.Ma7Xa(oConnect); }
    }

    /// <summary>Lists of the VietMap comparison screen.</summary>
    public class ListCommon
    {
        /// <summary>One item a map sheet (the table's first column), the other columns as its subitems.</summary>
        public void InitialListToBD(ListView lvw, DataTable dt)
        {
            new A.CommonFunction().fillDataGrid(lvw, dt);
        }
    }

    /// <summary>Helper object of the VietMap comparison screen; the screen creates it and calls nothing on it.</summary>
    public class GlobalInfo
    {
    }
}

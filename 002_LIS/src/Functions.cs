using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace LIS
{
    /// <summary>
    /// Helpers of the owner list (FrmDangKy) and the commune data the update screens show, read
    /// for the chosen commune on a connection the caller has opened.
    /// </summary>
    public class Functions
    {
        private readonly A.ThongTinXa xa = new A.ThongTinXa();

        /// <summary>One item a row: the first column is the item text, the other columns its subitems (A.CommonFunction.fillDataGrid).</summary>
        public void ShowlistView(ListView lvw, DataTable dt) { new A.CommonFunction().fillDataGrid(lvw, dt); }

        /// <summary>Selects and scrolls to the first item whose text is the value (A.CommonFunction.findInListView).</summary>
        public void SetValuelistView(ListView lvw, string strValue) { new A.CommonFunction().findInListView(lvw, strValue); }

        public string GetTieuDe(OleDbConnection oConnect) { return xa.Ten7bang(oConnect); }

        /// <summary>Commune, district and province names, the tail of an address in the commune.</summary>
        public string GetDiaChi(OleDbConnection oConnect)
        {
            return xa.Ten7Xa(oConnect) + ", " + xa.Ten7Huyen(oConnect) + ", " + xa.Ten7Tinh(oConnect);
        }

        public string GetTenXa(OleDbConnection oConnect) { return xa.Ten7Xa(oConnect); }
        public string GetTenHuyen(OleDbConnection oConnect) { return xa.Ten7Huyen(oConnect); }
        public string GetTenTinh(OleDbConnection oConnect) { return xa.Ten7Tinh(oConnect); }

        /// <summary>The commune's People's Committee, e.g. "UBND Xã A".</summary>
        public string GetTenCoQuan(OleDbConnection oConnect)
        {
            return ("UBND " + xa.LoaiTenHuyenXa(oConnect) + " " + xa.Ten7Xa(oConnect)).Replace("  ", " ");
        }

        /// <summary>The largest owner code in use ("" when there is none).</summary>
        public string GetMaSo(OleDbConnection oConnect) { return xa.GetMaxMaCSD(oConnect); }

        public string GetMaHuyen(OleDbConnection oConnect) { return xa.Ma7Huyen(oConnect); }
        public string GetMaTinh(OleDbConnection oConnect) { return xa.Ma7Tinh(oConnect); }
    }
}

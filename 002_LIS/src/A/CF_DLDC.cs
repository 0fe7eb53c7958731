using System.Data;
using System.Data.OleDb;
using LIS.Components;

namespace A
{
    /// <summary>
    /// The working commune's codes and names, and lookups of the FAMIS map import.
    /// </summary>
    public class CF_DLDC
    {
        private readonly ThongTinXa xa = new ThongTinXa();
        public string getMaHuyenFromMaXa(OleDbConnection oConnect) { return xa.Ma7Huyen(oConnect); }
        public string getTenHuyenFromMaXa(OleDbConnection oConnect) { return xa.Ten7Huyen(oConnect); }
        public string getTenTinhFromMaXa(OleDbConnection oConnect) { return xa.Ten7Tinh(oConnect); }
        public string getMaTinhFromMaXa(OleDbConnection oConnect) { return xa.Ma7Tinh(oConnect); }
        /// <summary>The screen's title: "Xã A - Huyện B - Tỉnh C".</summary>
        public string getMaXaFromMaXa(OleDbConnection oConnect) { return xa.Ten7bang(oConnect); }
        public string getTenXaFromMaXa(OleDbConnection oConnect) { return xa.Ten7Xa(oConnect); }
        /// <summary>The largest owner code in use ("" when there is none).</summary>
        public string getMaxMaCSD(OleDbConnection oConnect)
        {
            ProcessData p = new ProcessData();
            p.OpenConnect();
            string s = xa.GetMaxMaCSD(p.oConnect);
            p.oConnect.Close();
            return s;
        }
        /// <summary>The full text (NguonGoc.NguonGoc) of a land-origin code, "" when the code is not in the table.</summary>
        public string check_DoDuocGiaoConHieuLuc(string strNguonGocTat, ProcessData pro)
        {
            OleDbCommand cmd = new OleDbCommand("Select NguonGoc From NguonGoc Where NguonGocTat = ?", new OleDbConnection(GlobalDefining.sConn));
            cmd.Parameters.AddWithValue("?", strNguonGocTat);
            cmd.Connection.Open();
            object o = cmd.ExecuteScalar();
            cmd.Connection.Close();
            return o == null ? "" : o.ToString().Replace("'", "''");
        }
    }

    /// <summary>Sort codes of owner names (see xString.Functions).</summary>
    public class CF_Xml_ADO
    {
        private readonly xString.Functions f = new xString.Functions();
        public int getCodeTen(string s) { return f.sortCHUSD(s); }
        public int getCodeTen(string s, int i) { return f.sortCHUSD(s, i); }
    }

    /// <summary>Text of the FAMIS reports, which are written in the TCVN3 (ABC) font encoding.</summary>
    public class CF_TenCSD
    {
        /// <summary>TCVN3 text (read byte for byte) to Unicode.</summary>
        public string getTenCSDTenDu(string s) { return new ConvertFont().cUni(s ?? ""); }
    }

    /// <summary>List of map sheets of the FAMIS import.</summary>
    public class CF_XULY
    {
        public void DisPlayListViewInListView(System.Windows.Forms.ListView lvw, DataTable dt) { new CommonFunction().fillDataGrid(lvw, dt); }
    }
}

/*
 * Reads worksheet data from an Excel workbook through OLE DB and checks parcels against the
 * THUADAT table. LayThongTinTuPhanMemKhac lists the workbook's tables with GetTableExcel and shows
 * them in frmSelectTable. It then loads the table named by SelectedTable with GetDataTableExcel
 * into dtDuLieuExcel and binds it to dgvXemExcel. KiemtraThuaTrung is separate: it writes its
 * query into the strQuery field and runs it through the shared oProcessDB object, reading the
 * result from its oDataSet.
 */
using System;
using System.Windows.Forms;

using System.Data.OleDb;
using LIS.Components;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using ADODB;
using ADOX;
namespace LIS
{
    /// <summary>
    /// Form lay thong tin tu phan mem khac
    /// </summary>
    public partial class frmLayThongTinTuPhanMemKhac : Form
    {
        /// <summary>
        /// Kiểm tra thửa này đã có trong CSDL thửa đất hay chưa
        /// </summary>
        /// <param name="SoHieuBanDo"></param>
        /// <param name="SoThuTuThua"></param>
        /// <returns></returns>
        private bool KiemtraThuaTrung(string SoHieuBanDo, string SoThuTuThua)
        {
            bool bResult = false;
            // Single quotes are doubled so each value stays inside its SQL string literal, e.g.
            // 12'A becomes 12''A. Null inputs stay null and concatenate as empty text.
            string strMaXa = GlobalDefining.strMaXa == null ? null : GlobalDefining.strMaXa.Replace("'", "''");
            string strSoHieuBanDo = SoHieuBanDo == null ? null : SoHieuBanDo.Trim().Replace("'", "''");
            string strSoThuTuThua = SoThuTuThua == null ? null : SoThuTuThua.Trim().Replace("'", "''");
            strQuery = "SELECT * FROM THUADAT WHERE SH_BD= '" + strSoHieuBanDo + "' AND Ma_Thua= '" + strSoThuTuThua + "' and Ma_Xa = '" + strMaXa + "'";
            oProcessDB.ConnectDB(strQuery);
            // The result is true only when the query returns at least one row for this map sheet,
            // parcel number and commune. No tables or no rows leaves it false.
            if (oProcessDB.oDataSet.Tables.Count > 0)
            {
                DataTable dt = oProcessDB.oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    bResult = true;
                }
                dt.Dispose();
            }
            return bResult;
        }

        /// <summary>
        /// Lay thong tin tu bang khac
        /// </summary>
        private void LayThongTinTuPhanMemKhac()
        {
            if (txtTenFileExcel.Text.Trim() != string.Empty)
            {
                try
                {
                    string[] arrTable = GetTableExcel(txtTenFileExcel.Text);
                    frmSelectTable frmTable = new frmSelectTable(arrTable, 4);
                    DialogResult dlg = frmTable.ShowDialog(this);
                    // The dialog result is not used. Loading depends only on SelectedTable being
                    // non-empty after the dialog closes.
                    frmTable.Dispose();
                    if (SelectedTable != string.Empty && SelectedTable != null)
                    {
                        dtDuLieuExcel = GetDataTableExcel(txtTenFileExcel.Text, SelectedTable);
                        dgvXemExcel.DataSource = dtDuLieuExcel.DefaultView;
                    }
                }
                catch (Exception er)
                {
                    // Any failure while opening the workbook or listing or reading its tables is
                    // shown in a message box instead of being propagated.
                    MessageBox.Show(er.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Lấy dữ liệu trên Excel
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public static DataTable GetDataTableExcel(string strFileName, string Table)
        {
            // HDR=Yes takes the first sheet row as column names, and IMEX=1 reads mixed-type
            // columns as text.
            using (OleDbConnection _cnn = new OleDbConnection("Provider=Microsoft.Jet.OleDb.4.0; Data Source = " + strFileName + "; Extended Properties = \"Excel 8.0;HDR=Yes;IMEX=1\";"))
            {
                _cnn.Open();
                string strSQL = "SELECT * FROM [" + Table + "]";
                using (OleDbDataAdapter _dataAdapter = new OleDbDataAdapter(strSQL, _cnn))
                {
                    // get records from Excel
                    DataSet ds = new DataSet();
                    int iRowRead = _dataAdapter.Fill(ds);
                    // Only the first table filled is returned. The adapter and connection are
                    // disposed when the using blocks exit.
                    return ds.Tables[0];
                }
            }
        }

        /// <summary>
        /// Lay cac bang trong tap tin
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public static string[] GetTableExcel(string strFileName)
        {
            // Slots that are not filled remain null, so callers get 100 entries with nulls after
            // the last name.
            string[] arrTable = new string[100];
            // The ADOX and ADODB objects are the Jet stand-in's (stubs/Jet), made directly.
            Catalog oCatalog = new Catalog();
            Table oTable = new Table();
            ADODB.Connection cnn = new ADODB.Connection();
            cnn.Open("Provider=Microsoft.Jet.OleDb.4.0; Data Source = " + strFileName + "; Extended Properties = \"Excel 8.0;HDR=Yes;IMEX=1\";", "", "", 0);
            try
            {
                oCatalog.ActiveConnection = cnn;
                if (oCatalog.Tables.Count > 0)
                {
                    int i = 0;
                    foreach (ADOX.Table tbl in oCatalog.Tables)
                    {
                        // Only catalog entries of type TABLE are kept, packed from index 0 in
                        // catalog order.
                        if (tbl.Type == "TABLE")
                        {
                            arrTable[i] = tbl.Name;
                            i += 1;
                        }
                    }
                }
            }
            finally
            {
                // Closing in finally releases the workbook even if reading the catalog throws.
                cnn.Close();
            }
            return arrTable;
        }
    }
}

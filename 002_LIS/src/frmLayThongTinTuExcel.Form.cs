using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    /// <summary>
    /// Imports a workbook of owners and parcels (one row each) into CHUSD, ThuaDat, DangKy and
    /// Dia_Danh of the chosen commune: pick the file and its sheet, check the preview, then take
    /// the rows in (frmLayThongTinTuExcel_Load).
    /// </summary>
    public partial class frmLayThongTinTuExcel : Form
    {
        public static frmLayThongTinTuExcel fForm;
        public static string SelectedTable = string.Empty;
        private ProcessData databaseConnection;
        private DataTable dtExcel;
        private string sql;
        private string sqlThuaDat;
        // The commune's name as the database keeps it; column 15 equal to it marks an owner
        // living in the commune.
        private string strKoODay = "";

        public frmLayThongTinTuExcel()
        {
            InitializeComponent();
            databaseConnection = new ProcessData();
            progBar.Minimum = 0;
            progBar.Maximum = 100;
            progBar.Step = 1;
            progBar.Visible = false;
            databaseConnection.OpenConnect();
            strKoODay = new A.ThongTinXa().Ten7Xa(databaseConnection.oConnect);
            databaseConnection.oConnect.Close();
        }

        public static frmLayThongTinTuExcel JustOnly()
        {
            if (fForm == null)
                fForm = new frmLayThongTinTuExcel();
            return fForm;
        }

        private void frmLayThongTinTuExcel_FormClosing(object sender, FormClosingEventArgs e)
        {
            fForm = null;
        }

        private void btnOpenFileDlg_Click(object sender, EventArgs e)
        {
            OpenFileDialog oDlg = new OpenFileDialog();
            oDlg.Filter = "Excel files | *.xls;*.xlsx";
            if (oDlg.ShowDialog() == DialogResult.OK)
            {
                txtFileName.Text = oDlg.FileName;
                ShowPreData();
            }
        }

        /// <summary>Lists the workbook's sheets, and shows the one picked in the grid.</summary>
        private void ShowPreData()
        {
            try
            {
                frmSelectTable oFrm = new frmSelectTable(frmLayThongTinTuSoMucKe.GetTableExcel(txtFileName.Text), 1);
                oFrm.ShowDialog(this);
                oFrm.Dispose();
                if (!string.IsNullOrEmpty(SelectedTable))
                {
                    dtExcel = frmLayThongTinTuSoMucKe.GetDataTableExcel(txtFileName.Text, SelectedTable);
                    dataGridView1.DataSource = dtExcel.DefaultView;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnLayThongTin_Click(object sender, EventArgs e)
        {
            frmLayThongTinTuExcel_Load();
        }

        private static string RemoveSpaceStartandEnd(string s)
        {
            return s.Trim(' ');
        }

        /// <summary>An address part in the stored form, its runs of spaces made one.</summary>
        private static string VNchanged(string s)
        {
            return System.Text.RegularExpressions.Regex.Replace(LIS_Public.convertKodauToUnicode(s), @"\s+", " ").Trim();
        }

        private string DocMa(string strSQL, string strGiaTri, string strMacDinh)
        {
            databaseConnection.OpenConnect();
            string s = TraCuuPhanMemKhac.Doc(databaseConnection.oConnect, strSQL, strGiaTri);
            databaseConnection.oConnect.Close();
            return s == "" ? strMacDinh : s;
        }

        /// <summary>The owner-type code (DTSD) of its abbreviation; "1" when unknown.</summary>
        private string GetGioiTinh(string strVietTat) { return DocMa("Select Ma_DTSD From DTSD Where VietTat = ?", strVietTat, "1"); }

        /// <summary>The land type of a purpose code; "55" when unknown.</summary>
        private string convertMDSD_LD(string strMDSD) { return DocMa("Select Ma_LD From LoaiDat Where MDSuDung = ?", strMDSD, "55"); }

        /// <summary>The group code a purpose is counted under; the code itself when unknown.</summary>
        private string convertMDSD_TT(string strMDSD) { return DocMa("Select MDSuDungGCN From LoaiDat Where MDSuDung = ?", strMDSD, strMDSD); }

        /// <summary>The text of an origin code; the code itself when unknown.</summary>
        private string convertSophatHanh(string strNguonGocTat) { return DocMa("Select NguonGoc From NguonGoc Where NguonGocTat = ?", strNguonGocTat, strNguonGocTat); }

        /// <summary>
        /// A barcode is a number: where a parcel of the commune got anything else in MaVach (a
        /// note typed in that column), the barcode is cleared.
        /// </summary>
        private void f_check_Mavach_daotao()
        {
            databaseConnection.OpenConnect();
            OleDbCommand cmd = new OleDbCommand("Select SH_BD, Ma_Thua, MaVach From ThuaDat Where Ma_Xa = ? and MaVach is not null", databaseConnection.oConnect);
            cmd.Parameters.AddWithValue("@MaXa", GlobalDefining.strMaXa);
            DataTable tb = new DataTable();
            new OleDbDataAdapter(cmd).Fill(tb);
            foreach (DataRow r in tb.Rows)
            {
                string strMaVach = r["MaVach"].ToString().Trim();
                bool bSo = strMaVach != "";
                foreach (char c in strMaVach) bSo &= char.IsDigit(c);
                if (bSo) continue;
                OleDbCommand upd = new OleDbCommand("Update ThuaDat set MaVach = null Where Ma_Xa = ? and SH_BD = ? and Ma_Thua = ?", databaseConnection.oConnect);
                upd.Parameters.AddWithValue("@MaXa", GlobalDefining.strMaXa);
                upd.Parameters.AddWithValue("@SH_BD", r["SH_BD"]);
                upd.Parameters.AddWithValue("@Ma_Thua", r["Ma_Thua"]);
                upd.ExecuteNonQuery();
            }
            databaseConnection.oConnect.Close();
        }
    }
}

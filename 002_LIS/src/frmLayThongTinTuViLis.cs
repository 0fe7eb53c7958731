/*
 * Backs a WinForms form that connects to a separate SQL Server database, built from the server,
 * instance, database and login typed in its text boxes, and reads lookup values and current
 * maximum IDs from it. The constructor first loads local area names and codes through the
 * LQCProcessData helper over proDataMain's connection, then prefills the connection boxes from a
 * current-user registry key. Every query helper goes through RunSelectCommand, which fills the
 * shared oDataSet field; the helper then reads the first row through the shared dt field. Because
 * strsql, oDataSet and dt are fields, these helpers must run one at a time. Each helper returns a
 * fixed fallback string when the query fails or finds nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace LIS
{
    public partial class frmLayThongTinTuViLis : Form
    {
        /// <summary>
        /// Supplies the local database connection, opened and closed only inside the constructor to
        /// read the area values below.
        /// </summary>
        private LIS.Components.ProcessData proDataMain;
        /// <summary>
        /// Set in the constructor from the province label text; the query helpers build their own
        /// connection string with GetConnectionString instead.
        /// </summary>
        private string connectionString = "";
        // Khai báo thuộc tính 
        private string strsql; // câu hình câu SQL;
        /// <summary>
        /// Command, connection, adapter and dataset are shared by every RunSelectCommand call; each
        /// call replaces them, so one query's results are only valid until the next call.
        /// </summary>
        SqlCommand oCommand;
        SqlConnection oConnect;
        SqlDataAdapter oAdapter;
        DataSet oDataSet;
        /// <summary>
        /// Helper that reads the area names, IDs and codes from the local connection in the
        /// constructor.
        /// </summary>
        A.LQCProcessData pro;
        private string strTenTinh;
        private string strMaHuyen;
        private string strTinhID;
        private string strHuyenID;
        private string strTenHuyen;
        private string strTinh;
        private string strKetQua;
        private string strThongBao;
        /// <summary>
        /// Defaults to "0", and the constructor resets it to "0" when the lookup returns an empty
        /// string.
        /// </summary>
        private string strMaTinhTN = "0";
        /// <summary>
        /// The constructor stores the commune code with a leading ", " separator already attached.
        /// </summary>
        private string strMaXa = "";
        private int iDem = 0;
        /// <summary>
        /// Holds the first table of the latest query while a helper reads it; overwritten by every
        /// helper.
        /// </summary>
        DataTable dt;

        /// <summary>
        /// Single shared instance handed out by JustOnly and cleared when the form closes.
        /// </summary>
        public static frmLayThongTinTuViLis fForm = null;        

        private ProgressBar progressBar;
        private Panel pnlMain;
        private GroupBox gbCSDL;
        private TextBox txtCSDL;
        private TextBox txtSQLServer;
        private TextBox txtDBName;
        private Label lbCSDL;
        private Label lbSQLServer;
        private Label lbDBName;
        private GroupBox gbXa;
        private Label lbXa;
        private Label lbMaXa;
        private TextBox txtMaXa;
        private LIS.Components.MyXPButton btnVISA;
        private GroupBox gbTaiKhoan;
        private LIS.Components.MyXPButton btnKetNoi;
        private TextBox txtPassword;
        private TextBox txtSQLUser;
        private RadioButton rbImportOld;
        private RadioButton rbExportOld;
        private Label lbPassword;
        private Label lbSQLUser;
        private Label txtTenTinhLis;
        private Panel pnlTop;
        private Panel pnlBottom;
        private GroupBox gbThucTe;
        private RadioButton rbThucTe1;
        private RadioButton rbThucTe2;
        private RadioButton rbThucTe3;
        private LIS.Components.MyXPButton btnLayThongTin;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Returns the existing form if one is open, otherwise creates and stores a new one, so
        /// callers share one window.
        /// </summary>
        public static frmLayThongTinTuViLis JustOnly()
        {
            if (fForm == null)  fForm = new frmLayThongTinTuViLis();
            return fForm;
        }
        /// <summary>
        /// Clearing fForm lets the next JustOnly call build a fresh form instead of returning the
        /// closed one.
        /// </summary>
        private void frmCapNhatTuMayChuSangChiNhanh_FormClosing(object sender, FormClosingEventArgs e)
        {
            fForm = null;
        }
        /// <summary>
        /// Sets up the progress bar as 0 to 100 in steps of 1, hidden until used, then reads local
        /// area data before filling the UI.
        /// </summary>
        public frmLayThongTinTuViLis()
        {
            InitializeComponent();
            proDataMain = new LIS.Components.ProcessData();
            this.pro = new A.LQCProcessData();
            this.progressBar.Minimum = 0;
            this.progressBar.Maximum = 100;
            this.progressBar.Step = 1;
            this.progressBar.Visible = false;
            // The connection must be open before the LQCProcessData lookups below, which all use
            // it, and is closed as soon as they finish.
            this.proDataMain.OpenConnect();
            txtTenTinhLis.Text = pro.GetTinhFromTinhID(this.proDataMain.oConnect);
            strTinhID = pro.GetTinhIDFromTinh(this.proDataMain.oConnect);
            strHuyenID = pro.GetHuyenIDFromTinh(this.proDataMain.oConnect);
            strMaHuyen = pro.GetMaHuyenFromTinh(this.proDataMain.oConnect);
            strTenTinh = pro.GetTenTinhFromTinh(this.proDataMain.oConnect);
            strTenHuyen = pro.GetTenHuyenFromTinh(this.proDataMain.oConnect);
            strTinh = pro.GetTinhFromTinhID(this.proDataMain.oConnect);
            strMaXa = ", " + pro.GetMaXaFromTinh(this.proDataMain.oConnect);
            strMaTinhTN = pro.GetMaTinhFromTinh(this.proDataMain.oConnect);
            if (strMaTinhTN == "") strMaTinhTN = "0";
            this.proDataMain.oConnect.Close();

            // Defaults the server box to this machine's name; the registry values below replace it
            // when they can be read.
            txtMaXa.Text = LIS.Components.GlobalDefining.strMaXa;
            txtDBName.Text = SystemInformation.ComputerName;
            // Builds the label from the local district and province names plus the global district
            // and province codes.
            lbXa.Text = "Mã số " + strMaHuyen + " là: " + LIS.Components.GlobalDefining.strMaHuyen;
            lbXa.Text = lbXa.Text + ",   " + strTenTinh + " là: " + LIS.Components.GlobalDefining.strMaTinh;

            connectionString = txtTenTinhLis.Text;
            // For these three province codes the VISA button follows the global VISA flag; for any
            // other code it keeps its designer state.
            if (LIS.Components.GlobalDefining.strMaTinh == "72" || LIS.Components.GlobalDefining.strMaTinh == "95" || LIS.Components.GlobalDefining.strMaTinh == "96")
            {
                btnVISA.Enabled = LIS.Components.GlobalDefining.VISA;
            }
            // The group of three radio options is shown only for this one province code and hidden
            // for all others.
            if (LIS.Components.GlobalDefining.strMaTinh == "67")
            {
                gbThucTe.Visible = true;
            }
            else
            {
                gbThucTe.Visible = false;
            }
            try
            {
                // Reads the saved server, instance, database, user and password. If the key or any
                // value is missing, ToString on the null result throws and the empty catch keeps
                // whatever boxes were already filled, so a partial read leaves later boxes at
                // their defaults.
                Microsoft.Win32.RegistryKey SQL = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\eLandViLis\SQL");
                txtDBName.Text = SQL.GetValue("ServerName").ToString();
                txtSQLServer.Text = SQL.GetValue("SQLServer").ToString();
                txtCSDL.Text = SQL.GetValue("CSDL").ToString();
                txtSQLUser.Text = SQL.GetValue("UID").ToString();
                txtPassword.Text = SQL.GetValue("PWD").ToString();
            }
            catch { }
        }
        /// <summary>
        /// Builds a SQL Server login connection string from the text boxes at call time, so edits
        /// to the boxes affect the next query. For server "PC1" and instance "SQLEXPRESS" the
        /// source is "PC1\SQLEXPRESS"; an empty instance box gives just "PC1". The database name is
        /// not trimmed, unlike the other fields.
        /// </summary>
        private string GetConnectionString()
        {
            strsql = "Data Source= " + txtDBName.Text.Trim() + (txtSQLServer.Text.Trim() != "" ? "\\" + txtSQLServer.Text.Trim() : "");
            strsql = strsql + ";Initial Catalog=" + txtCSDL.Text;
            strsql = strsql + "; UID=" + txtSQLUser.Text.Trim() + ";PWD=" + txtPassword.Text.Trim();
            strsql = strsql + ";Persist Security Info=False";
            return strsql;
        }

        /// <summary>
        /// Parses a number that may carry up to two leading non-digit characters. It tries the
        /// trimmed string, then drops the first character and tries again, then drops one more. For
        /// example "AB123" fails, "B123" fails, and "123" gives 123. Returns 0 when none of the
        /// three tries passes IsLong.
        /// </summary>
        private long GetNumbers(string strVaule)
        {
            long lgValue = 0;
            strVaule = strVaule.Trim();

            if (IsLong(strVaule))
            {
                long.TryParse(strVaule, out lgValue);
            }
            else
            {
                // A single character that is not a number is left alone, so the method returns 0
                // without calling Substring on an empty remainder.
                if (strVaule.Length > 1)
                {
                    strVaule = strVaule.Substring(1);
                    if (IsLong(strVaule))
                    {
                        long.TryParse(strVaule, out lgValue);
                    }
                    else
                    {
                        if (strVaule.Length > 1)
                        {
                            strVaule = strVaule.Substring(1);
                            if (IsLong(strVaule))
                            {
                                long.TryParse(strVaule, out lgValue);
                            }
                        }
                    }
                }
            }
            return lgValue;

        }
        //Hàm chạy SQL

        private void RunSelectCommand(String strSQL, params SqlParameter[] arrParams)
        {
            // A fresh empty DataSet is assigned before the try, so after a failed query callers
            // see zero tables and fall back to their defaults instead of reading the previous
            // query's rows.
            oDataSet = new DataSet();
            try
            {
                oConnect = new SqlConnection(GetConnectionString());
                oCommand = new SqlCommand(strSQL, oConnect);
                // A very long timeout in seconds so slow queries against large tables are not cut
                // off.
                oCommand.CommandTimeout = 9999;
                if (arrParams != null) oCommand.Parameters.AddRange(arrParams);
                oAdapter = new SqlDataAdapter(oCommand);
                oDataSet = new DataSet();
                int icapnhat = oAdapter.Fill(oDataSet);
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                MessageBox.Show(string.Format("Database Error: {0}", e.Message), LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                DialogResult result1;
                result1 = MessageBox.Show(string.Format("Error: {0}", ex.Message), LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Runs a statement that returns no rows on its own connection, which it opens, closes and
        /// disposes itself. A failure while executing is swallowed by the inner catch, so the
        /// connection is still closed; a failure to connect is swallowed by the outer catch.
        /// </summary>
        private void RunSelectNonQuery(String strSQL)
        {
            try
            {
                SqlConnection Connection = new SqlConnection(GetConnectionString());
                Connection.Open();
                SqlCommand oCommand = new SqlCommand(strSQL, Connection);
                oCommand.CommandTimeout = 9999;
                try
                {
                    int rowsAffected = oCommand.ExecuteNonQuery();
                }
                catch { }
                Connection.Close();
                Connection.Dispose();
            }
            catch { }
        }
        // Hàm lấy thông tin từ bảng Nguoi sql
        private string GetMaxNguoi_SQL()
        {
            string sKQ = "0";
            strsql = "SELECT Max(NguoiID) as maxNguoi from Nguoi";
            RunSelectCommand(strsql);
            if (oDataSet.Tables.Count > 0)
            {
                dt = oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["maxNguoi"].ToString() != "")
                    {
                        sKQ = dt.Rows[0]["maxNguoi"].ToString();
                    }
                }
                dt.Dispose();
            }
            return sKQ;

        }
        // Hàm lấy thông tin từ bảng GiayChungNhan sql
        private string GetMaxGiayChungNhan_SQL()
        {
            string sKQ = "0";
            strsql = "SELECT Max(GiayChungNhanID) as maxNguoi from GiayChungNhan";
            RunSelectCommand(strsql);
            if (oDataSet.Tables.Count > 0)
            {
                dt = oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["maxNguoi"].ToString() != "")
                    {
                        sKQ = dt.Rows[0]["maxNguoi"].ToString();
                    }
                }
                dt.Dispose();
            }
            return sKQ;

        }
        /// <summary>
        /// Returns the largest SoHieuGiayChungNhanID, or "0" when there are no rows or the query
        /// fails.
        /// </summary>
        private string GetMaxSoHieu_SQL()
        {
            string sKQ = "0";
            strsql = "SELECT Max(SoHieuGiayChungNhanID) as maxNguoi from SoHieuGiayChungNhan";
            RunSelectCommand(strsql);
            if (oDataSet.Tables.Count > 0)
            {
                dt = oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["maxNguoi"].ToString() != "")
                    {
                        sKQ = dt.Rows[0]["maxNguoi"].ToString();
                    }
                }
                dt.Dispose();
            }
            return sKQ;

        }
        /// <summary>
        /// True when at least one ThuaDat row has the given XaID. The query selects whole rows, so
        /// every matching parcel is loaded just to test for existence. A null ID is sent as an
        /// empty string.
        /// </summary>
        private Boolean IsExitsXa(string strXaID)
        {
            Boolean bKQ = false;
            strsql = "SELECT * from ThuaDat Where XaID = @XaID";
            RunSelectCommand(strsql, new SqlParameter("@XaID", strXaID ?? ""));
            if (oDataSet.Tables.Count > 0)
            {
                dt = oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    bKQ = true;
                }
                dt.Dispose();
            }
            return bKQ;
        }
        /// <summary>
        /// Returns the largest ThuaDatID under the maxThua alias, or "0" when empty or on failure.
        /// </summary>
        private string GetMaxThuaDat_SQL()
        {
            string sKQ = "0";
            strsql = "SELECT Max(ThuaDatID) as maxThua from ThuaDat";
            RunSelectCommand(strsql);
            if (oDataSet.Tables.Count > 0)
            {
                dt = oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["maxThua"].ToString() != "")
                    {
                        sKQ = dt.Rows[0]["maxThua"].ToString();
                    }
                }
                dt.Dispose();
            }
            return sKQ;

        }

        /// <summary>
        /// Returns the largest SoVaoSoGiayChungNhanID, or "0" when empty or on failure.
        /// </summary>
        private string GetMaxSoVaoSo_SQL()
        {
            string sKQ = "0";
            strsql = "SELECT Max(SoVaoSoGiayChungNhanID) as maxNguoi from SoVaoSoGiayChungNhan";
            RunSelectCommand(strsql);
            if (oDataSet.Tables.Count > 0)
            {
                dt = oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["maxNguoi"].ToString() != "")
                    {
                        sKQ = dt.Rows[0]["maxNguoi"].ToString();
                    }
                }
                dt.Dispose();
            }
            return sKQ;
        }
        // Hàm xử lý thông tin sổ hồng
        private string ConvertSo(string StrValue)
        {
            string sKQ = StrValue;
            if (StrValue.Contains('+'))
            {
                string[] arrValue;
                arrValue = StrValue.Split('+');
                sKQ = arrValue[1] + "*" + arrValue[0] + "*";
            }
            return sKQ;
        }
        /// <summary>
        /// Maps a source code to its ID. When several rows share the code, the descending order
        /// makes the highest ID win. Returns the fixed fallback "32" when nothing matches or the
        /// query fails.
        /// </summary>
        private string GetLoaiNguonGocSuDungDatID_SQL(string strLoaiNguonGocSuDungDatID)
        {
            string sKQ = "32";
            strsql = "Select LoaiNguonGocSuDungDatID From LoaiNguonGocSuDungDat Where MaNguonGocSuDungDat = @MaNguonGocSuDungDat";
            strsql += " order by LoaiNguonGocSuDungDatID desc ";
            RunSelectCommand(strsql, new SqlParameter("@MaNguonGocSuDungDat", strLoaiNguonGocSuDungDatID ?? ""));
            if (oDataSet.Tables.Count > 0)
            {
                dt = oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["LoaiNguonGocSuDungDatID"].ToString() != "")
                    {
                        sKQ = dt.Rows[0]["LoaiNguonGocSuDungDatID"].ToString();
                    }
                }
                dt.Dispose();
            }
            return sKQ;
        }
        /// <summary>
        /// Reverse lookup from ID to source code; returns an empty string when the ID is unknown.
        /// </summary>
        private string GetMaNguonGocSuDungDat_SQL(string strLoaiNguonGocSuDungDatID)
        {
            string sKQ = "";
            strsql = "Select MaNguonGocSuDungDat From LoaiNguonGocSuDungDat Where LoaiNguonGocSuDungDatID = @LoaiNguonGocSuDungDatID";
            strsql += " order by LoaiNguonGocSuDungDatID desc ";
            RunSelectCommand(strsql, new SqlParameter("@LoaiNguonGocSuDungDatID", strLoaiNguonGocSuDungDatID ?? ""));
            if (oDataSet.Tables.Count > 0)
            {
                dt = oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["MaNguonGocSuDungDat"].ToString() != "")
                    {
                        sKQ = dt.Rows[0]["MaNguonGocSuDungDat"].ToString();
                    }
                }
                dt.Dispose();
            }
            return sKQ;
        }
        /// <summary>
        /// Looks up the display name for a source ID; returns an empty string when the ID is
        /// unknown.
        /// </summary>
        private string GeTenNguonGocSuDungDat_SQL(string strLoaiNguonGocSuDungDatID)
        {
            string sKQ = "";
            strsql = "Select tenNguonGocSuDungDat From LoaiNguonGocSuDungDat Where LoaiNguonGocSuDungDatID = @LoaiNguonGocSuDungDatID";
            strsql += " order by LoaiNguonGocSuDungDatID desc ";
            RunSelectCommand(strsql, new SqlParameter("@LoaiNguonGocSuDungDatID", strLoaiNguonGocSuDungDatID ?? ""));
            if (oDataSet.Tables.Count > 0)
            {
                dt = oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["tenNguonGocSuDungDat"].ToString() != "")
                    {
                        sKQ = dt.Rows[0]["tenNguonGocSuDungDat"].ToString();
                    }
                }
                dt.Dispose();
            }
            return sKQ;
        }
        /// <summary>
        /// Maps a use-purpose symbol to its LoaiMucDichSuDungID. There is no ORDER BY, so if
        /// several rows match, the first row the server returns is used. Falls back to "273" when
        /// nothing matches.
        /// </summary>
        private string GetLoaiDongSuDungID_SQL(string strLoaiMucDichSD)
        {
            string sKQ = "273";
            strsql = "Select LoaiMucDichSuDungID From LoaiMucDichSuDung Where KyHieuMucDich = @KyHieuMucDich";
            RunSelectCommand(strsql, new SqlParameter("@KyHieuMucDich", strLoaiMucDichSD ?? ""));
            if (oDataSet.Tables.Count > 0)
            {
                dt = oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["LoaiMucDichSuDungID"].ToString() != "")
                    {
                        sKQ = dt.Rows[0]["LoaiMucDichSuDungID"].ToString();
                    }
                }
                dt.Dispose();
            }
            return sKQ;
        }
        /// <summary>
        /// Reverse lookup from purpose ID to symbol, falling back to "BCS" when the ID is unknown.
        /// </summary>
        private string GeKyHieuLoaiDongSuDung(string strLoaiMucDichSDID)
        {
            string sKQ = "BCS";
            strsql = "Select KyHieuMucDich From LoaiMucDichSuDung Where LoaiMucDichSuDungID = @LoaiMucDichSuDungID";
            RunSelectCommand(strsql, new SqlParameter("@LoaiMucDichSuDungID", strLoaiMucDichSDID ?? ""));
            if (oDataSet.Tables.Count > 0)
            {
                dt = oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["KyHieuMucDich"].ToString() != "")
                    {
                        sKQ = dt.Rows[0]["KyHieuMucDich"].ToString();
                    }
                }
                dt.Dispose();
            }
            return sKQ;

        }
        /// <summary>
        /// Returns the largest DaMucDichSuDungID, or "0" when the table is empty or the query
        /// fails.
        /// </summary>
        private string GetMaxMucDich_SQL()
        {
            string sKQ = "0";
            strsql = "SELECT Max(DaMucDichSuDungID) as maxNguoi from DaMucDichSuDung";
            RunSelectCommand(strsql);
            if (oDataSet.Tables.Count > 0)
            {
                dt = oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["maxNguoi"].ToString() != "")
                    {
                        sKQ = dt.Rows[0]["maxNguoi"].ToString();
                    }
                }
                dt.Dispose();
            }
            return sKQ;
        }
        /// <summary>
        /// Maps a commune code to its XaID, or "0" when not found.
        /// </summary>
        private string GetXaID_SQL(string strMaXa)
        {
            string sKQ = "0";
            strsql = "Select XaID From Xa Where MaXa = @MaXa";
            RunSelectCommand(strsql, new SqlParameter("@MaXa", strMaXa ?? ""));
            if (oDataSet.Tables.Count > 0)
            {
                dt = oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["XaID"].ToString() != "")
                    {
                        sKQ = dt.Rows[0]["XaID"].ToString();
                    }
                }
                dt.Dispose();
            }
            return sKQ;
        }
        /// <summary>
        /// Despite reading by code like GetXaID_SQL, this returns the commune's TenXa column, and
        /// "0" when no row or name is found.
        /// </summary>
        private string GetXaID_SQLTen(string strMaXa)
        {
            string sKQ = "0";
            strsql = "Select TenXa From Xa Where MaXa = @MaXa";
            RunSelectCommand(strsql, new SqlParameter("@MaXa", strMaXa ?? ""));
            if (oDataSet.Tables.Count > 0)
            {
                dt = oDataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["TenXa"].ToString() != "")
                    {
                        sKQ = dt.Rows[0]["TenXa"].ToString();
                    }
                }
            }
            return sKQ;
        }
        /// <summary>
        /// Reformats a date string as day/month/year using plain integers, so single-digit days and
        /// months have no leading zero. The parse uses the current culture's rules.
        /// </summary>
        private string xulyngay(string sNgay)
        {
            string sKQ = "";
            DateTime datngay;
            Boolean bk;
            bk = DateTime.TryParse(sNgay, out datngay);
            Boolean blngay;
            blngay = true;
            sKQ = datngay.Day + "/" + datngay.Month + "/" + datngay.Year;
            return sKQ;
        }
    }
}

/*
 * Copies land records from a separate Access (.mdb) database into the program's own database. Each
 * source row becomes an INSERT or UPDATE statement built as a string and run through
 * ProcessData.DoSQL. The user must first pick a file with btnOpenFileDlg, which opens oleDbConn1;
 * btnTongHopThongTin refuses to run until that connection is open, then calls DoLandData.
 * Source-side lookups read through oleDbConn1, while code-table lookups (GetMaDTSD, GetTengMDSD,
 * GetTengNGUON) query the local database through odata. The fields strmeno and sSQL are shared
 * buffers rewritten by the helpers, and the progress bar counts statements, wrapping back to 0
 * after 100.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LIS.Components;
using System.Resources;
using MdiTabControl;
using System.Data.OleDb;
using System.Globalization;

namespace LIS
{
    /// <summary>
    /// JustOnly hands out one instance. The constructor reads the local commune settings, and all
    /// import work happens in the click handlers and the methods they call.
    /// </summary>
    public class frmLayThongTinTuLandData : Form
    {
        #region "Khai bao bien dung chung"
        /// <summary>
        /// Local database gateway: the constructor uses its oConnect for the settings reads, and
        /// elsewhere the code reads oDataSet after ConnectDB(query) and runs statements with DoSQL.
        /// </summary>
        LIS.Components.ProcessData odata;
        cFn c;
        /// <summary>
        /// Read once from the local database in the constructor, together with the three codes
        /// below.
        /// </summary>
        private string strNamTLThua;
        private string strMaXa;
        private string strMaHuyen;
        private string strMaTinh;
        /// <summary>
        /// Buffer for statements sent to the local database. GetMaDTSD and GetTengMDSD also write
        /// it, so a statement under construction survives only because each caller reads sSQL on
        /// the left of the concatenation before the helper runs.
        /// </summary>
        private string sSQL;
        /// <summary>
        /// Buffer shared by source-side SELECTs, the CHUSD inserts and the lookup helpers
        /// GetStrNGUON, GetThoiHanSD, GetMDSD, GetMDSDCu, GetAddress, GetAddressTDat and
        /// GetNoiCapGCN, which all overwrite it; its content means something only until the next
        /// helper call.
        /// </summary>
        private string strmeno;
        private OpenFileDialog openFileDialog1;
        private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
        /// <summary>
        /// Connection to the chosen source .mdb. It is null until btnOpenFileDlg_Click creates it,
        /// and it is left open afterwards because every source lookup helper issues commands on it
        /// directly.
        /// </summary>
        private System.Data.OleDb.OleDbConnection oleDbConn1;
        cFont ff;
        #endregion
        #region "Just only"
        /// <summary>
        /// Holds the one live instance. JustOnly creates it on first use and returns the same form
        /// afterwards; the FormClosing handler sets it back to null, so the next call builds a
        /// fresh form with freshly read settings.
        /// </summary>
        public static frmLayThongTinTuLandData fForm;
        public static frmLayThongTinTuLandData JustOnly()
        {
            if (fForm == null)
                fForm = new frmLayThongTinTuLandData();
            return fForm;
        }
        /// <summary>
        /// Without this reset JustOnly would keep returning the closed form.
        /// </summary>
        private void frmLayThongTinTuLandData_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            fForm = null;
        }
        #endregion
        #region "Init"
        /// <summary>
        /// Supplies ConvertTiengViet and ConvertPureTiengViet, which InsertKyHieuThuaTable applies
        /// to names, addresses and other copied text before writing them.
        /// </summary>
        cTVTN ctvtn;
        private Panel panel23;
        private Panel panel22;
        private Label lblTieuDe;
        private Panel panel21;
        private MyXPButton btnTongHopThongTin;
        private TextBox txtPath;
        private MyXPButton btnOpenFileDlg;
        private ProgressBar prbar;
        private Panel panel6;
        /// <summary>
        /// InitializeComponent must run first because it creates prbar and lblTieuDe, which the
        /// following lines configure.
        /// </summary>
        public frmLayThongTinTuLandData()
        {
            InitializeComponent();
            this.CenterToParent();
            odata = new LIS.Components.ProcessData();
            oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
            ff = new cFont();
            c = new cFn();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ctvtn = new cTVTN();
            // Each executed statement advances the bar by one; at 100 the loops reset it to 0
            // instead of stepping past Maximum, so the bar shows activity rather than overall
            // progress.
            prbar.Minimum = 0;
            prbar.Maximum = 100;
            prbar.Step = 1;
            // The local connection stays open only for the settings reads below and is closed at
            // the end of the constructor; later local work goes through ConnectDB and DoSQL.
            odata.OpenConnect();
            lblTieuDe.Text = c.GetTenKhoa(odata.oConnect);
            strNamTLThua = c.GetNamTL(odata.oConnect);
            strMaXa = c.GetMaXa(odata.oConnect);
            strMaHuyen = c.GetMaHuyen(odata.oConnect);
            strMaTinh = c.GetMaTinh(odata.oConnect);
            // These district and province codes are stored in GlobalDefining, so they become
            // visible to other parts of the program once this form has been built.
            GlobalDefining.strMaHuyen = c.GetMaHuyenTrinhQuan(odata.oConnect);
            GlobalDefining.strMaTinh = c.GetMaTinhTrinhQuan(odata.oConnect);
            odata.oConnect.Close();
        }
        #endregion
        #region Su kien khi nhan nut Lay du lieu vao
        /// <summary>
        /// Looks up the abbreviation for a source origin ID. The ID is trimmed and spliced unquoted
        /// into the WHERE clause, so it must be numeric text; for example " 7 " becomes NguonGocID
        /// = 7. If the query returns no table, no row, or an empty value, the method returns "0",
        /// and DoLandData then stores that "0" as the abbreviation.
        /// </summary>
        private string GetStrNGUON(string ID)
        {
            string s = "0";
            strmeno = "SELECT NguonGocTat from NguonGoc "
                + " Where NguonGocID = " + ID.Trim();
            OleDbCommand cmd = new OleDbCommand(strmeno, oleDbConn1);
            OleDbDataAdapter Da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            Da.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["NguonGocTat"].ToString() != "")
                    {
                        s = dt.Rows[0]["NguonGocTat"].ToString();
                    }
                }
                dt.Dispose();
            }
            return s;
        }

        /// <summary>
        /// Same lookup pattern as GetStrNGUON, against ThoiHanSD: returns the term text for an ID,
        /// or "0" when nothing usable is found. DoLandData writes the result into HanSuDung.
        /// </summary>
        private string GetThoiHanSD(string hhiid)
        {
            string s = "0";
            strmeno = "SELECT ThoiHan from ThoiHanSD "
                + " Where ThoiHanID = " + hhiid.Trim();
            OleDbCommand cmd = new OleDbCommand(strmeno, oleDbConn1);
            OleDbDataAdapter Da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            Da.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["ThoiHan"].ToString() != "")
                    {
                        s = dt.Rows[0]["ThoiHan"].ToString();
                    }
                }
                dt.Dispose();
            }
            return s;
        }

        /// <summary>
        /// Returns the purpose code for an MDSD ID, defaulting to "BCS", the same code
        /// InsertKyHieuThuaTable writes into Ma_MDSD when a row has no LoaiDat.
        /// </summary>
        private string GetMDSD(string hhiid)
        {
            string s = "BCS";
            strmeno = "SELECT MDSuDung from MDSD "
                + " Where MDSDID = " + hhiid.Trim();
            OleDbCommand cmd = new OleDbCommand(strmeno, oleDbConn1);
            OleDbDataAdapter Da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            Da.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["MDSuDung"].ToString() != "")
                    {
                        s = dt.Rows[0]["MDSuDung"].ToString();
                    }
                }
                dt.Dispose();
            }
            return s;
        }

        /// <summary>
        /// Returns the former land-type name for a source ID, or "0"; the ThuaCu pass in DoLandData
        /// writes it into MDSDCu.
        /// </summary>
        private string GetMDSDCu(string hhiid)
        {
            string s = "0";
            strmeno = "SELECT TenMDSDCu from MDSDCu "
                + " Where MDSDCuID = " + hhiid.Trim();
            OleDbCommand cmd = new OleDbCommand(strmeno, oleDbConn1);
            OleDbDataAdapter Da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            Da.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["TenMDSDCu"].ToString() != "")
                    {
                        s = dt.Rows[0]["TenMDSDCu"].ToString();
                    }
                }
                dt.Dispose();
            }
            return s;
        }

        /// <summary>
        /// Same pattern for an owner address ID; this variant also disposes the DataSet before
        /// returning "0" or the found text.
        /// </summary>
        private string GetAddress(string hhiid)
        {
            string s = "0";
            strmeno = "SELECT DiaChiCSD from DiaChiCSD "
                + " Where DiaChiCSDID = " + hhiid.Trim();
            OleDbCommand cmd = new OleDbCommand(strmeno, oleDbConn1);
            OleDbDataAdapter Da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            Da.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["DiaChiCSD"].ToString() != "")
                    {
                        s = dt.Rows[0]["DiaChiCSD"].ToString();
                    }
                }
                dt.Dispose();
            }
            ds.Dispose();
            return s;
        }

        /// <summary>
        /// Returns the parcel address text for an ID, or "0". DoLandData uses it for both the
        /// current address (Dia_Danh) and the former address (DiaChiCu).
        /// </summary>
        private string GetAddressTDat(string hhiid)
        {
            string s = "0";
            strmeno = "SELECT DiaChiThuaDat from DiaChiThuaDat "
                + " Where DiaChiThuaDatID = " + hhiid.Trim();
            OleDbCommand cmd = new OleDbCommand(strmeno, oleDbConn1);
            OleDbDataAdapter Da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            Da.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["DiaChiThuaDat"].ToString() != "")
                    {
                        s = dt.Rows[0]["DiaChiThuaDat"].ToString();
                    }
                }
                dt.Dispose();
            }
            return s;
        }

        /// <summary>
        /// Returns the issuing place for an ID-card authority ID, or the default literal when
        /// nothing is found, then strips two literal prefixes and trims. The longer prefix is
        /// removed first: removing the shorter one first would leave the longer prefix's remaining
        /// word at the start of the value.
        /// </summary>
        private string GetNoiCapGCN(string hhiid)
        {
            string s = "B×nh Ph\u00ADíc";
            strmeno = "SELECT NoiCap from NoiCapCMND "
                + " Where NoiCapID = " + hhiid.Trim();
            OleDbCommand cmd = new OleDbCommand(strmeno, oleDbConn1);
            OleDbDataAdapter Da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            Da.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["NoiCap"].ToString() != "")
                    {
                        s = dt.Rows[0]["NoiCap"].ToString();
                    }
                }
                dt.Dispose();
            }
            s = s.Replace("C«ng an TØnh", "").Replace("C«ng an", "").Trim();
            return s;
        }

        /// <summary>
        /// Reports whether the trimmed text matches any DiaChiThuaDat entry in the source; no
        /// matching row gives false. OleDb binds parameters by position against the ? placeholder,
        /// so the parameter name has no effect. The method declares its own local strmeno, so the
        /// shared field is left untouched.
        /// </summary>
        private bool CheckXamCanh(string txt)
        {
            bool bo = false;
            string strmeno = "SELECT * from DiaChiThuaDat "
                + " Where DiaChiThuaDat = ?";
            OleDbCommand cmd = new OleDbCommand(strmeno, oleDbConn1);
            cmd.Parameters.AddWithValue("@DiaChiThuaDat", txt.Trim());
            OleDbDataAdapter Da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            Da.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    bo = true;
                }
                dt.Dispose();
            }
            ds.Dispose();
            return bo;
        }

        /// <summary>
        /// Looks up the full origin name for an abbreviation in the local NguonGoc table. If the
        /// table is empty, Rows[0] throws, the catch swallows it and the default text is returned;
        /// an empty value also keeps the default. The abbreviation is quoted but not escaped here,
        /// so the caller passes text already escaped, as DoLandData does.
        /// </summary>
        private string GetTengNGUON(string txt)
        {
            string s = "Công nhận QSDĐ như giao đất không thu tiền sử dụng đất";
            strmeno = "select NguonGoc From NguonGoc Where NguonGocTat = '" + txt.Trim() + "'";
            odata.ConnectDB(strmeno);
            if (odata.oDataSet.Tables.Count > 0)
            {
                DataTable dtable = odata.oDataSet.Tables[0];
                try
                {
                    if (dtable.Rows[0]["NguonGoc"].ToString() != "")
                    {
                        s = dtable.Rows[0]["NguonGoc"].ToString();
                    }
                }
                catch
                {
                }
            }
            return s;
        }

        /// <summary>
        /// Turns text into an unquoted SQL numeric literal. If the text parses as a double under
        /// the invariant culture, it is returned trimmed; otherwise the keyword null is returned.
        /// For example, " 12.5 " gives "12.5", while "12,5" or "" give "null". NumberStyles.Float
        /// allows surrounding spaces, a sign, a decimal point and an exponent, but no thousands
        /// separator.
        /// </summary>
        private static string SqlNumber(string value)
        {
            double d;
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return value.Trim();
            return "null";
        }

        /// <summary>
        /// Lets the user choose the source .mdb and opens oleDbConn1 on it with the Jet 4.0 OLE DB
        /// provider. If Open throws, a message is shown and oleDbConn1 may still hold the unopened
        /// connection, which the state check in btnTongHopThongTin_Click then rejects. txtPath
        /// shows the chosen path even when the connection fails.
        /// </summary>
        private void btnOpenFileDlg_Click(object sender, System.EventArgs e)
        {
            openFileDialog1.Filter = "Access files (LandData)| *.mdb";
            openFileDialog1.InitialDirectory = System.Windows.Forms.Application.ExecutablePath;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                if (openFileDialog1.FileName != null && openFileDialog1.CheckFileExists == true)
                {
                    txtPath.Text = openFileDialog1.FileName;
                    strmeno = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source = " + openFileDialog1.FileName
                           + " ;Persist Security Info=False";
                    try
                    {
                        oleDbConn1 = new OleDbConnection(strmeno);
                        oleDbConn1.Open();
                    }
                    catch
                    {
                        MessageBox.Show("Không kết nối được với LandData, vui lòng chọn lại file !", GlobalDefining.messCaption);
                    }
                }
        }

        /// <summary>
        /// Refuses to start unless a source connection is open. DoLandData runs synchronously
        /// inside this handler, so the progress bar is visible only while it runs and the
        /// completion message appears after the last statement has been sent.
        /// </summary>
        private void btnTongHopThongTin_Click(object sender, System.EventArgs e)
        {
            if (oleDbConn1 == null || oleDbConn1.State != ConnectionState.Open)
            {
                MessageBox.Show("Không kết nối được với LandData, vui lòng chọn lại file !", GlobalDefining.messCaption);
                return;
            }
            prbar.Visible = true;
            DoLandData();
            prbar.Visible = false;
            MessageBox.Show("Đã lấy xong thông tin từ LandData !", GlobalDefining.messCaption);
        }

        /// <summary>
        /// Maps a source management-type abbreviation to a local Ma_DTSD through the DTSD table's
        /// VietTat column, doubling single quotes. An empty result table makes Rows[0] throw, which
        /// is swallowed, so an abbreviation with no DTSD row gives "1".
        /// </summary>
        private string GetMaDTSD(string dtsdid)
        {
            string s = "1";
            sSQL = "select Ma_DTSD From DTSD Where VietTat = '" + dtsdid.Trim().Replace("'", "''") + "'";
            odata.ConnectDB(sSQL);
            if (odata.oDataSet.Tables.Count > 0)
            {
                DataTable dt1 = odata.oDataSet.Tables[0];
                try
                {
                    if (dt1.Rows[0]["Ma_DTSD"].ToString() != "")
                        s = dt1.Rows[0]["Ma_DTSD"].ToString();
                }
                catch
                {
                }
            }
            return s;
        }

        /// <summary>
        /// Maps an exact certificate-type label to a MSLoaiGCN code. The comparisons are exact and
        /// untrimmed, so a trailing space or a different case falls through to "11"; "GIẤY CHỨNG
        /// NHẬN QSD ĐẤT 1993" gives "2". The result is spliced unquoted into the ThuaDat insert.
        /// </summary>
        private string GetLoaiGCN(string txt)
        {
            string s = "11";
            if (txt == "GIẤY CHỨNG NHẬN QSD ĐẤT 2003")
                s = "1";
            if (txt == "GCN QSD NHÀ Ở VÀ QSD ĐẤT Ở 60")
                s = "3";
            if (txt == "GCN QSD NHÀ Ở VÀ QSD ĐẤT Ở 95")
                s = "5";
            if (txt == "GIẤY CHỨNG NHẬN QSD ĐẤT 1993")
                s = "2";
            if (txt == "GIẤY CHỨNG NHẬN QSD ĐẤT 2009")
                s = "6";
            return s;
        }

        /// <summary>
        /// Produces the GIOI_TINH value for the flat-table import: false for the two exact labels
        /// shown, and true for anything else, including an empty string. Unlike CheckLoaiDon, the
        /// input is not trimmed, so " Bà:" gives true.
        /// </summary>
        private bool CheckChuHo(string h)
        {
            bool k = true;
            if (h == "Bà:")
                k = false;
            if (h == "Hộ bà:")
                k = false;
            return k;
        }

        /// <summary>
        /// Looks up Ma_LD in the local LoaiDat table for a purpose code, doubling quotes. No row
        /// (Rows[0] throws and is swallowed) or an empty value yields "55", the same value
        /// InsertKyHieuThuaTable writes when LoaiDat is empty.
        /// </summary>
        private string GetTengMDSD(string txt)
        {
            string s = "55";
            sSQL = "select Ma_LD From LoaiDat Where MDSuDung = '" + txt.Trim().Replace("'", "''") + "'";
            odata.ConnectDB(sSQL);
            if (odata.oDataSet.Tables.Count > 0)
            {
                DataTable dt1 = odata.oDataSet.Tables[0];
                try
                {
                    if (dt1.Rows[0]["Ma_LD"].ToString() != "")
                        s = dt1.Rows[0]["Ma_LD"].ToString();
                }
                catch
                {
                }
            }
            return s;
        }

        /// <summary>
        /// Produces the CHUHO flag for the flat-table import: true only for the two household
        /// labels after trimming, so "Hộ ông: " gives true and "Ông:" gives false.
        /// </summary>
        private bool CheckLoaiDon(string h)
        {
            bool k = false;
            h = h.Trim();
            if (h == "Hộ ông:")
                k = true;
            if (h == "Hộ bà:")
                k = true;
            return k;
        }

        /// <summary>
        /// Imports from a single flat source table, named by the caller, whose rows each hold one
        /// owner and one parcel. The first pass adds each distinct parcel hamlet to Dia_Danh. The
        /// second pass, ordered by HoVaTen1, inserts one CHUSD row and one ThuaDat row per source
        /// row, linked through the counter idi used as Ma_CSD in both. Two closing updates set the
        /// term and residential-origin fields from the resulting purpose codes. The table name is
        /// concatenated into the SQL, so it must be a valid Access table name.
        /// </summary>
        private void InsertKyHieuThuaTable(string tbname)
        {
            int idi = 0;
            strmeno = " SELECT  distinct DiaChiThuaDatAp from " + tbname;
            OleDbCommand cmd = new OleDbCommand(strmeno, oleDbConn1);
            OleDbDataAdapter Da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            Da.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                foreach (DataRow r in dt.Rows)
                {
                    // DD_ID 10 is kept for the 'Xâm canh' entry, so the counter jumps over it: the
                    // first nine addresses get 1 to 9 and the tenth gets 11.
                    idi++;
                    if (idi == 10)
                        idi++;
                    sSQL = "Insert into Dia_Danh(Ma_Xa, TEN_DD, DD_ID) values('" + GlobalDefining.strMaXa + "', ";
                    // The 'Xâm canh' address always gets DD_ID 10, wherever it falls in the list,
                    // but its turn still consumes a counter value.
                    if (r["DiaChiThuaDatAp"].ToString() == "Xâm canh")
                    {
                        sSQL = sSQL + " '" + r["DiaChiThuaDatAp"].ToString() + "', '10')";
                    }
                    else
                    {
                        if (r["DiaChiThuaDatAp"].ToString().Trim() != "")
                        {
                            sSQL = sSQL + " '" + ctvtn.ConvertTiengViet(r["DiaChiThuaDatAp"].ToString().Trim()).Replace("'", "''") + "', '" + idi + "')";
                        }
                    }
                    // Each place-name insert advances the bar by one, wrapping to 0 after 100.
                    bool kq1 = odata.DoSQL(sSQL);
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                        prbar.Value = 0;
                }
                dt.Dispose();
            }
            // After the loop, the 'Xâm canh' place name with DD_ID 10 is inserted unconditionally,
            // along with a placeholder owner whose Ma_CSD is -1 and whose names are dots.
            sSQL = "Insert into Dia_Danh(Ma_Xa, TEN_DD, DD_ID) values('" + GlobalDefining.strMaXa + "', ";
            sSQL += " 'Xâm canh', '10')";
            bool kq;
            kq = odata.DoSQL(sSQL);
            sSQL = "Insert into CHUSD(Ma_Xa, HO_CSD, Ten_CSD, Ma_CSD, Ma_DTSD) Values ('" + GlobalDefining.strMaXa + "', '..Thùng rác','..','-1','1') ";
            kq = odata.DoSQL(sSQL);
            strmeno = " Select * from  " + tbname;
            strmeno += " order by HoVaTen1 ";
            cmd = new OleDbCommand(strmeno, oleDbConn1);
            Da = new OleDbDataAdapter(cmd);
            ds = new DataSet();
            Da.Fill(ds);
            // Restarted at 1. From here idi is the Ma_CSD shared by the owner row and the parcel
            // row built from the same source row, and it advances once per row at the end of the
            // loop.
            idi = 1;
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                foreach (DataRow r in dt.Rows)
                {
                    // Empty name parts become "."; tssd (from HoDem1) goes to HO_CSD and hsdem
                    // (from TenCSD1) to TEN_CSD. A tssd of 50 characters or more is cut to 48, and
                    // an hsdem of 10 or more is cut to 9, so a 12-character hsdem keeps its first
                    // 9.
                    string hsdem = ".", tssd = ".";
                    if (r["HoDem1"].ToString().Trim() != "")
                        tssd = r["HoDem1"].ToString().Trim();
                    if (r["TenCSD1"].ToString().Trim() != "")
                        hsdem = r["TenCSD1"].ToString().Trim();
                    if (!(tssd.Length < 50))
                        tssd = tssd.Substring(0, 48);
                    if (!(hsdem.Length < 10))
                        hsdem = hsdem.Substring(0, 9);

                    // Conversion runs after truncation, so the length limits apply to the text as
                    // read from the source, not to the converted text.
                    if (tssd != "")
                        tssd = ctvtn.ConvertPureTiengViet(tssd);
                    if (hsdem != "")
                        hsdem = ctvtn.ConvertPureTiengViet(hsdem);

                    // The VALUES list below must supply exactly one value per column, in this
                    // order, 28 in all. Each branch appends one value, except the MaLoaiQuanLy
                    // branch, which fills both MA_DTSD and TENTC.
                    strmeno = " INSERT INTO CHUSD ( Ma_Xa, MA_DTSD, TENTC, HO_CSD, TEN_CSD, SoNha, Dia_danho, DIA_CHI,  Ma_CSD,  ";
                    strmeno += " GIOI_TINH, SO_CMND, NGAY_CAP,CAP_TAI,NAM_SINH,  ";
                    strmeno += " [HO_TEN(V/C)],NamSinhVC,CMNDVC,NgayCapVC,CapTaiVC, ";
                    strmeno += " VoChong,";
                    strmeno += " LoaiGiayTo1, LoaiGiayTo2, MSDanToc1, MSDanToc2,  ";
                    strmeno += " QuocTich,QuocTichVC,CHUHO, DN )";
                    strmeno = strmeno + " Values ('" + GlobalDefining.strMaXa + "' ";
                    // With a management type, MA_DTSD comes from GetMaDTSD and TENTC gets the
                    // combined name, unless the type is GDC, which leaves TENTC null. Without a
                    // management type, MA_DTSD defaults to '1' and TENTC is null.
                    if (r["MaLoaiQuanLy"].ToString() != "")
                    {
                        // GetMaDTSD rewrites sSQL, not strmeno, so the partial statement here is
                        // unaffected.
                        strmeno = strmeno + ",'" + GetMaDTSD(r["MaLoaiQuanLy"].ToString().Trim()) + "'";
                        if (r["MaLoaiQuanLy"].ToString().Trim() != "GDC")
                        {
                            strmeno = strmeno + ",'" + (tssd + " " + hsdem).Replace("'", "''") + "'";
                        }
                        else
                        {
                            strmeno += ", null ";
                        }
                    }
                    else
                    {
                        strmeno += ", '1', null ";
                    }
                    strmeno = strmeno + ", '" + tssd.Replace("'", "''") + "',";
                    strmeno = strmeno + " '" + hsdem.Replace("'", "''") + "',";
                    if (r["DiaChiSoNha"].ToString() != "")
                    {
                        strmeno = strmeno + " '" + ctvtn.ConvertPureTiengViet(r["DiaChiSoNha"].ToString()).Replace("'", "''") + "',";
                    }
                    else
                    {
                        strmeno += " null,";
                    }
                    // Owners whose commune field equals this commune literal keep their hamlet in
                    // Dia_danho and leave DIA_CHI null. Every other owner gets Dia_danho 'Xâm
                    // canh' and a DIA_CHI of hamlet, commune, district and province joined by ",
                    // ", e.g. "A, B, C, D"; an empty part still leaves its separator, as in ", B,
                    // C, D".
                    if (r["DiaChiCSDXa"].ToString().Trim() == "xã Quách Phẩm")
                    {
                        if (r["DiaChiCSDAp"].ToString() != "")
                        {
                            strmeno = strmeno + " '" + ctvtn.ConvertPureTiengViet(r["DiaChiCSDAp"].ToString()).Replace("'", "''") + "',";
                        }
                        else
                        {
                            strmeno += " null,";
                        }
                        strmeno += " null,";
                    }
                    else
                    {
                        strmeno += " 'Xâm canh',";
                        string cacDiachinsdAp = r["DiaChiCSDAp"].ToString() + ", " + r["DiaChiCSDXa"].ToString()
                            + ", " + r["DiaChiCSDHuyen"].ToString() + ", " + r["DiaChiCSDTinh"].ToString();
                        strmeno = strmeno + " '" + ctvtn.ConvertPureTiengViet(cacDiachinsdAp).Replace("'", "''") + "',";
                    }
                    // idi is written unquoted as Ma_CSD; the parcel insert below writes the same
                    // number, quoted, as its Ma_CSD.
                    strmeno = strmeno + idi + ", ";
                    // bool.ToString() yields "True" or "False", which Access SQL reads as boolean
                    // literals.
                    strmeno = strmeno + CheckChuHo(r["HoOngBa1"].ToString()).ToString() + ",";
                    if (r["CMND1"].ToString() != "")
                    {
                        strmeno = strmeno + " '" + r["CMND1"].ToString().Replace("'", "''") + "',";
                    }
                    else
                    {
                        strmeno += " null,";
                    }
                    if (r["NgayCap1"].ToString() != "")
                    {
                        // Removes the "/  /" run that an unfilled masked date contains; a filled
                        // date such as "12/05/2003" has no such run and passes through unchanged
                        // apart from quote doubling.
                        strmeno = strmeno + " '" + r["NgayCap1"].ToString().Replace("/  /", "").Replace("'", "''") + "',";
                    }
                    else
                    {
                        strmeno += " null,";
                    }
                    if (r["NoiCap1"].ToString() != "")
                    {
                        // The literal province police prefix is dropped and the rest trimmed
                        // before conversion, so CAP_TAI holds only the remaining place text.
                        strmeno = strmeno + " '" + ctvtn.ConvertPureTiengViet(r["NoiCap1"].ToString().Replace("Công an tỉnh", "").Trim()).Replace("'", "''") + "',";
                    }
                    else
                    {
                        strmeno += " null,";
                    }
                    if (r["NAMSINH1"].ToString() != "")
                    {
                        strmeno = strmeno + " '" + r["NAMSINH1"].ToString().Replace("'", "''") + "',";
                    }
                    else
                    {
                        strmeno += " null,";
                    }

                    // Spouse fields are copied when present and are null otherwise; the spouse
                    // nationality further down is likewise set only when HoVaTen2 is present.
                    if (r["HoVaTen2"].ToString() != "")
                    {
                        strmeno = strmeno + " '" + ctvtn.ConvertPureTiengViet(r["HoVaTen2"].ToString()).Replace("'", "''") + "',";
                    }
                    else
                    {
                        strmeno += " null,";
                    }
                    if (r["NamSinh2"].ToString() != "")
                    {
                        strmeno = strmeno + " '" + r["NamSinh2"].ToString().Replace("'", "''") + "',";
                    }
                    else
                    {
                        strmeno += " null,";
                    }
                    if (r["CMND2"].ToString() != "")
                    {
                        strmeno = strmeno + " '" + r["CMND2"].ToString().Replace("'", "''") + "',";
                    }
                    else
                    {
                        strmeno += " null,";
                    }
                    if (r["NgayCap2"].ToString() != "")
                    {
                        strmeno = strmeno + " '" + r["NgayCap2"].ToString().Replace("/  /", "").Replace("'", "''") + "',";
                    }
                    else
                    {
                        strmeno += " null,";
                    }
                    if (r["NoiCap2"].ToString() != "")
                    {
                        strmeno = strmeno + " '" + ctvtn.ConvertPureTiengViet(r["NoiCap2"].ToString().Replace("Công an tỉnh", "").Trim()).Replace("'", "''") + "',";
                    }
                    else
                    {
                        strmeno += " null,";
                    }
                    // Fixed values for VoChong, both document types, both ethnic codes and the
                    // owner's nationality, in column order.
                    strmeno += " True ,";
                    strmeno += " 'CMND',";
                    strmeno += " 'CMND',";
                    strmeno += " 1 ,";
                    strmeno += " 1 ,";
                    strmeno += " 'Việt Nam',";
                    if (r["HoVaTen2"].ToString() != "")
                    {
                        strmeno += " 'Việt Nam',";
                    }
                    else
                    {
                        strmeno += " null,";
                    }
                    // CHUHO comes from CheckLoaiDon, applied to the same honorific field that set
                    // GIOI_TINH; DN is always True.
                    strmeno = strmeno + CheckLoaiDon(r["HoOngBa1"].ToString()).ToString() + ",";
                    strmeno += " True )";
                    bool kq2 = odata.DoSQL(strmeno);
                    // Column list for the parcel row, 33 columns, with the values below in the
                    // same order. The names shift here: the source DienTichThoCu feeds
                    // DienTichTho, and DienTichThoCuCu feeds DienTichThoCu.
                    sSQL = "Insert into ThuaDat(SH_BD, Ma_Thua, ToCu, ThuaCu, Ma_CSD, Ma_Xa,   Dia_Danh,  Dien_Tich, DienTichTho, ";
                    sSQL += " DienTichCu, DienTichThoCu, ma_LD, Ma_MDSD, MDSDCu, SoPhatHanhGCN, SoGCN, NgayCapGCN, NoiCapGCN, ";
                    sSQL += " HanSuDung, HanSuDungCu, LyDo, NguonGocTat, HanCheQSDD, ThoiDiemSuDungDat,GiayToKemTheo, MaVach, ";
                    sSQL += "   MSLoaiGCN, HinhThucSoHuu, SuDungChung, MucDichChinh, DaDangKy, LoaiDon, DuDieuKienCapGiay) ";
                    // ToBD and SoThua are always quoted, even when empty, unlike the optional
                    // columns that fall back to null or 0.
                    sSQL = sSQL + " Values( '" + r["ToBD"].ToString().Replace("'", "''") + "','";
                    sSQL = sSQL + r["SoThua"].ToString().Replace("'", "''") + "'";
                    if (r["ToBDCu"].ToString() != "")
                    {
                        sSQL = sSQL + " ,'" + r["ToBDCu"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sSQL += ",null";
                    }
                    if (r["SoThuaCu"].ToString() != "")
                    {
                        sSQL = sSQL + " ,'" + r["SoThuaCu"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sSQL += ",null";
                    }
                    // idi ties this parcel to the CHUSD row inserted just above; Ma_Xa again comes
                    // from GlobalDefining.
                    sSQL = sSQL + " ,'" + idi + "','" + GlobalDefining.strMaXa + "'";
                    if (r["DiaChiThuaDatAp"].ToString() != "")
                    {
                        sSQL = sSQL + " ,'" + ctvtn.ConvertPureTiengViet(r["DiaChiThuaDatAp"].ToString()).Replace("'", "''") + "'";
                    }
                    else
                    {
                        sSQL += ",null";
                    }
                    // Areas are inserted as quoted text, and the database converts them. Missing
                    // current and former areas become 0; missing residential areas become null.
                    if (r["DienTich"].ToString() != "")
                    {
                        sSQL = sSQL + " ,'" + r["DienTich"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sSQL += ",0 ";
                    }
                    if (r["DienTichThoCu"].ToString() != "")
                    {
                        sSQL= sSQL + " ,'" + r["DienTichThoCu"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sSQL += ",null ";
                    }
                    if (r["DienTichCu"].ToString() != "")
                    {
                        sSQL = sSQL + " ,'" + r["DienTichCu"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sSQL += ",0 ";
                    }
                    if (r["DienTichThoCuCu"].ToString() != "")
                    {
                        sSQL = sSQL + " ,'" + r["DienTichThoCuCu"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sSQL += ",null ";
                    }
                    // Source purpose codes are normalised first: TSL and TSN become NTS, and
                    // ONT+LNK or ONT+LNQ become ONT+CLN. The normalised code goes to Ma_MDSD, and
                    // its Ma_LD from GetTengMDSD goes to ma_LD. GetTengMDSD rewrites sSQL, but the
                    // left operand has already been read, so the partial statement is kept. With
                    // no LoaiDat, '55' and 'BCS' are used.
                    if (r["LoaiDat"].ToString() != "")
                    {
                        string str1 = r["LoaiDat"].ToString();
                        if (str1 == "TSL" || str1 == "TSN")
                            str1 = "NTS";
                        if (str1 == "ONT+LNK" || str1 == "ONT+LNQ")
                            str1 = "ONT+CLN";
                        sSQL = sSQL + " ,'" + GetTengMDSD(str1).Replace("'", "''") + "' ,'" + str1.Replace("'", "''") + "'";
                    }
                    else
                    {
                        sSQL += ",'55', 'BCS' ";
                    }
                    if (r["LoaiDatCu"].ToString() != "")
                    {
                        sSQL = sSQL + " ,'" + r["LoaiDatCu"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sSQL += ",null";
                    }
                    if (r["SoPhatHanh"].ToString() != "")
                    {
                        sSQL = sSQL + " ,'" + ctvtn.ConvertPureTiengViet(r["SoPhatHanh"].ToString()).Replace("'", "''") + "'";
                    }
                    else
                    {
                        sSQL += ",null";
                    }
                    if (r["SoVaoSo"].ToString() != "")
                    {
                        sSQL = sSQL + " ,'" + r["SoVaoSo"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sSQL += ",null";
                    }
                    if (r["NgayCapGCN"].ToString() != "")
                    {
                        sSQL = sSQL + " ,'" + r["NgayCapGCN"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sSQL += ",null";
                    }
                    // NoiCapGCN is fixed to 'CH' for every parcel imported here.
                    sSQL += ", 'CH' ";
                    if (r["ThoiHanDeNghi"].ToString() != "")
                    {
                        // Both spacing variants of the "Lâu dài" plus-prefix are removed before
                        // conversion, so a combined term keeps only the part after the plus sign.
                        sSQL = sSQL + " ,'" + ctvtn.ConvertPureTiengViet(r["ThoiHanDeNghi"].ToString().Replace("Lâu dài+", "").Replace("Lâu dài +", "").Trim()).Replace("'", "''") + "'";
                    }
                    else
                    {
                        sSQL += ",null";
                    }
                    if (r["ThoiHanCu"].ToString() != "")
                    {
                        sSQL = sSQL + " ,'" + ctvtn.ConvertPureTiengViet(r["ThoiHanCu"].ToString()).Replace("'", "''") + "'";
                    }
                    else
                    {
                        sSQL += ",null";
                    }
                    if (r["LyDoBienDong"].ToString() != "")
                    {
                        sSQL = sSQL + " ,'" + ctvtn.ConvertPureTiengViet(r["LyDoBienDong"].ToString()).Replace("'", "''") + "'";
                    }
                    else
                    {
                        sSQL += ",null";
                    }
                    if (r["NguonGoc"].ToString() != "")
                    {
                        sSQL = sSQL + " ,'" + r["NguonGoc"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sSQL += ",null";
                    }
                    // HanCheQSDD is assembled from the two setback areas. Each present value is
                    // written after its literal label with " m2" appended, and the two are joined
                    // by ", " when both exist; with neither, the column is null.
                    string hlgt = "";
                    if (r["LoGioiGiaoThong"].ToString() != "")
                    {
                        hlgt = "Lé giíi giao th«ng: " + r["LoGioiGiaoThong"].ToString() + " m2";
                    }
                    if (r["LoGioiThuyHe"].ToString() != "")
                    {
                        if (hlgt != "")
                            hlgt += ", ";
                        hlgt = hlgt + "Lé giíi thñy hÖ: " + r["LoGioiThuyHe"].ToString() + " m2";
                    }
                    if (hlgt != "")
                    {
                        sSQL = sSQL + " ,'" + hlgt.Replace("'", "''") + "'";
                    }
                    else
                    {
                        sSQL += ",null";
                    }
                    if (r["TuThoiDiem"].ToString() != "")
                    {
                        sSQL = sSQL + " ,'" + ctvtn.ConvertPureTiengViet(r["TuThoiDiem"].ToString()).Replace("'", "''") + "'";
                    }
                    else
                    {
                        sSQL += ",null";
                    }
                    if (r["GiayToNopKemTheo"].ToString() != "")
                    {
                        sSQL = sSQL
                            + " ,'" + ctvtn.ConvertPureTiengViet(r["GiayToNopKemTheo"].ToString()).Replace("'", "''") + "'";
                    }
                    else
                    {
                        sSQL += ",null ";
                    }
                    if (r["MaVach"].ToString() != "")
                    {
                        sSQL = sSQL + " ,'" + r["MaVach"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sSQL += ",null ";
                    }
                    // A certificate label is mapped by GetLoaiGCN and written unquoted; with no
                    // label, code 11 is used, the same fallback GetLoaiGCN returns.
                    if (r["LoaiGCN"].ToString() != "")
                    {
                        sSQL = sSQL + " , " + GetLoaiGCN(r["LoaiGCN"].ToString()) + " ";
                    }
                    else
                    {
                        sSQL += ", 11 ";
                    }
                    // Fixed tail values in column order: HinhThucSoHuu 5, SuDungChung '0',
                    // MucDichChinh '1', DaDangKy True, LoaiDon 0, DuDieuKienCapGiay True.
                    sSQL += ",   5, '0', '1' ";
                    sSQL += ", True ";
                    sSQL += ", 0 ";
                    sSQL += ", True )";
                    odata.DoSQL(sSQL);
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                        prbar.Value = 0;
                    // Advanced only after both inserts, so the next source row gets a new owner
                    // number.
                    idi++;
                    dt.Dispose();
                }
            }
            // After all rows, parcels whose purpose is ONT or ODT get the literal term. Any parcel
            // whose purpose code is longer than three characters, such as "ONT+CLN" (7), gets
            // residential origin CNQ-CTT and the same term.
            sSQL = "Update ThuaDat set hanSuDung = 'Lâu dài' Where Ma_MDSD = 'ONT' or Ma_MDSD = 'ODT' ";
            kq = odata.DoSQL(sSQL);

            sSQL = "Update ThuaDat set NguonGocDatO = 'CNQ-CTT', HanSuDungDatO = 'Lâu dài'"
                + " Where len(Ma_MDSD) > 3 ";
            kq = odata.DoSQL(sSQL);
        }

        /// <summary>
        /// Imports from the source's normalised tables, in an order that matters. First come place
        /// names and the 'Xâm canh' and -1 placeholders, then owners keyed by the source ChuSDID,
        /// then parcels each carrying its source ThuaID in TrangMucKe. Next come per-purpose
        /// updates keyed by sheet and parcel number, then code merges, then certificate and
        /// former-parcel updates that find parcels through TrangMucKe. Last, TrangMucKe is cleared;
        /// clearing it earlier would leave those two update passes matching nothing.
        /// </summary>
        private void DoLandData()
        {
            // Same counter scheme as in InsertKyHieuThuaTable: DD_ID 10 is skipped and reserved
            // for 'Xâm canh'.
            int idi = 0;
            strmeno = " Select * from DiaChiThuaDat ";
            OleDbCommand cmd = new OleDbCommand(strmeno, oleDbConn1);
            OleDbDataAdapter Da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            Da.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                foreach (DataRow r in dt.Rows)
                {
                    idi++;
                    if (idi == 10)
                        idi++;
                    sSQL = "Insert into Dia_Danh(Ma_Xa, TEN_DD, DD_ID) values('" + GlobalDefining.strMaXa + "', ";
                    if (r["DiaChiThuaDat"].ToString() == "Xâm canh")
                    {
                        sSQL = sSQL + " '" + r["DiaChiThuaDat"].ToString() + "', '10')";
                    }
                    else
                    {
                        if (r["DiaChiThuaDat"].ToString().Trim() != "")
                        {
                            // Unlike the flat-table import, the address text is written as read,
                            // without conversion.
                            sSQL = sSQL + " '" + r["DiaChiThuaDat"].ToString().Trim().Replace("'", "''") + "', '" + idi + "')";
                        }
                    }
                    bool kq1 = odata.DoSQL(sSQL);
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                        prbar.Value = 0;
                }
                dt.Dispose();
            }
            sSQL = "Insert into Dia_Danh(Ma_Xa, TEN_DD, DD_ID) values('" + GlobalDefining.strMaXa + "', ";
            sSQL += " 'Xâm canh', '10')";
            bool kq;
            kq = odata.DoSQL(sSQL);
            sSQL = "Insert into CHUSD(Ma_Xa, HO_CSD, Ten_CSD, Ma_CSD, Ma_DTSD) Values ('" + GlobalDefining.strMaXa + "', '..Thùng rác','..','-1','1') ";
            kq = odata.DoSQL(sSQL);

            // Inner join, so an owner whose DiaChiCSDID has no DiaChiCSD row is not imported; the
            // sort only affects insertion order.
            strmeno = " Select a.*, DiaChiCSD from ChuSuDung a, DiaChiCSD b ";
            strmeno += " Where a.DiaChiCSDID = b.DiaChiCSDID ";
            strmeno += " order by TenSapXep ";
            cmd = new OleDbCommand(strmeno, oleDbConn1);
            Da = new OleDbDataAdapter(cmd);
            ds = new DataSet();
            Da.Fill(ds);
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                foreach (DataRow r in dt.Rows)
                {
                    // 29 columns; the values below are appended one per column in this order, each
                    // piece closing with its own comma until the final ")".
                    strmeno = " INSERT INTO CHUSD ( Ma_Xa, MA_DTSD, HO_CSD, TEN_CSD, Dia_danho, DIA_CHI,  Ma_CSD,  ";
                    strmeno += " GIOI_TINH, SO_CMND, NGAY_CAP,CAP_TAI,NAM_SINH, SO_HOKHAU,NgayCapHK, ";
                    strmeno += " [HO_TEN(V/C)],NamSinhVC,CMNDVC,NgayCapVC,CapTaiVC, ";
                    strmeno += " DiaChiVC,VoChong,";
                    strmeno += " LoaiGiayTo1, LoaiGiayTo2, MSDanToc1, MSDanToc2,  ";
                    strmeno += " QuocTich,QuocTichVC,CHUHO, DN )";
                    strmeno = strmeno + " Values ('" + GlobalDefining.strMaXa + "',";
                    // The source DTSDID is copied directly as MA_DTSD, not mapped through
                    // GetMaDTSD as in the flat-table import.
                    if (r["DTSDID"].ToString() != "")
                    {
                        strmeno = strmeno + " '" + r["DTSDID"].ToString().Replace("'", "''") + "',";
                    }
                    else
                    {
                        strmeno += " null,";
                    }
                    if (r["HoDem"].ToString() != "")
                    {
                        strmeno = strmeno + " '" + r["HoDem"].ToString().Replace("'", "''") + "',";
                    }
                    else
                    {
                        strmeno += " '.',";
                    }
                    if (r["TEN"].ToString() != "")
                    {
                        strmeno = strmeno + " '" + r["TEN"].ToString().Replace("'", "''") + "',";
                    }
                    else
                    {
                        strmeno += " '.',";
                    }
                    // When the owner address matches a parcel address in the source, it goes into
                    // Dia_danho and DIA_CHI is null; otherwise Dia_danho is 'Xâm canh' and the
                    // address goes into DIA_CHI.
                    if (CheckXamCanh(r["DiaChiCSD"].ToString()))
                    {
                        if (r["DiaChiCSD"].ToString() != "")
                        {
                            strmeno = strmeno + " '" + r["DiaChiCSD"].ToString().Replace("'", "''") + "',";
                        }
                        else
                        {
                            strmeno += " null,";
                        }
                        strmeno += " null,";
                    }
                    else
                    {
                        strmeno += " 'Xâm canh',";
                        if (r["DiaChiCSD"].ToString() != "")
                        {
                            strmeno = strmeno + " '" + r["DiaChiCSD"].ToString().Replace("'", "''") + "',";
                        }
                        else
                        {
                            strmeno += " null,";
                        }
                    }
                    // The source owner ID becomes Ma_CSD. The parcel insert later copies ChuSDID
                    // from DangKyQSDD into its Ma_CSD, and that match is what links parcel and
                    // owner. An empty ID falls back to -1, the placeholder owner inserted above.
                    if (r["ChuSDID"].ToString() != "")
                    {
                        strmeno = strmeno + " '" + r["ChuSDID"].ToString().Replace("'", "''") + "',";
                    }
                    else
                    {
                        strmeno += " '-1',";
                    }
                    // Only the exact text "0" gives False; an empty or null field gives True.
                    // HoGiaDinh, DaDangKy and DuDieuKienCapGiay follow the same rule.
                    if (r["GIOITINH"].ToString() == "0")
                    {
                        strmeno += "  False ,";
                    }
                    else
                    {
                        strmeno += " True ,";
                    }
                    if (r["SoCMND"].ToString() != "")
                    {
                        strmeno = strmeno + " '" + r["SoCMND"].ToString().Replace("'", "''") + "',";
                    }
                    else
                    {
                        strmeno += " null,";
                    }
                    if (r["NgayCapCMND"].ToString() != "")
                    {
                        strmeno = strmeno + " '" + r["NgayCapCMND"].ToString().Replace("/  /", "").Replace("'", "''") + "',";
                    }
                    else
                    {
                        strmeno += " null,";
                    }
                    if (r["NoiCapCMNDID"].ToString() != "")
                    {
                        // GetNoiCapGCN rewrites the shared strmeno field, but the left operand
                        // strmeno is read before the call, so the partial INSERT survives. Calling
                        // the helper in a separate statement before this assignment would replace
                        // the partial INSERT with the lookup query.
                        strmeno = strmeno + " '" + GetNoiCapGCN(r["NoiCapCMNDID"].ToString()).Replace("'", "''") + "',";
                    }
                    else
                    {
                        strmeno += " null,";
                    }
                    if (r["NAMSINH"].ToString() != "")
                    {
                        strmeno = strmeno + " '" + r["NAMSINH"].ToString().Replace("'", "''") + "',";
                    }
                    else
                    {
                        strmeno += " null,";
                    }
                    if (r["SOHOKHAU"].ToString() != "")
                    {
                        strmeno = strmeno + " '" + r["SOHOKHAU"].ToString().Replace("'", "''") + "',";
                    }
                    else
                    {
                        strmeno += " null,";
                    }
                    if (r["NgayCapHoKhau"].ToString() != "")
                    {
                        strmeno = strmeno + " '" + r["NgayCapHoKhau"].ToString().Replace("/  /", "").Replace("'", "''") + "',";
                    }
                    else
                    {
                        strmeno += " null,";
                    }
                    if (r["HoTenVC"].ToString() != "")
                    {
                        strmeno = strmeno + " '" + r["HoTenVC"].ToString().Replace("'", "''") + "',";
                    }
                    else
                    {
                        strmeno += " null,";
                    }
                    if (r["NamSinhVC"].ToString() != "")
                    {
                        strmeno = strmeno + " '" + r["NamSinhVC"].ToString().Replace("'", "''") + "',";
                    }
                    else
                    {
                        strmeno += " null,";
                    }
                    if (r["SoCMNDVC"].ToString() != "")
                    {
                        strmeno = strmeno + " '" + r["SoCMNDVC"].ToString().Replace("'", "''") + "',";
                    }
                    else
                    {
                        strmeno += " null,";
                    }
                    if (r["NgayCapCMNDVC"].ToString() != "")
                    {
                        strmeno = strmeno + " '" + r["NgayCapCMNDVC"].ToString().Replace("/  /", "").Replace("'", "''") + "',";
                    }
                    else
                    {
                        strmeno += " null,";
                    }
                    if (r["NoiCapCMNDVCID"].ToString() != "")
                    {
                        strmeno = strmeno + " '" + GetNoiCapGCN(r["NoiCapCMNDVCID"].ToString()).Replace("'", "''") + "',";
                    }
                    else
                    {
                        strmeno += " null,";
                    }
                    if (r["DiaChiVC"].ToString() != "")
                    {
                        strmeno = strmeno + " '" + r["DiaChiVC"].ToString().Replace("'", "''") + "',";
                    }
                    else
                    {
                        strmeno += " null,";
                    }
                    // VoChong, document types and nationality are fixed; the ethnic codes come
                    // from the source when present.
                    strmeno += " True ,";
                    strmeno += " 'CMND',";
                    strmeno += " 'CMND',";
                    if (r["DanTocID"].ToString() != "")
                    {
                        // SqlNumber keeps a malformed ID from breaking the statement: "3" is
                        // written as 3 and "x" as null. A missing ID defaults to 1.
                        strmeno = strmeno + " " + SqlNumber(r["DanTocID"].ToString()) + ",";
                    }
                    else
                    {
                        strmeno += " 1 ,";
                    }
                    if (r["DanTocVCID"].ToString() != "")
                    {
                        strmeno = strmeno + " " + SqlNumber(r["DanTocVCID"].ToString()) + ",";
                    }
                    else
                    {
                        strmeno += " 1 ,";
                    }
                    strmeno += " 'Việt Nam',";
                    if (r["HoTenVC"].ToString() != "")
                    {
                        strmeno += " 'Việt Nam',";
                    }
                    else
                    {
                        strmeno += " null,";
                    }
                    if (r["HoGiaDinh"].ToString() == "0")
                    {
                        strmeno += "  False ,";
                    }
                    else
                    {
                        strmeno += " True ,";
                    }
                    if (r["DaDangKy"].ToString() == "0")
                    {
                        strmeno += "  False )";
                    }
                    else
                    {
                        strmeno += " True )";
                    }
                    odata.DoSQL(strmeno);
                    if (prbar.Value < 100)
                        prbar.Value++;
                    else
                        prbar.Value = 0;
                    dt.Dispose();
                }
                // Parcel rows are joined with their registration and map sheet; val() sorts sheets
                // and parcel numbers numerically, so "10" comes after "9".
                strmeno = " SELECT  a.DiaChiThuaDatID, ThuaDatSo, DienTich, DienTichHLGT, DaDangKy,  ToBanDo, b.*  from ";
                strmeno += " ThuaDat a, DangKyQSDD b, ToBanDo c  ";
                strmeno += " Where a.ThuaDatID = b.ThuaID and a.ToBanDoID = c.ToBDID ";
                strmeno += " order by val(ToBanDo), val(ThuaDatSo) ";
                cmd = new OleDbCommand(strmeno, oleDbConn1);
                Da = new OleDbDataAdapter(cmd);
                ds = new DataSet();
                Da.Fill(ds);
                if (ds.Tables.Count > 0)
                {
                    dt = ds.Tables[0];
                    foreach (DataRow r in dt.Rows)
                    {
                        int kbd = 0;
                        // A non-integer sheet leaves kbd at 0, so "12a" gives SH_BD '0'. The
                        // per-purpose pass parses the sheet the same way, so its WHERE clause
                        // matches the same value.
                        bool lkd = int.TryParse(r["ToBanDo"].ToString(), out kbd);
                        // 18 columns. TrangMucKe temporarily holds the source ThuaID so later
                        // passes can find this row. MDSD feeds both ma_LD and Ma_MDSD, and
                        // DienTichHLGT goes into HanCheQSDD as a bare number.
                        sSQL = "Insert into ThuaDat(SH_BD, Ma_Thua, Ma_CSD, Ma_Xa, TrangMucKe,  Dia_Danh,  Dien_Tich, ";
                        sSQL += " ma_LD, Ma_MDSD, HanCheQSDD, ";
                        sSQL += " GhiChu,  MSLoaiGCN, HinhThucSoHuu, SuDungChung, MucDichChinh, DaDangKy, LoaiDon, DuDieuKienCapGiay) ";
                        sSQL = sSQL + " Values( '" + kbd + "','";
                        sSQL = sSQL + r["ThuaDatSo"].ToString().Replace("'", "''") + "'";
                        // ChuSDID is the source owner ID that the owner pass above wrote as
                        // Ma_CSD, which links this parcel to its owner.
                        sSQL = sSQL + " ,'" + r["ChuSDID"].ToString().Replace("'", "''") + "','" + GlobalDefining.strMaXa + "'";
                        if (r["ThuaID"].ToString() != "")
                        {
                            sSQL = sSQL + " , " + SqlNumber(r["ThuaID"].ToString()) + " ";
                        }
                        else
                        {
                            sSQL += ",0 ";
                        }
                        if (r["DiaChiThuaDatID"].ToString() != "")
                        {
                            sSQL = sSQL + " ,'" + GetAddressTDat(r["DiaChiThuaDatID"].ToString()).Replace("'", "''") + "'";
                        }
                        else
                        {
                            sSQL += ",null";
                        }
                        if (r["DienTich"].ToString() != "")
                        {
                            sSQL = sSQL + " ,'" + r["DienTich"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            sSQL += ",0 ";
                        }
                        if (r["MDSD"].ToString() != "")
                        {
                            sSQL = sSQL + " ,'" + r["MDSD"].ToString().Replace("'", "''") + "' ,'" + r["MDSD"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            sSQL += ",null, null ";
                        }
                        if (r["DienTichHLGT"].ToString() != "")
                        {
                            sSQL = sSQL + " ,'" + r["DienTichHLGT"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            sSQL += ",null ";
                        }
                        if (r["GhiChu"].ToString() != "")
                        {
                            sSQL = sSQL + " ,'" + r["GhiChu"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            sSQL += ",null ";
                        }
                        // Fixed MSLoaiGCN 11, HinhThucSoHuu 5, SuDungChung '0' and MucDichChinh
                        // '1', in column order.
                        sSQL += ",   11 , 5, '0', '1' ";
                        if (r["DaDangKy"].ToString() == "0")
                        {
                            sSQL += ",  False ";
                        }
                        else
                        {
                            sSQL += ", True ";
                        }
                        // LoaiCap becomes LoaiDon as an unquoted number: null if it does not
                        // parse, 0 if missing.
                        if (r["LoaiCap"].ToString() != "")
                        {
                            sSQL = sSQL + ",  " + SqlNumber(r["LoaiCap"].ToString());
                        }
                        else
                        {
                            sSQL += ", 0 ";
                        }
                        if (r["DuDieuKienCapGiay"].ToString() == "0")
                        {
                            sSQL += ",  False )";
                        }
                        else
                        {
                            sSQL += ", True )";
                        }
                        kq = odata.DoSQL(sSQL);
                        if (prbar.Value < 100)
                            prbar.Value++;
                        else
                            prbar.Value = 0;
                    }
                }
                // Cap nhat MDSD
                strmeno = " SELECT  a.DiaChiThuaDatID, ToBanDo,ThuaDatSo, a.DienTich as DienTichTong, DienTichHLGT, DaDangKy, b.MDSD,  d.* ";
                // One row per registered purpose, ordered by sheet, parcel and ThuTuMDSD, so
                // several updates hit the same parcel in sequence. HanSuDung and the origin
                // columns end up with the values of the last purpose row, while the residential
                // columns are set only from the row numbered 1.
                strmeno += " from ThuaDat a, DangKyQSDD b, ToBanDo c,  DangKyMDSD d ";
                strmeno += " Where a.ThuaDatID = b.ThuaID and b.DangKyID = d.DangKyID and a.ToBanDoID = c.ToBDID ";
                strmeno += " order by val(ToBanDo), val(ThuaDatSo), ThuTuMDSD";
                cmd = new OleDbCommand(strmeno, oleDbConn1);
                Da = new OleDbDataAdapter(cmd);
                ds = new DataSet();
                Da.Fill(ds);
                if (ds.Tables.Count > 0)
                {
                    dt = ds.Tables[0];
                    foreach (DataRow r in dt.Rows)
                    {
                        int kbd = 0;
                        int.TryParse(r["ToBanDo"].ToString(), out kbd);
                        sSQL = "Update ThuaDat set  ";
                        if (r["ThoiHanSDID"].ToString() != "")
                        {
                            sSQL = sSQL + " HanSuDung = '" + GetThoiHanSD(r["ThoiHanSDID"].ToString()).Replace("'", "''") + "'";
                        }
                        else
                        {
                            sSQL += " HanSuDung =  null ";
                        }
                        // Empty and "0" IDs both take the default. The abbreviations CN-KTT and
                        // CN-CTT are renamed to CNQ-KTT and CNQ-CTT before the full name is looked
                        // up locally; an ID with no source row yields the abbreviation "0".
                        if (r["NguonGocID"].ToString().Trim() != "" && r["NguonGocID"].ToString().Trim() != "0")
                        {
                            string istr = GetStrNGUON(r["NguonGocID"].ToString()).Replace("'", "''");
                            if (istr == "CN-KTT")
                                istr = "CNQ-KTT";
                            if (istr == "CN-CTT")
                                istr = "CNQ-CTT";
                            sSQL = sSQL + " , NguonGocTat = '" + istr + "', NguonGoc = '" + GetTengNGUON(istr) + "'";
                        }
                        else
                        {
                            sSQL += ", NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất' ";
                        }
                        // Residential fields are filled only for the purpose row numbered 1, and
                        // only when its code is longer than five characters, such as "ONT+CLN". A
                        // missing area becomes 400. The origin here is the raw abbreviation from
                        // GetStrNGUON, without the renaming above.
                        if (r["ThuTuMDSD"].ToString() == "1" && r["MDSD"].ToString().Trim().Length > 5)
                        {
                            if (r["DienTich"].ToString() != "")
                            {
                                sSQL = sSQL + " , DienTichTho = " + SqlNumber(r["DienTich"].ToString()) + " ";
                            }
                            else
                            {
                                sSQL += ", DienTichTho = 400 ";
                            }
                            if (r["NguonGocID"].ToString() != "")
                            {
                                sSQL = sSQL + " , NguonGocDatO = '" + GetStrNGUON(r["NguonGocID"].ToString()).Replace("'", "''") + "'";
                            }
                            else
                            {
                                sSQL += ", NguonGocDatO = 'CNQ-CTT' ";
                            }
                            sSQL += ",  HanSuDungDatO =  'L©u d×' ";
                        }
                        // Parcels are found by sheet and parcel number. A parcel number that is
                        // not numeric turns into "Ma_Thua = null", which matches no row in SQL, so
                        // that update changes nothing.
                        sSQL = sSQL + " Where SH_BD = " + kbd + " and Ma_Thua = " + SqlNumber(r["ThuaDatSo"].ToString());
                        odata.DoSQL(sSQL);
                        if (prbar.Value < 100)
                            prbar.Value++;
                        else
                            prbar.Value = 0;
                    }
                }
                // cap nhat MDSD kiem ke
                sSQL = "Update ThuaDat set Ma_MDSD = 'CLN' Where Ma_MDSD = 'LNC' or Ma_MDSD = 'LNK' or Ma_MDSD = 'LNQ' ";
                odata.DoSQL(sSQL);
                // The merge of LNC, LNK and LNQ into CLN runs before this copy, so MDSDKiemKe
                // receives CLN for them. BHK and NHK are then changed to HNK in MDSDKiemKe only,
                // while Ma_MDSD keeps them.
                sSQL = "Update ThuaDat set MDSDKiemKe = Ma_MDSD ";
                odata.DoSQL(sSQL);
                sSQL = "Update ThuaDat set MDSDKiemKe = 'HNK' Where Ma_MDSD = 'BHK' or Ma_MDSD = 'NHK'";
                odata.DoSQL(sSQL);
                // These combined-code merges run after the copy, so MDSDKiemKe keeps the original
                // combination, such as "ONT+LNK", while Ma_MDSD becomes "ONT+CLN".
                sSQL = "Update ThuaDat set Ma_MDSD = 'ONT+CLN' Where Ma_MDSD = 'ONT+LNK' or Ma_MDSD = 'ONT+LNC' or Ma_MDSD = 'ONT+LNQ'  ";
                odata.DoSQL(sSQL);
                sSQL = "Update ThuaDat set Ma_MDSD = 'ONT+HNK' Where Ma_MDSD = 'ONT+BHK' or Ma_MDSD = 'ONT+NHK' ";
                odata.DoSQL(sSQL);
                // Old-certificate data per registered parcel, matched on TrangMucKe = ThuaID. When
                // several rows share a ThuaID, each update overwrites the previous one, so the
                // last row returned wins.
                strmeno = " SELECT  ThuaID, b.* from DangKyQSDD a, DonDangKy b  ";
                strmeno += "  Where a.DonDangKyID = b.DonDangKyID ";
                strmeno += " order by ThuaID ";
                cmd = new OleDbCommand(strmeno, oleDbConn1);
                Da = new OleDbDataAdapter(cmd);
                ds = new DataSet();
                Da.Fill(ds);
                if (ds.Tables.Count > 0)
                {
                    dt = ds.Tables[0];
                    foreach (DataRow r in dt.Rows)
                    {
                        sSQL = "Update ThuaDat set  ";
                        if (r["SoPhatHanhCu"].ToString() != "")
                        {
                            sSQL = sSQL + " SoPhatHanhCu = '" + r["SoPhatHanhCu"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            sSQL += " SoPhatHanhCu =  null ";
                        }
                        if (r["SoVaoSoCu"].ToString() != "")
                        {
                            sSQL = sSQL + ", SoVaoSoGCNCu = '" + r["SoVaoSoCu"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            sSQL += ", SoVaoSoGCNCu =  null ";
                        }
                        if (r["NgayCapCu"].ToString() != "")
                        {
                            sSQL = sSQL + ", NgayCapCu = '" + r["NgayCapCu"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            sSQL += ", NgayCapCu =  null ";
                        }
                        // A non-numeric ThuaID gives "TrangMucKe = null", which matches no row.
                        sSQL = sSQL + " Where TrangMucKe = " + SqlNumber(r["ThuaID"].ToString());
                        odata.DoSQL(sSQL);
                        if (prbar.Value < 100)
                            prbar.Value++;
                        else
                            prbar.Value = 0;
                    }
                }
                // Former-parcel data is matched through ThuaDatID against TrangMucKe, which holds
                // the source ThuaID that the parcel query joined to ThuaDatID. The statement is
                // built in the local sSQL1, so GetAddressTDat and GetMDSDCu, which rewrite
                // strmeno, cannot disturb it.
                strmeno = " SELECT  * from ThuaCu  ";
                strmeno += "   order by ThuaDatID  ";
                cmd = new OleDbCommand(strmeno, oleDbConn1);
                Da = new OleDbDataAdapter(cmd);
                ds = new DataSet();
                Da.Fill(ds);
                if (ds.Tables.Count > 0)
                {
                    dt = ds.Tables[0];
                    foreach (DataRow r in dt.Rows)
                    {
                        string sSQL1 = " Update ThuaDat set  ";
                        if (r["ToCu"].ToString() != "")
                        {
                            sSQL1 = sSQL1 + " ToCu = '" + r["ToCu"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            sSQL1 += " ToCu =  null ";
                        }
                        if (r["ThuaCu"].ToString() != "")
                        {
                            sSQL1 = sSQL1 + ", ThuaCu = '" + r["ThuaCu"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            sSQL1 += ", ThuaCu =  null ";
                        }
                        if (r["DienTichCu"].ToString() != "")
                        {
                            sSQL1 = sSQL1 + ", DienTichCu = '" + r["DienTichCu"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            sSQL1 += ", DienTichCu =  null ";
                        }
                        if (r["DienTichDatOCu"].ToString() != "")
                        {
                            sSQL1 = sSQL1 + ", DienTichThoCu = '" + r["DienTichDatOCu"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            sSQL1 += ", DienTichThoCu =  null ";
                        }
                        if (r["DiaChiThuaCuID"].ToString() != "")
                        {
                            sSQL1 = sSQL1 + ", DiaChiCu = '" + GetAddressTDat(r["DiaChiThuaCuID"].ToString()).Replace("'", "''") + "'";
                        }
                        else
                        {
                            sSQL1 += ", DiaChiCu =  null ";
                        }
                        if (r["LoaiDatCuID"].ToString() != "")
                        {
                            sSQL1 = sSQL1 + ", MDSDCu = '" + GetMDSDCu(r["LoaiDatCuID"].ToString()).Replace("'", "''") + "'";
                        }
                        else
                        {
                            sSQL1 += ", MDSDCu =  null ";
                        }
                        sSQL1 = sSQL1 + " Where TrangMucKe = " + SqlNumber(r["ThuaDatID"].ToString());

                        odata.DoSQL(sSQL1);
                        if (prbar.Value < 100)
                            prbar.Value++;
                        else
                            prbar.Value = 0;
                    }
                }

                // No WHERE clause, so TrangMucKe is cleared on every ThuaDat row, including rows
                // imported earlier. This must stay last because both previous passes locate
                // parcels through it.
                sSQL = "Update ThuaDat set TrangMucKe = null ";
                odata.DoSQL(sSQL);
            }
        }
        #endregion
        /// <summary>
        /// Standard designer pattern: releases the component container only when called with
        /// disposing true, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: a filled panel holding the title label, the path box, both buttons and
        /// the progress bar. It also wires the two Click handlers and the FormClosing handler that
        /// clears fForm.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel23 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.prbar = new System.Windows.Forms.ProgressBar();
            this.panel21 = new System.Windows.Forms.Panel();
            this.btnTongHopThongTin = new LIS.Components.MyXPButton();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnOpenFileDlg = new LIS.Components.MyXPButton();
            this.panel22 = new System.Windows.Forms.Panel();
            this.lblTieuDe = new System.Windows.Forms.Label();
            this.panel23.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.panel6);
            this.panel23.Controls.Add(this.prbar);
            this.panel23.Controls.Add(this.panel21);
            this.panel23.Controls.Add(this.btnTongHopThongTin);
            this.panel23.Controls.Add(this.txtPath);
            this.panel23.Controls.Add(this.btnOpenFileDlg);
            this.panel23.Controls.Add(this.panel22);
            this.panel23.Controls.Add(this.lblTieuDe);
            this.panel23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel23.Location = new System.Drawing.Point(0, 0);
            this.panel23.Name = "panel1";
            this.panel23.Size = new System.Drawing.Size(350, 249);
            this.panel23.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SteelBlue;
            this.panel6.Location = new System.Drawing.Point(347, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(3, 248);
            this.panel6.TabIndex = 602;
            // 
            // prbar
            // 
            this.prbar.Location = new System.Drawing.Point(3, 231);
            this.prbar.Name = "prbar";
            this.prbar.Size = new System.Drawing.Size(344, 10);
            this.prbar.Step = 1;
            this.prbar.TabIndex = 519;
            // 
            // panel21
            // 
            this.panel21.BackColor = System.Drawing.Color.SteelBlue;
            this.panel21.Location = new System.Drawing.Point(0, 241);
            this.panel21.Name = "panel3";
            this.panel21.Size = new System.Drawing.Size(347, 8);
            this.panel21.TabIndex = 518;
            // 
            // btnTongHopThongTin
            // 
            this.btnTongHopThongTin.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnTongHopThongTin.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnTongHopThongTin.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnTongHopThongTin.Location = new System.Drawing.Point(95, 198);
            this.btnTongHopThongTin.Name = "btnTongHopThongTin";
            this.btnTongHopThongTin.Size = new System.Drawing.Size(222, 26);
            this.btnTongHopThongTin.TabIndex = 517;
            this.btnTongHopThongTin.Text = "Lấy thông tin từ LandData";
            this.btnTongHopThongTin.UseVisualStyleBackColor = true;
            this.btnTongHopThongTin.Click += new System.EventHandler(this.btnTongHopThongTin_Click);
            // 
            // txtPath
            // 
            this.txtPath.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPath.ForeColor = System.Drawing.Color.Black;
            this.txtPath.Location = new System.Drawing.Point(22, 104);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(295, 22);
            this.txtPath.TabIndex = 516;
            this.txtPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnOpenFileDlg
            // 
            this.btnOpenFileDlg.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnOpenFileDlg.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnOpenFileDlg.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnOpenFileDlg.Location = new System.Drawing.Point(144, 152);
            this.btnOpenFileDlg.Name = "btnOpenFileDlg";
            this.btnOpenFileDlg.Size = new System.Drawing.Size(173, 26);
            this.btnOpenFileDlg.TabIndex = 515;
            this.btnOpenFileDlg.Text = "Mở file database (*.mdb)";
            this.btnOpenFileDlg.UseVisualStyleBackColor = true;
            this.btnOpenFileDlg.Click += new System.EventHandler(this.btnOpenFileDlg_Click);
            // 
            // panel22
            // 
            this.panel22.BackColor = System.Drawing.Color.SteelBlue;
            this.panel22.Location = new System.Drawing.Point(3, 41);
            this.panel22.Name = "panel2";
            this.panel22.Size = new System.Drawing.Size(346, 8);
            this.panel22.TabIndex = 487;
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTieuDe.Location = new System.Drawing.Point(3, 0);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new System.Drawing.Size(342, 38);
            this.lblTieuDe.TabIndex = 486;
            this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmLayThongTinTuLandData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 249);
            this.Controls.Add(this.panel23);
            this.Name = "frmLayThongTinTuLandData";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLayThongTinTuLandData_FormClosing);
            this.Text = "Lấy thông tin từ phần mềm LandData";
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}

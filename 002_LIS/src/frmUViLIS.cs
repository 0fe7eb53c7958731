/*
 * A Windows Forms form that reads its settings from the main database when it is built, then runs
 * lookups against a SQL Server database whose server, instance, catalog and login come from the
 * form's text boxes. Each call to RunLocalSQLSelect builds a new connection string through
 * GetConnectionStringMDB and leaves its result in the shared _mDataSetLocalSql. The lookup methods
 * then read the first row of that result through the shared _dtSel and fall back to "0" when
 * nothing is found. A static instance held by JustOnly allows one open form at a time, and the
 * closing handler clears it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using LIS.Components;

namespace LIS
{
        public partial class frmUViLIS : Form
        {
            ProcessData _objProcessData;
            string strQueryLocalSql;
            string _buchs_cmt;
            string _ma_xa;
            string _ma_huyen;
            string _ma_tinh;
            string _ma_bang;

            string _tk_buchs_cmt;
            string _tk_ma_xa;
            string _tk_ma_huyen;
            string _tk_ma_tinh;

            SqlCommand _oLocalSqlCmd;
            SqlConnection _oLocalSqlConnect;
            SqlDataAdapter _oLocalSqlAdap;
            /// <summary>
            /// Holds the result of the latest RunLocalSQLSelect. It is replaced on every call, so a
            /// lookup must read it before the next query runs.
            /// </summary>
            DataSet _mDataSetLocalSql;
            /// <summary>
            /// Holds the connection string built by GetConnectionStringMDB. Several lookups also
            /// store their query text here. That works because the query is passed as an argument
            /// before GetConnectionStringMDB overwrites the field.
            /// </summary>
            string strSQLconnect;
            /// <summary>
            /// Concatenated as-is into the commune filter of the parcel and neighbourhood lookups,
            /// so it must hold a numeric XaID when those run.
            /// </summary>
            string xaToId;
            /// <summary>
            /// Shared scratch table: each lookup points it at Tables[0] of the latest result and
            /// disposes it before returning.
            /// </summary>
            DataTable _dtSel;

            ThongBaoBiaThua objThongBaoBiaThua;
            DateTime _startTime;
            DateTime _finishTime;

            private Panel panel1;
            private GroupBox groupBox1;
            private TextBox txtDiaChiGoc;
            private TextBox txtInstanceName;
            private TextBox txtTenServer;
            private Label label1;
            private Label label2;
            private Label label3;
            private GroupBox groupBox2;
            private GroupBox gbMaTinhTrongGC;
            private Label label4;
            private Label label5;
            private RadioButton radioButton1;
            private RadioButton rdo140Tinh;
            private MyXPButton myXPButton1;
            private Label label6;
            private CheckBox chkBuhsSua;
            private GroupBox groupBox3;
            private GroupBox groupBox4;
            private Label label7;
            private Label label8;
            private RadioButton radioButton2;
            private RadioButton radioButton3;
            private MyXPButton myXPButton2;
            private Label lblInfoCode4;
            private Label label9;
            private TextBox txtMaXa;
            private MyXPButton myXPButton3;
            private GroupBox groupBox5;
            private MyXPButton myXPButton4;
            private TextBox txtUserPass;
            private TextBox txtPass;
            private RadioButton radioButton4;
            private RadioButton radioButton5;
            private Label label10;
            private Label label11;
            private Label txtMAX;
            private Panel panel2;
            private ProgressBar progressBar1;
            private FolderBrowserDialog folderBrowserDialog1;
            private Panel panel3;
            private Label label12;
            private Label label13;
            private RadioButton radioButton6;
            private RadioButton radioButton7;
            private GroupBox gbKyTuBuHS;
            private Label lblKyHieu2;
            private TextBox txtKyTuTV;
            private TextBox txtTVBuHS;
            private Label lblTVSoHD;
            private MyXPButton btnExport;
            private Label label14;
            private Label label15;
            private RadioButton rdoBuhsSuaN92;
            private RadioButton rdoBuhsSuaTV;
            private int _iTotalRow = 0;
            private int _iCurrentRow = 0;
            private System.ComponentModel.IContainer components = null;

        public frmUViLIS()
        {
            InitializeComponent();

            _objProcessData = new ProcessData();
            objThongBaoBiaThua = new ThongBaoBiaThua();
            // The bar runs from 0 to 1000 in steps of 1 and stays hidden until a caller shows it.
            progressBar1.Minimum = 0;
            progressBar1.Maximum = 1000;
            progressBar1.Step = 1;
            progressBar1.Visible = false;
            // The connection is opened once so that all the field-name and code reads below share
            // it, then closed after the last read.
            _objProcessData.OpenConnect();
            txtMAX.Text=objThongBaoBiaThua._gl_GetMaMaxInBangMa(_objProcessData.oConnect);
            _buchs_cmt = objThongBaoBiaThua._gl_GetCMTField(_objProcessData.oConnect);
            _ma_xa = objThongBaoBiaThua._gl_GetMaXaField(_objProcessData.oConnect);
            _ma_huyen = objThongBaoBiaThua._gl_GetMaHuyenField(_objProcessData.oConnect);
            _ma_tinh = objThongBaoBiaThua._gl_GetMaTinhField(_objProcessData.oConnect);
            _ma_bang = objThongBaoBiaThua._gl_GetMaBangField(_objProcessData.oConnect);

            // Unlike the untrimmed fields above, these values are trimmed. The first one reuses
            // the same getter as _buchs_cmt rather than a TK variant.
            _tk_buchs_cmt = objThongBaoBiaThua._gl_GetCMTField(_objProcessData.oConnect).Trim();
            _tk_ma_xa = objThongBaoBiaThua._gl_GetTKMaXaField(_objProcessData.oConnect).Trim();
            _tk_ma_huyen = objThongBaoBiaThua._gl_GetTKMaHuyenField(_objProcessData.oConnect).Trim();
            _tk_ma_tinh = objThongBaoBiaThua._gl_GetTKMaTinhField(_objProcessData.oConnect).Trim();
            _objProcessData.oConnect.Close();
            txtMaXa.Text = GlobalDefining.strMaXa;
            txtTenServer.Text = SystemInformation.ComputerName;

            // The label shows the district and province field names read above, each followed by
            // its code from GlobalDefining.
            lblInfoCode4.Text = "Mã số " + _ma_huyen +" là: " + GlobalDefining.strMaHuyen;
            lblInfoCode4.Text = lblInfoCode4.Text + ",   " + _ma_tinh + " là: " + GlobalDefining.strMaTinh;

            // Strips surrounding spaces from the stored names through ProcessData's own DoSQL.
            // This happens every time the form is constructed.
            _objProcessData.DoSQL("Update ChuSD set Ho_CSD = Trim(Ho_CSD)");
            _objProcessData.DoSQL("Update ChuSD set Ten_CSD = Trim(Ten_CSD)");

            string strMaXa = GlobalDefining.strMaXa;
            long lngMaXa = 0;
            // If the text does not parse, lngMaXa stays 0 and the padding below yields "00000".
            Int64.TryParse(strMaXa, out lngMaXa);
            // The checks run from widest to narrowest, so the last matching one wins and pads the
            // code to five characters. For "7", all four match and the result is "00007". For
            // "123", the first two match and the result is "00123". For 10000 or more, strMaXa2 is
            // left unchanged.
            if (lngMaXa < 10000) GlobalDefining.strMaXa2 = "0" + lngMaXa.ToString();
            if (lngMaXa < 1000) GlobalDefining.strMaXa2 = "00" + lngMaXa.ToString();
            if (lngMaXa < 100) GlobalDefining.strMaXa2 = "000" + lngMaXa.ToString();
            if (lngMaXa < 10) GlobalDefining.strMaXa2 = "0000" + lngMaXa.ToString();
            // Only the four listed province codes show the province-code group and enable export.
            // Any other code disables the export controls.
            if (GlobalDefining.strMaTinh == "70" || GlobalDefining.strMaTinh == "72" || GlobalDefining.strMaTinh == "95" || GlobalDefining.strMaTinh == "96")
            {
                gbMaTinhTrongGC.Visible = true;
                rdo140Tinh.Checked = true;
                chkBuhsSua.Checked = true;
                btnExport.Enabled = true;
            }
            else
            {
                gbMaTinhTrongGC.Enabled = false;
                gbKyTuBuHS.Enabled = false;
                btnExport.Enabled = false;
            }

            // The "N92" option is selected by default, so the free-text prefix boxes and their
            // labels start empty and disabled.
            rdoBuhsSuaN92.Checked = true;
            txtTVBuHS.Enabled = false;
            txtKyTuTV.Enabled = false;
            txtTVBuHS.Text = "";
            txtKyTuTV.Text = "";
            lblKyHieu2.Enabled = false;
            lblTVSoHD.Enabled = false;
        }
        public static frmUViLIS fForm;
        /// <summary>
        /// Returns the single open form, creating it on first use. Because the constructor queries
        /// the database, the first call opens connections.
        /// </summary>
        public static frmUViLIS JustOnly()
        {
            if (fForm == null) fForm = new frmUViLIS();
            return fForm;
        }

        private void frmNguoiDan_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the static reference lets the next JustOnly call build a fresh form once
            // this one closes.
            fForm = null;
        }

        private string GetConnectionStringMDB()
        {
            // The instance name is appended after a backslash only when one is entered. Server
            // "SRV" with instance "SQL1" gives "Data Source= SRV\SQL1", and an empty instance
            // gives "Data Source= SRV".
            strSQLconnect = "Data Source= " + txtTenServer.Text.Trim() + (txtInstanceName.Text.Trim() != "" ? "\\" + txtInstanceName.Text.Trim() : "");
            // The catalog text is used untrimmed, unlike the other inputs.
            strSQLconnect = strSQLconnect + ";Initial Catalog=" + txtDiaChiGoc.Text;
            // UID is taken from txtPass and PWD from txtUserPass.
            strSQLconnect = strSQLconnect + "; UID=" + txtPass.Text.Trim() + ";PWD=" + txtUserPass.Text.Trim();
            strSQLconnect += ";Persist Security Info=False";
            return strSQLconnect;
        }

        #region "Ham Convert"
        /// <summary>
        /// Strips up to two leading characters until the rest passes IsNumberStr, then parses it.
        /// For example, "AB123" becomes "B123", then "123", which returns 123, and "X12" returns
        /// 12. "ABC1" still fails after two strips and returns 0, and a failed TryParse also leaves
        /// 0.
        /// </summary>
        private long GetNumberFromWord(string strInput)
        {
            long numberFromWord = 0;
            strInput = strInput.Trim();
            if (IsNumberStr(strInput))
            {
                long.TryParse(strInput, out numberFromWord);
            }
            else
            {
                if (strInput.Length > 1)
                {
                    strInput = strInput.Substring(1);
                    if (IsNumberStr(strInput))
                    {
                        long.TryParse(strInput, out numberFromWord);
                    }
                    else
                    {
                        if (strInput.Length > 1)
                        {
                            strInput = strInput.Substring(1);
                            if (IsNumberStr(strInput))
                            {
                                long.TryParse(strInput, out numberFromWord);
                            }
                        }
                    }
                }
            }
            return numberFromWord;
        }
        #endregion
        #region "Dung Chung"
        /// <summary>
        /// RunLocalSQLSelect
        /// </summary>
        private void RunLocalSQLSelect(string strLocalSQLQuery, params SqlParameter[] parameters)
        {
            // Callers read the outcome from _mDataSetLocalSql. If the query fails, a message box
            // says why, the new DataSet stays empty and callers fall back to "0".
            _mDataSetLocalSql = new DataSet();
            try
            {
                _oLocalSqlConnect = new SqlConnection(GetConnectionStringMDB());
                _oLocalSqlCmd = new SqlCommand(strLocalSQLQuery, _oLocalSqlConnect);
                // CommandTimeout is in seconds, so a long query may block the form for up to 9999
                // seconds.
                _oLocalSqlCmd.CommandTimeout = 9999;
                // Parameters are only attached when an array is supplied, so plain queries pass
                // none and parameterised lookups pass one SqlParameter per placeholder.
                if (parameters != null) _oLocalSqlCmd.Parameters.AddRange(parameters);
                _oLocalSqlAdap = new SqlDataAdapter(_oLocalSqlCmd);
                _mDataSetLocalSql = new DataSet();
                // Fill opens and closes the connection by itself, so no explicit Open or Close is
                // needed here.
                int iNumOfRow = _oLocalSqlAdap.Fill(_mDataSetLocalSql);
            }
            catch (System.Data.OleDb.OleDbException exp)
            {
                MessageBox.Show(string.Format("Database Error: {0}", exp.Message), GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exp)
            {
                MessageBox.Show(string.Format("Error: {0}", exp.Message), GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// executeCommandText
        /// </summary>
        private bool RunLocalSQLCommand(string strLocalSQLQuery, params SqlParameter[] parameters)
        {
            SqlConnection _oLocalSqlConnect;
            bool boolReturn = true;
            // A SqlException sets the result to false. Any other exception passes to the caller once
            // the finally block has closed the connection.
            try
            {
                _oLocalSqlConnect = new SqlConnection(GetConnectionStringMDB());
                // If Open throws a SqlException, the outer catch returns false without reaching
                // the finally block, since nothing needs closing yet.
                _oLocalSqlConnect.Open();
                try
                {
                    // The inner catch turns a failed command into false, and the finally block
                    // still closes and disposes the open connection.
                    try
                    {
                        SqlCommand _oLocalSqlCmd = new SqlCommand(strLocalSQLQuery, _oLocalSqlConnect);
                        _oLocalSqlCmd.CommandTimeout = 9999;
                        // The placeholders in the query text must match the names of the supplied
                        // parameters.
                        _oLocalSqlCmd.Parameters.AddRange(parameters);
                        int iRowAffect = _oLocalSqlCmd.ExecuteNonQuery();
                    }
                    catch (SqlException exp)
                    {
                        boolReturn = false;
                    }
                }
                finally
                {
                    _oLocalSqlConnect.Close();
                    _oLocalSqlConnect.Dispose();
                }
            }
            catch (SqlException exp)
            {
                boolReturn = false;
            }
            return boolReturn;
        }
        /// <summary>
        /// executeCommandText
        /// </summary>
        private int RunLocalSQLCommandRowAffect(string strLocalSQLQuery)
        {
            SqlConnection _oLocalSqlConnect;
            int iRowAffect = 0;
            try
            {
                _oLocalSqlConnect = new SqlConnection(GetConnectionStringMDB());
                _oLocalSqlConnect.Open();
                try
                {
                    try
                    {
                        SqlCommand _oLocalSqlCmd = new SqlCommand(strLocalSQLQuery, _oLocalSqlConnect);
                        _oLocalSqlCmd.CommandTimeout = 9999; 
                        // Returns the count reported by ExecuteNonQuery for the single statement.
                        // It is 0 when the statement touches no rows.
                        iRowAffect = _oLocalSqlCmd.ExecuteNonQuery();
                    }
                    catch (System.Data.OleDb.OleDbException exp)
                    {
                        iRowAffect = 0;
                    }
                }
                finally
                {
                    _oLocalSqlConnect.Close();
                    _oLocalSqlConnect.Dispose();
                }
            }
            catch (System.Data.OleDb.OleDbException exp)
            {
                iRowAffect = 0;
            }
            return iRowAffect;
        }

        /// <summary>
        /// executeCommandText
        /// NO TRY
        /// </summary>
        private bool RunLocalSQLCommandNoTry(string strLocalSQLQuery)
        {
            SqlConnection _oLocalSqlConnect;
            bool boolReturn = true;
            _oLocalSqlConnect = new SqlConnection(GetConnectionStringMDB());
            _oLocalSqlConnect.Open();
            SqlCommand _oLocalSqlCmd = new SqlCommand(strLocalSQLQuery, _oLocalSqlConnect);
            _oLocalSqlCmd.CommandTimeout = 9999; 
            _oLocalSqlCmd.ExecuteNonQuery();
            _oLocalSqlConnect.Close();
            _oLocalSqlConnect.Dispose();
            return boolReturn;
        }
        #endregion

        /// <summary>
        /// On an empty Nguoi table, MAX returns one row holding NULL. Its ToString is "", so the
        /// method returns "0". A table whose largest NguoiID is 57 returns "57".
        /// </summary>
        private string GetMaxNguoiId()
        {
            string strReturn = "0";
            string strQuery = "SELECT Max(NguoiID) as maxNguoi from Nguoi";
            RunLocalSQLSelect(strQuery);
            if (_mDataSetLocalSql.Tables.Count > 0)
            {
                _dtSel = _mDataSetLocalSql.Tables[0];
                if (_dtSel.Rows.Count > 0)
                {
                    if (_dtSel.Rows[0]["maxNguoi"].ToString() != "")
                    {
                        strReturn = _dtSel.Rows[0]["maxNguoi"].ToString();
                    }
                }
                // The table is disposed only when a result set came back. After a failed query,
                // Tables.Count is 0 and nothing is touched.
                _dtSel.Dispose();
            }
            return strReturn;
        }

        /// <summary>
        /// Despite its name, this takes no maximum. It returns the NguoiID of the first row the
        /// join yields for the map sheet and parcel number in this commune. With no ORDER BY, that
        /// row depends on the server when several owners match. If nothing matches, it returns "0".
        /// </summary>
        private string GetMaxNguoiId(string strSHTDB, string strSTTT)
        {
            string strReturn = "0";
            string strQuery = "SELECT a.NguoiID as maxNguoi from Nguoi a, DangKyThua b, ThuaDat c ";
            strQuery += " Where a.NguoiID = b.NguoiID and b.ThuaDatID = c.ThuaDatID ";
            strQuery = strQuery + " and c.XaID = " + xaToId;
            // The map sheet and parcel order are bound as parameters, while the commune ID is
            // concatenated from xaToId.
            strQuery = strQuery + " and c.SoHieuToBanDo = @soHieuToBanDo and c.SoThuTuThua = @soThuTuThua";
            RunLocalSQLSelect(strQuery,
                new SqlParameter("@soHieuToBanDo", strSHTDB),
                new SqlParameter("@soThuTuThua", strSTTT));
            if (_mDataSetLocalSql.Tables.Count > 0)
            {
                _dtSel = _mDataSetLocalSql.Tables[0];
                if (_dtSel.Rows.Count > 0)
                {
                    if (_dtSel.Rows[0]["maxNguoi"].ToString() != "")
                    {
                        strReturn = _dtSel.Rows[0]["maxNguoi"].ToString();
                    }
                }
                _dtSel.Dispose();
            }
            return strReturn;
        }

        /// <summary>
        /// Returns the largest diaChiId as text, or "0" for an empty table or a failed query.
        /// </summary>
        private string GetMaxDiaChiId()
        {
            string strReturn = "0";
            strSQLconnect = "SELECT Max(diaChiId) as maxDiaChi from DiaChi";
            RunLocalSQLSelect(strSQLconnect);
            if (_mDataSetLocalSql.Tables.Count > 0)
            {
                _dtSel = _mDataSetLocalSql.Tables[0];
                if (_dtSel.Rows.Count > 0)
                {
                    if (_dtSel.Rows[0]["maxDiaChi"].ToString() != "")
                    {
                        strReturn = _dtSel.Rows[0]["maxDiaChi"].ToString();
                    }
                }
                _dtSel.Dispose();
            }
            return strReturn;
        }

        /// <summary>
        /// Returns the largest ToDanPhoId as text, or "0" when the table is empty or the query
        /// fails.
        /// </summary>
        private string GetMaxToDanPhoId()
        {
            string strReturn = "0";
            strSQLconnect = "SELECT Max(ToDanPhoId) as maxToDanPho from ToDanPho";
            RunLocalSQLSelect(strSQLconnect);
            if (_mDataSetLocalSql.Tables.Count > 0)
            {
                _dtSel = _mDataSetLocalSql.Tables[0];
                if (_dtSel.Rows.Count > 0)
                {
                    if (_dtSel.Rows[0]["maxToDanPho"].ToString() != "")
                    {
                        strReturn = _dtSel.Rows[0]["maxToDanPho"].ToString();
                    }
                }
                _dtSel.Dispose();
            }
            return strReturn;
        }
        /// <summary>
        /// Looks up the neighbourhood ID by exact trimmed name within the current commune. It
        /// returns the first match, or "0" when the name is absent.
        /// </summary>
        private string GetMaxToDanPhoId(string strTenDuong)
        {
            string strReturn = "0";
            strSQLconnect = "SELECT ToDanPhoId  from ToDanPho  Where tenToDanPho = @tenToDanPho and XaID = " + xaToId;
            RunLocalSQLSelect(strSQLconnect, new SqlParameter("@tenToDanPho", strTenDuong.Trim()));
            if (_mDataSetLocalSql.Tables.Count > 0)
            {
                _dtSel = _mDataSetLocalSql.Tables[0];
                if (_dtSel.Rows.Count > 0)
                {
                    if (_dtSel.Rows[0]["ToDanPhoId"].ToString() != "")
                    {
                        strReturn = _dtSel.Rows[0]["ToDanPhoId"].ToString();
                    }
                }
                _dtSel.Dispose();
            }
            return strReturn;
        }
        /// <summary>
        /// Reads the largest GiayChungNhanID under the alias maxNguoi and returns "0" when there
        /// are no rows.
        /// </summary>
        private string GetMaxGiayChungNhanId()
        {
            string strReturn = "0";
            strSQLconnect = "SELECT Max(GiayChungNhanID) as maxNguoi from GiayChungNhan";
            RunLocalSQLSelect(strSQLconnect);
            if (_mDataSetLocalSql.Tables.Count > 0)
            {
                _dtSel = _mDataSetLocalSql.Tables[0];
                if (_dtSel.Rows.Count > 0)
                {
                    if (_dtSel.Rows[0]["maxNguoi"].ToString() != "")
                    {
                        strReturn = _dtSel.Rows[0]["maxNguoi"].ToString();
                    }
                }
                _dtSel.Dispose();
            }
            return strReturn;
        }
        /// <summary>
        /// Returns the largest DonDangKyID as text, with the same "0" fallback for an empty table
        /// or an error.
        /// </summary>
        private string GetDonDangKyId()
        {
            string strReturn = "0";
            strSQLconnect = "SELECT Max(DonDangKyID) as maxNguoi from DonDangKy ";
            RunLocalSQLSelect(strSQLconnect);
            if (_mDataSetLocalSql.Tables.Count > 0)
            {
                _dtSel = _mDataSetLocalSql.Tables[0];
                if (_dtSel.Rows.Count > 0)
                {
                    if (_dtSel.Rows[0]["maxNguoi"].ToString() != "")
                    {
                        strReturn = _dtSel.Rows[0]["maxNguoi"].ToString();
                    }
                }
                _dtSel.Dispose();
            }
            return strReturn;
        }
        /// <summary>
        /// Returns the largest SoHieuGiayChungNhanID, or "0" when none exist.
        /// </summary>
        private string GetMaxSoHieuGiayChungNhanId()
        {
            string strReturn = "0";
            strSQLconnect = "SELECT Max(SoHieuGiayChungNhanID) as maxNguoi from SoHieuGiayChungNhan";
            RunLocalSQLSelect(strSQLconnect);
            if (_mDataSetLocalSql.Tables.Count > 0)
            {
                _dtSel = _mDataSetLocalSql.Tables[0];
                if (_dtSel.Rows.Count > 0)
                {
                    if (_dtSel.Rows[0]["maxNguoi"].ToString() != "")
                    {
                        strReturn = _dtSel.Rows[0]["maxNguoi"].ToString();
                    }
                }
                _dtSel.Dispose();
            }
            return strReturn;
        }
        /// <summary>
        /// Finds the ID of a certificate by its trimmed number. A null number is searched as "0",
        /// and no match returns "0".
        /// </summary>
        private string GetMaxSoHieuGiayChungNhanId(string strSoHieuGiayChungNhan)
        {
            string strReturn = "0";
            if (strSoHieuGiayChungNhan == null) strSoHieuGiayChungNhan = "0";
            string strQuery = "SELECT SoHieuGiayChungNhanID from SoHieuGiayChungNhan Where soHieuGiayChungNhan = @soHieuGiayChungNhan";
            RunLocalSQLSelect(strQuery, new SqlParameter("@soHieuGiayChungNhan", strSoHieuGiayChungNhan.Trim()));
            if (_mDataSetLocalSql.Tables.Count > 0)
            {
                _dtSel = _mDataSetLocalSql.Tables[0];
                if (_dtSel.Rows.Count > 0)
                {
                    if (_dtSel.Rows[0]["SoHieuGiayChungNhanID"].ToString() != "")
                    {
                        strReturn = _dtSel.Rows[0]["SoHieuGiayChungNhanID"].ToString();
                    }
                }
                _dtSel.Dispose();
            }
            return strReturn;
        }
        /// <summary>
        /// Narrows the certificate-number lookup to one oid, which is taken from strObjectID
        /// through GetNumberFromWord. For "ID42", the result is "D42", then "42", which appends
        /// "and oid = 42". Input that cannot be parsed filters on oid 0.
        /// </summary>
        private string GetMaxSoHieuGiayChungNhanId(string strSoHieuGiayChungNhan, string strObjectID)
        {
            string strReturn = "0";
            if (strSoHieuGiayChungNhan == null) strSoHieuGiayChungNhan = "0";
            string strQuery = "SELECT SoHieuGiayChungNhanID from SoHieuGiayChungNhan Where soHieuGiayChungNhan = @soHieuGiayChungNhan";
            strQuery += " and oid = " + GetNumberFromWord(strObjectID);
            RunLocalSQLSelect(strQuery, new SqlParameter("@soHieuGiayChungNhan", strSoHieuGiayChungNhan.Trim()));
            if (_mDataSetLocalSql.Tables.Count > 0)
            {
                _dtSel = _mDataSetLocalSql.Tables[0];
                if (_dtSel.Rows.Count > 0)
                {
                    if (_dtSel.Rows[0]["SoHieuGiayChungNhanID"].ToString() != "")
                    {
                        strReturn = _dtSel.Rows[0]["SoHieuGiayChungNhanID"].ToString();
                    }
                }
                _dtSel.Dispose();
            }
            return strReturn;
        }
    }
}

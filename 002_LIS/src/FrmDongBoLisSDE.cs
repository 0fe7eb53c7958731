/*
 * Copies owner and parcel attributes from a SQL Server attribute database into a per-commune
 * parcel table in a second database. That second database is the one named in txtCSDL2, and the
 * table sits under its sde schema. Connection strings are rebuilt from the form's text boxes on
 * every call. Reads go through ExcuteCommand into the shared objDataset field against the database
 * in txtCSDL, while every write opens its own connection to the txtCSDL2 database through
 * ExcuteCommandNotData_LIS. The sync button resolves the commune code to an XaID and runs
 * UpdateData, which sends one parameterised UPDATE per owner-parcel row, keyed by map sheet,
 * parcel number and commune code; for one province code, Update_Status_GCN follows it. Checkboxes
 * choose which columns each UPDATE sets, lookup helpers return fallback strings instead of
 * throwing, and a failed UPDATE raises an exception that ends the run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LIS.Components;
using System.Data.SqlClient;
using System.Data.OleDb;




namespace LIS
{
    /// <summary>
    /// Single-instance form: JustOnly hands out the one live instance and the FormClosing handler
    /// clears it. Reads and writes share instance fields (objDataset, objTable, strSql,
    /// strConnect), and each query replaces what the previous one left in them, so calls must not
    /// overlap.
    /// </summary>
    public class FrmDongBoLisSDE : Form
    {
        
     
        //----------------BIẾN CẤP TỈNH----------------------------------------
        private ProcessData objPD = new ProcessData();
        
        /// <summary>
        /// strSql holds the UPDATE text being assembled for the current row in the update passes.
        /// strConnect holds whichever connection string getConnect or getConnect_LIS built last, so
        /// its value depends on which of them ran most recently.
        /// </summary>
        private string strSql, strConnect;
        /// <summary>
        /// Filled once in the constructor from objMedia lookups over objPD's connection.
        /// </summary>
        private string strMaTinh, strMaHuyen, strMaXaGoc, strDBLIS, strDBSDE, strTenTinh;

        /// <summary>
        /// Command, connection and adapter of the latest ExcuteCommand call; each call replaces
        /// them.
        /// </summary>
        SqlCommand objSqlCommand;
        SqlConnection objSqlConnect;
        SqlDataAdapter objSqlAdapter;
        /// <summary>
        /// Result of the latest ExcuteCommand call. Each call replaces it with a new DataSet, so a
        /// caller must read it before issuing another query. An empty Tables collection means the
        /// query failed.
        /// </summary>
        DataSet objDataset;

        /// <summary>
        /// The single open instance, or null when none is open; the FormClosing handler sets it
        /// back to null.
        /// </summary>
        public static FrmDongBoLisSDE fForm;

        /// <summary>
        /// Source of the province name, region codes and database names read in the constructor.
        /// </summary>
        private A.Mediaman objMedia = new A.Mediaman();

        /// <summary>
        /// Query text of the latest lookup helper.
        /// </summary>
        private string stQuery;
        /// <summary>
        /// strMaXa is numeric text that is concatenated into the XaID filter of the read queries.
        /// strMaSoXa is the commune code exactly as it came from the text box or the global
        /// setting; only the text-box value is trimmed.
        /// </summary>
        private string strMaXa, strMaSoXa;
        /// <summary>
        /// Table of the latest lookup. The update passes walk the rows this field held when their
        /// loop started, and helpers called inside the loop reassign and dispose the field without
        /// affecting that walk.
        /// </summary>
        private DataTable objTable;

        private Panel panel1;
        private ProgressBar prbar;
        private Panel panel3;
        private GroupBox groupBox3;
        private TextBox txtCSDL;
        private TextBox txtSQLServer;
        private TextBox txtServerName;
        private Label label2;
        private Label label1;
        private Label label72;
        private GroupBox groupBox2;
        private MyXPButton btnChuyenSangVILIS;
        private GroupBox groupBox1;
        private MyXPButton btnTestConnect;
        private TextBox txtPassword;
        private TextBox txtUsername;
        private RadioButton rbSQL;
        private RadioButton rbWindows;
        private Label label4;
        private Label label3;
        private Label lblTieuDe;
        private Panel panel2;
        private TextBox txtCSDL2;
        private CheckBox chkDiaChi;
        private CheckBox chkHoTen;
        private Label label5;
        private TextBox txtMaXa;
        private CheckBox chkDienTich;
        private CheckBox chkDienTichPhapLy;
        private CheckBox chkToCuThuaCu;
        private CheckBox chkDaCapGCN;
        private Panel panel6;
        private CheckBox chkTDSDD;
        private CheckBox chkDTSD;
        private Label label6;

        /// <summary>
        /// Rows processed since the progress bar last wrapped. Every update pass shares this
        /// counter, and a pass does not reset it when it ends, so where a later pass wraps depends
        /// on what the earlier one left.
        /// </summary>
        int itemCount = 0;

        /// <summary>
        /// Designer component container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sets the progress bar to a 0..1000 range, overriding the designer values, and hides it
        /// until a sync runs. objPD.OpenConnect must come before the objMedia lookups, because they
        /// all read through objPD.oConnect; the connection is closed once they are done.
        /// </summary>
        public FrmDongBoLisSDE()
        {
            InitializeComponent();
            prbar.Minimum = 0;
            prbar.Maximum = 1000;
            prbar.Step = 1;
            prbar.Visible = false;
            objPD.OpenConnect();

            lblTieuDe.Text = objMedia.tenTinh(objPD.oConnect);
            strMaTinh = objMedia.maTinh(objPD.oConnect);
            strMaHuyen = objMedia.maHuyen(objPD.oConnect);
            strMaXaGoc = objMedia.maXa(objPD.oConnect);
            strDBLIS = objMedia.DBlis(objPD.oConnect);

            strDBSDE = objMedia.DBsde(objPD.oConnect);
            strTenTinh = objMedia.tenTinh(objPD.oConnect);


            objPD.oConnect.Close();

            // The commune code box starts from the global code. If the user clears it, the sync
            // button falls back to that same global value.
            txtMaXa.Text = GlobalDefining.strMaXa;
            // Only the machine part of the server address is prefilled. getConnect appends "\" and
            // the instance name from txtSQLServer to it, when one is given.
            txtServerName.Text = SystemInformation.ComputerName;
        }

        /// <summary>
        /// Returns the open instance, creating one only when none exists or the previous one has
        /// closed. The constructor, and with it the settings lookups, therefore runs once per
        /// opened form.
        /// </summary>
        public static FrmDongBoLisSDE JustOnly()
        {
            if (fForm == null)
                fForm = new FrmDongBoLisSDE();
            return fForm;
        }
        /// <summary>
        /// Clearing the static reference lets the next JustOnly call build a fresh form instead of
        /// returning the closed one.
        /// </summary>
        private  void FrmCauHinhMayChu_FormClosing(object sender, FormClosingEventArgs e)
        {
            fForm = null;
        }
        /// <summary>
        /// Builds a SQL Server login string for the database named in txtCSDL. The instance name is
        /// appended after a backslash only when txtSQLServer is not blank: server "PC01" with
        /// instance "SQL2005" gives "Data Source= PC01\SQL2005", and an empty instance gives "Data
        /// Source= PC01". ExcuteCommand, ExcuteCommandNotData and the first connection test use it.
        /// </summary>
        private  string  getConnect()
        {
            //Data Source=server_name;Initial Catalog=database_name; User ID=user_name;Pwd=password
            strConnect = "Data Source= " + txtServerName.Text.Trim() + (txtSQLServer.Text.Trim() != "" ? "\\" + txtSQLServer.Text.Trim() : "");
            strConnect = strConnect + ";Initial Catalog=" + txtCSDL.Text;
            // User and password are trimmed before they are added.
            strConnect = strConnect + "; UID=" + txtUsername.Text.Trim() + ";PWD=" + txtPassword.Text.Trim();
            strConnect += ";Persist Security Info=False";
            return strConnect;
        }

        /// <summary>
        /// Same layout as getConnect, but with the database taken from txtCSDL2, whose designer
        /// default is "SDE". Every ExcuteCommandNotData_LIS write and the second connection test
        /// use it, with the same server, instance, user and password as the other database.
        /// </summary>
        private string getConnect_LIS()
        {
            //Data Source=server_name;Initial Catalog=database_name; User ID=user_name;Pwd=password
            strConnect = "Data Source= " + txtServerName.Text.Trim() + (txtSQLServer.Text.Trim() != "" ? "\\" + txtSQLServer.Text.Trim() : "");
            strConnect = strConnect + ";Initial Catalog=" + txtCSDL2.Text;
            strConnect = strConnect + "; UID=" + txtUsername.Text.Trim() + ";PWD=" + txtPassword.Text.Trim();
            strConnect += ";Persist Security Info=False";
            return strConnect;
        }
        /// <summary>
        /// Runs a query against the txtCSDL database and leaves the rows in objDataset.
        /// SqlDataAdapter.Fill opens the closed connection and closes it again, so no explicit Open
        /// is needed. Errors are shown in a message box and not rethrown; objDataset then stays an
        /// empty DataSet, which is why callers test Tables.Count before reading.
        /// </summary>
        private void ExcuteCommand(string  strSqlCommand, params SqlParameter[] arrParams)
        {
            // Reset before the try, so that a failure anywhere below leaves an empty result rather
            // than the previous query's rows.
            objDataset = new DataSet();
            try
            {
                objSqlConnect = new SqlConnection(getConnect());

                objSqlCommand = new SqlCommand(strSqlCommand, objSqlConnect);
                // Parameters are attached as given; with no arguments the array is empty and
                // nothing is added.
                objSqlCommand.Parameters.AddRange(arrParams);
                objSqlAdapter = new SqlDataAdapter(objSqlCommand);

                objDataset = new DataSet();
                int adap = objSqlAdapter.Fill(objDataset);
            }
            catch (OleDbException oleEx)
            {
                DialogResult result = MessageBox.Show(string.Format("Database Error: {0}", oleEx.Message), GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Any failure not caught above lands here, and the caller continues with the empty
                // DataSet.
                MessageBox.Show(string.Format("Error: {0}", ex.Message), GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs a statement with no result set against the txtCSDL database and reports success as
        /// a bool instead of throwing. A failed open and a failed statement both give false. When
        /// the statement fails, the inner catch keeps control inside the outer try, so the
        /// connection is still closed.
        /// </summary>
        private bool ExcuteCommandNotData(string strSqlCommand)
        {
            SqlConnection objConnect;
            bool isSuccess = true;
            try
            {
                objConnect = new SqlConnection(getConnect());
                objConnect.Open();
                SqlCommand objSqlCommand = new SqlCommand(strSqlCommand, objConnect);
                try
                {
                    int adap = objSqlCommand.ExecuteNonQuery();
                }
                catch
                {
                    isSuccess = false;
                }
                objConnect.Close();
                objConnect.Dispose();
            }
            catch
            {
                isSuccess = false;
            }
            return isSuccess;
        }


        
        /// <summary>
        /// String-only counterpart of the parameterised write below, run against the txtCSDL2
        /// database; a failure likewise returns false.
        /// </summary>
        private bool ExcuteCommandNotData_LIS(string strSqlCommand)
        {
            SqlConnection objConnect;
            bool isSuccess = true;
            try
            {
                objConnect = new SqlConnection(getConnect_LIS());
                objConnect.Open();
                SqlCommand objSqlCommand = new SqlCommand(strSqlCommand, objConnect);
                try
                {
                    int adap = objSqlCommand.ExecuteNonQuery();
                }
                catch
                {
                    isSuccess = false;
                }
                objConnect.Close();
                objConnect.Dispose();
            }
            catch
            {
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Parameterised form of the target-database write used by every update pass. A failed row
        /// returns false, and the callers stop there so that the run reports the failure.
        /// </summary>
        private bool ExcuteCommandNotData_LIS(string strSqlCommand, params SqlParameter[] arrParams)
        {
            SqlConnection objConnect;
            bool isSuccess = true;
            try
            {
                // Every call opens a new connection, so an update pass opens and closes one
                // connection per row it writes.
                objConnect = new SqlConnection(getConnect_LIS());
                objConnect.Open();
                SqlCommand objSqlCommand = new SqlCommand(strSqlCommand, objConnect);
                objSqlCommand.Parameters.AddRange(arrParams);
                try
                {
                    int adap = objSqlCommand.ExecuteNonQuery();
                }
                catch
                {
                    isSuccess = false;
                }
                objConnect.Close();
                objConnect.Dispose();
            }
            catch
            {
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Returns the largest NguoiID as text, or "0" when the table is empty or the query failed.
        /// Example: IDs 3, 8 and 15 give "15".
        /// </summary>
        private string getNguoiID()
        {
            string sstt = "0";
            stQuery = "SELECT Max(NguoiID) as maxNguoi from Nguoi";
            ExcuteCommand(stQuery);
            // No table means ExcuteCommand reported an error, so the default "0" is returned.
            if (objDataset.Tables.Count > 0)
            {
                objTable = objDataset.Tables[0];
                if (objTable.Rows.Count > 0)
                {
                    // MAX over an empty table still returns one row, with a NULL value. ToString
                    // turns that NULL into "", so this check keeps "0".
                    if (objTable.Rows[0]["maxNguoi"].ToString() != "")
                    {
                        sstt = objTable.Rows[0]["maxNguoi"].ToString();
                    }
                }
                objTable.Dispose();

            }
            return sstt;
        }

        /// <summary>
        /// Same pattern as getNguoiID, over GiayChungNhanID; the column alias maxNguoi is reused
        /// when the value is read back.
        /// </summary>
        private string getGiayChungNhanID()
        {
            string sstt = "0";
            stQuery = "SELECT Max(GiayChungNhanID) as maxNguoi from GiayChungNhan";
            ExcuteCommand(stQuery);
            if (objDataset.Tables.Count > 0)
            {
                objTable = objDataset.Tables[0];
                if (objTable.Rows.Count > 0)
                {
                    if (objTable.Rows[0]["maxNguoi"].ToString() != "")
                    {
                        sstt = objTable.Rows[0]["maxNguoi"].ToString();
                    }
                }
                objTable.Dispose();

            }
            return sstt;
        }

        /// <summary>
        /// Same pattern as getNguoiID, over SoHieuGiayChungNhanID.
        /// </summary>
        private string getSoHieuGiayChungNhanID()
        {
            string sstt = "0";
            stQuery = "SELECT Max(SoHieuGiayChungNhanID) as maxNguoi from SoHieuGiayChungNhan";
            ExcuteCommand(stQuery);
            if (objDataset.Tables.Count > 0)
            {
                objTable = objDataset.Tables[0];
                if (objTable.Rows.Count > 0)
                {
                    if (objTable.Rows[0]["maxNguoi"].ToString() != "")
                    {
                        sstt = objTable.Rows[0]["maxNguoi"].ToString();
                    }
                }
                objTable.Dispose();

            }
            return sstt;
        }

        /// <summary>
        /// Finds the ID of a certificate serial, or "0" when none matches. A null serial is sent as
        /// "", and when several rows match, the first row returned wins.
        /// </summary>
        private string getSoHieuGiayChungNhanID(string stVal)
        {
            string sstt = "0";
            stQuery = "SELECT SoHieuGiayChungNhanID from SoHieuGiayChungNhan Where soHieuGiayChungNhan = @giaTri";
            ExcuteCommand(stQuery, new SqlParameter("@giaTri", stVal ?? ""));
            if (objDataset.Tables.Count > 0)
            {
                objTable = objDataset.Tables[0];
                if (objTable.Rows.Count > 0)
                {
                    if (objTable.Rows[0]["SoHieuGiayChungNhanID"].ToString() != "")
                    {
                        sstt = objTable.Rows[0]["SoHieuGiayChungNhanID"].ToString();
                    }
                }
                objTable.Dispose();

            }
            return sstt;
        }


        /// <summary>
        /// True when at least one SoHieuGiayChungNhan row carries the given serial; a null serial
        /// is looked up as the empty string. A failed query also yields false.
        /// </summary>
        private bool isExistSohieu(string stVal)
        {
            bool isYes = false;
            stQuery = "SELECT SoHieuGiayChungNhanID from SoHieuGiayChungNhan Where soHieuGiayChungNhan = @giaTri";
            ExcuteCommand(stQuery, new SqlParameter("@giaTri", stVal ?? ""));
            if (objDataset.Tables.Count > 0)
            {
                objTable = objDataset.Tables[0];
                if (objTable.Rows.Count > 0)
                {
                    isYes = true;
                }
                objTable.Dispose();

            }
            return isYes;
        }

        /// <summary>
        /// Same test against GiayChungNhan.soPhatHanh; a failed query also yields false.
        /// </summary>
        private bool isExistGCN(string stVal)
        {
            bool isYes = false;
            stQuery = "SELECT GiayChungNhanID from GiayChungNhan Where soPhatHanh = @giaTri";
            ExcuteCommand(stQuery, new SqlParameter("@giaTri", stVal ?? ""));
            if (objDataset.Tables.Count > 0)
            {
                objTable = objDataset.Tables[0];
                if (objTable.Rows.Count > 0)
                {
                    isYes = true;
                }
                objTable.Dispose();

            }
            return isYes;
        }


        /// <summary>
        /// Same test against SoVaoSoGiayChungNhan.soVaoSo.
        /// </summary>
        private bool isExistSoVaoSo(string stVal)
        {
            bool isYes = false;
            stQuery = "SELECT SoVaoSoGiayChungNhanID from SoVaoSoGiayChungNhan Where soVaoSo = @giaTri";
            ExcuteCommand(stQuery, new SqlParameter("@giaTri", stVal ?? ""));
            if (objDataset.Tables.Count > 0)
            {
                objTable = objDataset.Tables[0];
                if (objTable.Rows.Count > 0)
                {
                    isYes = true;
                }
                objTable.Dispose();

            }
            return isYes;
        }

        /// <summary>
        /// Same pattern as getNguoiID, over ThuaDatID, with the alias maxThua.
        /// </summary>
        private string getThuaDatID()
        {
            string sstt = "0";
            stQuery = "SELECT Max(ThuaDatID) as maxThua from ThuaDat";
            ExcuteCommand(stQuery);
            if (objDataset.Tables.Count > 0)
            {
                objTable = objDataset.Tables[0];
                if (objTable.Rows.Count > 0)
                {
                    if (objTable.Rows[0]["maxThua"].ToString() != "")
                    {
                        sstt = objTable.Rows[0]["maxThua"].ToString();
                    }
                }
                objTable.Dispose();

            }
            return sstt;
        }

        /// <summary>
        /// Same pattern as getNguoiID, over SoVaoSoGiayChungNhanID.
        /// </summary>
        private string getSoVaoSoGiayChungNhanID()
        {
            string sstt = "0";
            stQuery = "SELECT Max(SoVaoSoGiayChungNhanID) as maxNguoi from SoVaoSoGiayChungNhan";
            ExcuteCommand(stQuery);
            if (objDataset.Tables.Count > 0)
            {
                objTable = objDataset.Tables[0];
                if (objTable.Rows.Count > 0)
                {
                    if (objTable.Rows[0]["maxNguoi"].ToString() != "")
                    {
                        sstt = objTable.Rows[0]["maxNguoi"].ToString();
                    }
                }
                objTable.Dispose();

            }
            return sstt;
        }

        /// <summary>
        /// ID of the first SoVaoSoGiayChungNhan row with the given entry number, or "0" when none
        /// matches or the query fails.
        /// </summary>
        private string getSoVaoSoGiayChungNhanID(string stVal)
        {
            string sstt = "0";
            stQuery = "SELECT SoVaoSoGiayChungNhanID from SoVaoSoGiayChungNhan Where SoVaoSo = @giaTri";
            ExcuteCommand(stQuery, new SqlParameter("@giaTri", stVal ?? ""));
            if (objDataset.Tables.Count > 0)
            {
                objTable = objDataset.Tables[0];
                if (objTable.Rows.Count > 0)
                {
                    if (objTable.Rows[0]["SoVaoSoGiayChungNhanID"].ToString() != "")
                    {
                        sstt = objTable.Rows[0]["SoVaoSoGiayChungNhanID"].ToString();
                    }
                }

                objTable.Dispose();

            }
            return sstt;
        }

        /// <summary>
        /// Returns everything after the first seven characters: "123456789" gives "89", and a value
        /// of seven characters or fewer gives "". The argument must not be null, since its Length
        /// is read directly.
        /// </summary>
        private string getSoThua(string sThua)
        {
            string str = "";
            if (sThua.Length > 7)
            {
                str = sThua.Substring(7);
            }

            return str;
        }

        /// <summary>
        /// Maps a land-origin code to its LoaiNguonGocSuDungDatID. The descending order makes the
        /// highest ID win when a code occurs more than once. An unmatched code, a null code or a
        /// failed query returns "32".
        /// </summary>
        private string getMaNguonGocSD(string sNguon)
        {
            string str = "32";
            stQuery = "Select LoaiNguonGocSuDungDatID From LoaiNguonGocSuDungDat Where MaNguonGocSuDungDat = @ma";
            stQuery += " order by LoaiNguonGocSuDungDatID desc ";
            ExcuteCommand(stQuery, new SqlParameter("@ma", sNguon ?? ""));
            if (objDataset.Tables.Count > 0)
            {
                objTable = objDataset.Tables[0];
                if (objTable.Rows.Count > 0)
                {
                    if (objTable.Rows[0]["LoaiNguonGocSuDungDatID"].ToString() != "")
                    {
                        str = objTable.Rows[0]["LoaiNguonGocSuDungDatID"].ToString();
                    }
                }
                objTable.Dispose();

            }
            return str;
        }

        /// <summary>
        /// Maps a purpose symbol to its LoaiMucDichSuDungID, returning "273" when nothing matches
        /// or the query fails. With no ORDER BY, the row picked among duplicates is whichever the
        /// server returns first.
        /// </summary>
        private string getMaLoaiMDSD(string sMucDich)
        {
            string str = "273";
            stQuery = "Select LoaiMucDichSuDungID From LoaiMucDichSuDung Where KyHieuMucDich = @ma";
            ExcuteCommand(stQuery, new SqlParameter("@ma", sMucDich ?? ""));
            if (objDataset.Tables.Count > 0)
            {
                objTable = objDataset.Tables[0];
                if (objTable.Rows.Count > 0)
                {
                    if (objTable.Rows[0]["LoaiMucDichSuDungID"].ToString() != "")
                    {
                        str = objTable.Rows[0]["LoaiMucDichSuDungID"].ToString();
                    }
                }
                objTable.Dispose();

            }
            return str;
        }

        /// <summary>
        /// Same pattern as getNguoiID, over DaMucDichSuDungID.
        /// </summary>
        private string getDaMucDichSuDungID()
        {
            string sstt = "0";
            stQuery = "SELECT Max(DaMucDichSuDungID) as maxNguoi from DaMucDichSuDung";
            ExcuteCommand(stQuery);
            if (objDataset.Tables.Count > 0)
            {
                objTable = objDataset.Tables[0];
                if (objTable.Rows.Count > 0)
                {
                    if (objTable.Rows[0]["maxNguoi"].ToString() != "")
                    {
                        sstt = objTable.Rows[0]["maxNguoi"].ToString();
                    }
                }
                objTable.Dispose();

            }
            return sstt;
        }

        /// <summary>
        /// Looks up the XaID of a commune code. The code is compared as an integer on both sides,
        /// so "00123" and "123" find the same commune. Text that is not a number becomes 0, which
        /// matches only a MaXa that casts to 0; with no match the result stays "0".
        /// </summary>
        private string getXaID(string sXaMa)
        {
            string sstt = "0";
            int iMa = 0;
            int.TryParse(sXaMa, out iMa);
            stQuery = "Select XaID From Xa Where CAST(MaXa AS INT) = " + iMa + "";
            ExcuteCommand(stQuery);
            if (objDataset.Tables.Count > 0)
            {
                objTable = objDataset.Tables[0];
                if (objTable.Rows.Count > 0)
                {
                    if (objTable.Rows[0]["XaID"].ToString() != "")
                    {
                        sstt = objTable.Rows[0]["XaID"].ToString();
                    }
                }
                objTable.Dispose();

            }
            return sstt;
        }

        /// <summary>
        /// Same integer match as getXaID, but returns TenXa. The fallback is the string "0", not an
        /// empty name.
        /// </summary>
        private string getTenXa(string sXaMa)
        {
            string sstt = "0";
            int iMa = 0;
            int.TryParse(sXaMa, out iMa);
            stQuery = "Select TenXa From Xa Where CAST(MaXa AS INT) = " + iMa + "";
            ExcuteCommand(stQuery);
            if (objDataset.Tables.Count > 0)
            {
                objTable = objDataset.Tables[0];
                if (objTable.Rows.Count > 0)
                {
                    if (objTable.Rows[0]["TenXa"].ToString() != "")
                    {
                        sstt = objTable.Rows[0]["TenXa"].ToString();
                    }
                }
            }
            return sstt;
        }


     
        /// <summary>
        /// Opens and closes a connection to each database in turn. The second test runs only when
        /// the first succeeds, so a failure message about the first database says nothing about the
        /// second.
        /// </summary>
        private void btnTestConnect_Click(object sender, EventArgs e)
        {
            strConnect = getConnect();
            try
            {
               
                objSqlConnect = new SqlConnection(strConnect);
                objSqlConnect.Open();
                objSqlConnect.Close();

                // strConnect now holds the txtCSDL2 string until the next getConnect call
                // overwrites it.
                strConnect = getConnect_LIS();
                try
                {
                    objSqlConnect = new SqlConnection(strConnect);
                    objSqlConnect.Open();
                    objSqlConnect.Close();

                    MessageBox.Show("Ket noi duoc voi co so du lieu ViLis (LIS + SDE)", GlobalDefining.messCaption);
                }
                catch
                {
                    MessageBox.Show("Khong ket noi duoc co so du lieu SDE, vui long kiem tra lai", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                MessageBox.Show("Khong ket noi duoc co so ViLis, vui long kiem tra lai", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs the sync only when the name box or the address box is ticked. With both clear the
        /// click does nothing, even if other columns are ticked.
        /// </summary>
        private void btnChuyenSangVILIS_Click(object sender, EventArgs e)
        {
            if (chkDiaChi.Checked || chkHoTen.Checked)
            {
                prbar.Visible = true;
                strConnect = getConnect();
                
                try
                {
                    objSqlConnect = new SqlConnection(strConnect);
                    // This connection to the txtCSDL database only proves the server is reachable;
                    // the passes below open their own connections for every query and every write.
                    objSqlConnect.Open();
                    // strMaXa receives the XaID of the chosen commune and strMaSoXa its code, by
                    // which UpdateData and Update_Status_GCN address the target table and rows.
                    if (txtMaXa.Text != "")
                    {
                        strMaSoXa = txtMaXa.Text.Trim();
                        // An unknown code yields "0", so UpdateData filters on c.XaID = 0 and the
                        // completion message still appears.
                        strMaXa = getXaID(txtMaXa.Text);
                    }
                    else
                    {
                        strMaSoXa = GlobalDefining.strMaXa;
                        strMaXa = getXaID(GlobalDefining.strMaXa);
                    }

                    // UpdateData throws on the first row whose UPDATE fails. The exception skips
                    // the rest of the run, including the status pass, and the catch below reports
                    // it with the connection-failure message.
                    UpdateData();
                    // The status pass runs only when the global province code is "68". It comes
                    // after UpdateData, so for parcels with a certificate record its DaCapGCN
                    // value replaces the one UpdateData wrote.
                    if (GlobalDefining.strMaTinh == "68")
                    {
                        Update_Status_GCN();
                    }
                    
                    DialogResult result = MessageBox.Show("Da dong bo du lieu từ LIS vào SDE của phan mem ViLis 2.0. ", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    objSqlConnect.Close();
                }
                catch
                {
                    MessageBox.Show("Không kết nối được cơ sở dữ liệu, vui lòng kiểm tra lại", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Reached on success and on failure alike, so the bar is hidden either way.
                prbar.Visible = false;
            }
        }

        //----------SDE--------------------------
        private string getKyHieuDoiTuong(string strCode)
        { 
            // Returns the object-type symbol for a LoaiDoiTuongID. "GDC" is the fallback when
            // nothing matches or the query fails, and a null ID is looked up as "1".
            string stKyHieuLoaiDoiTuong = "GDC";
            if (strCode == null)
                strCode = "1";

            // This local strSql shadows the field. That matters because the update passes call
            // this method while their UPDATE text sits half-built in the field, and writing to the
            // field here would wipe it out.
            string strSql = "SELECT kyHieuLoaiDoiTuong from LoaiDoiTuong Where LoaiDoiTuongID = @ma ";
            ExcuteCommand(strSql, new SqlParameter("@ma", strCode.Trim()));
            if (objDataset.Tables.Count > 0)
            {
                objTable = objDataset.Tables[0];
                if (objTable.Rows.Count > 0)
                {
                    if (objTable.Rows[0]["kyHieuLoaiDoiTuong"].ToString() != "")
                    {
                        stKyHieuLoaiDoiTuong = objTable.Rows[0]["kyHieuLoaiDoiTuong"].ToString();
                    }
                }
                objTable.Dispose();

            }

            return stKyHieuLoaiDoiTuong;
        }

        /// <summary>
        /// Turns a date string that DateTime.TryParse accepts under the current culture into
        /// "yyyy/MM/dd", zero-padding day and month through ViTriDD_MM_YYYY. Example: a value read
        /// as 7 March 2015 gives "2015/03/07". An empty string returns "".
        /// </summary>
        private string formatDDMMYYYY(string strDMY)
        {
            string dd, mm, yy;
            string[] arrs;
            string str = "";
            if (strDMY != "")
            {
                DateTime date;
                DateTime.TryParse(strDMY, out date);
                dd = date.Day.ToString();
                mm = date.Month.ToString();
                yy = date.Year.ToString();
                str = ViTriDD_MM_YYYY(dd, mm, yy);
            }
            return str;
        }
 
        /// <summary>
        /// Normalises a "d/m/yyyy" or "m/yyyy" string to "yyyy/MM/dd", repairing out-of-range parts
        /// instead of rejecting them. It returns "" when the input is empty, has no slash, or still
        /// does not parse after repair.
        /// </summary>
        private string formatDMYtoYear(string strDMY)
        {
            string dd, mm, yy;
            string[] arrs;
            string strDate = "";
            try
            {
                if (strDMY != "")
                {
                    // Collapses doubled separators, so "5//3/2015" splits into day 5, month 3 and
                    // year 2015 instead of giving an empty month and year "3".
                    if (strDMY.Contains("//"))
                    {
                        strDMY = strDMY.Replace("//", "/");
                    }
                    // Three or more parts are read as day, month and year, and any fourth part is
                    // ignored. Two parts are read as month and year, and a single part gives "".
                    arrs = strDMY.Split('/');
                    if (arrs.Length > 2)
                    {
                        dd = arrs[0];
                        mm = arrs[1];
                        yy = arrs[2];
                        int iDate=0, iMonth=0, iYear=0;
                        int.TryParse(dd, out iDate);
                        bool isMonth = int.TryParse(mm, out iMonth);
                        bool isYear = int.TryParse(yy, out iYear);
                        // Each bad part is replaced on its own. A day outside 1..31 or not numeric
                        // becomes 1, a month outside 1..12 becomes 1, and a year that is not four
                        // characters long or is below 1900 becomes 2010. Example: "5/13/1899"
                        // gives day "5", month "1" and year "2010", so the result is "2010/01/05".
                        if (iDate < 1 || iDate > 31)
                            dd = "1";
                        if (iMonth < 1 || iMonth > 12)
                            mm = "1";
                        if (yy.Length != 4)
                            yy = "2010";
                        if (iYear < 1900)
                            yy = "2010";

                        strDate = ViTriDD_MM_YYYY(dd, mm, yy);
                    }
                    else
                    {
                        // Month and year only: the day is fixed at 1, so "7/2015" gives
                        // "2015/07/01".
                        if (arrs.Length == 2)
                        {                            
                            mm = arrs[0];
                            yy = arrs[1];
                            int iMonth = 0, iYear = 0;
                            bool isMonth = int.TryParse(mm, out iMonth);
                            int.TryParse(yy, out iYear);

                            if (iMonth < 1 || iMonth > 12)
                                mm = "1";
                            if (yy.Length != 4)
                                yy = "2010";
                            if (iYear < 1900)
                                yy = "2010";
                            strDate = yy + "/" + mm + "/01";
                            strDate = ViTriDD_MM_YYYY("1", mm, yy);
                        }
                        else
                        {
                            strDate = "";
                        }
                    }
                    // The day repair accepts 31 in every month, so "31/2/2020" becomes
                    // "2020/02/31", fails this check and returns "".
                    if (!isFormatDateTime(strDate))
                    {
                        strDate = "";
                    }
                }
                else
                {
                    strDate = "";
                }
            }
            catch
            {
                strDate = "";
            }
            return strDate;
        }

        /// <summary>
        /// Assembles "yy/mm/dd", adding a leading zero to a day or month given as one character:
        /// ("7", "3", "2015") gives "2015/03/07", and ("12", "11", "2015") gives "2015/11/12".
        /// Parts of two or more characters pass through unchanged.
        /// </summary>
        private string ViTriDD_MM_YYYY(string dd, string mm, string yy)
        {
            string str = "";
            if (dd.Length < 2)
            {
                if (mm.Length < 2)
                {
                    str = yy + "/0" + mm + "/0" + dd;
                }
                else
                {
                    str = yy + "/" + mm + "/0" + dd;
                }
            }
            else
            {
                if (mm.Length < 2)
                {
                    str = yy + "/0" + mm + "/" + dd;
                }
                else
                {
                    str = yy + "/" + mm + "/" + dd;
                }
            }
            return str;
        }

        /// <summary>
        /// True when DateTime.Parse accepts the text under the current culture; the parse exception
        /// is caught and turned into false.
        /// </summary>
        private bool isFormatDateTime(string strDate)
        {
            bool isOK = false;
            try
            {
                DateTime dt = DateTime.Parse(strDate);
                isOK = true;
            }
            catch
            {
            }
            return isOK;
        }

        /// <summary>
        /// Writes the ticked attributes of every owner-parcel pair of the chosen commune into the
        /// target table, one UPDATE per pair. Rows are read from the txtCSDL database by the XaID
        /// in strMaXa, and each UPDATE goes through the parameterised ExcuteCommandNotData_LIS. A
        /// parcel with several registered owners is updated once per owner, so the last of its rows
        /// decides what stays.
        /// </summary>
        private void UpdateData()
        {
            strSql =  "select a.NguoiID, c.ThuaDatID, c.xaID, hoTen, ";
            strSql +="   soHieuToBanDo, SoThuTuThua, soHieuToBanDoCu, SoThuTuThuaCu, a.DiaChi, c.DienTich, c.DienTichPhapLy, b.ngayBatDauSuDung , ";
            strSql +="    loaiDoiTuongId  from  Nguoi a, DangKyThua b, ThuaDat c ";
            strSql +="    Where a.NguoiID = b.NguoiID  and b.ThuaDatId = c.ThuaDatID and c.XaID = " + strMaXa;
            ExcuteCommand(strSql);
            if (objDataset.Tables.Count > 0)
            {
                objTable = objDataset.Tables[0];
                // The foreach takes objTable.Rows once, at the start. getKyHieuDoiTuong replaces
                // and disposes objTable inside the loop without disturbing the rows being walked;
                // an index loop over objTable.Rows would pick up the lookup's table instead.
                foreach (DataRow objRow in objTable.Rows)
                {
                    List<SqlParameter> lstParams = new List<SqlParameter>();
                    // The table name and the MaXa filter come from the chosen commune code,
                    // strMaSoXa.
                    strSql = " Update  [" + txtCSDL2.Text.Trim() + "].[sde].[TD_" + strMaSoXa + "] set    ";
                    // DienTichPhapLy is written on every row regardless of the checkboxes. As the
                    // first assignment it lets every later column start with a comma, and a NULL
                    // source value clears the target.
                    if (objRow["DienTichPhapLy"].ToString() != "")
                    {
                        strSql = strSql + "   DienTichPhapLy = @dienTichPhapLy ";
                        lstParams.Add(new SqlParameter("@dienTichPhapLy", objRow["DienTichPhapLy"]));
                    }
                    else
                    {
                        strSql += "   DienTichPhapLy = null  ";
                    }

                    // TenChu is written only when chkHoTen is ticked. A missing name becomes a
                    // single space.
                    if (chkHoTen.Checked && objRow["hoTen"].ToString() != "")
                    {
                        strSql = strSql + ", TenChu = @tenChu ";
                        lstParams.Add(new SqlParameter("@tenChu", objRow["hoTen"].ToString()));
                    }
                    else if (chkHoTen.Checked)
                    {
                        strSql += ", TenChu = ' ' ";
                    }

                    // The address is written only when chkDiaChi is ticked; an empty source value
                    // becomes a single space.
                    if (chkDiaChi.Checked)
                    {
                        if (objRow["DiaChi"].ToString() != "")
                        {
                            strSql = strSql + ", DiaChi = @diaChi ";
                            lstParams.Add(new SqlParameter("@diaChi", objRow["DiaChi"].ToString()));
                        }
                        else
                        {
                            strSql += ", DiaChi = N' '  ";
                        }
                    }

                    // An empty source area becomes 0, not NULL.
                    if (chkDienTich.Checked)
                    {
                        if (objRow["DienTich"].ToString() != "")
                        {
                            strSql = strSql + ", DienTich = @dienTich ";
                            lstParams.Add(new SqlParameter("@dienTich", objRow["DienTich"]));
                        }
                        else
                        {
                            strSql += ", DienTich = 0  ";
                        }
                    }


                    // The type ID is turned into its symbol by a per-row lookup, which runs a
                    // query while this UPDATE is still being built.
                    if (chkDTSD.Checked)
                    {
                        if (objRow["loaiDoiTuongId"].ToString() != "")
                        {
                            strSql = strSql + ", KyHieuDoiTuong = @doiTuong ";
                            lstParams.Add(new SqlParameter("@doiTuong", getKyHieuDoiTuong(objRow["loaiDoiTuongId"].ToString())));
                        }
                        else
                        {
                            strSql += ", KyHieuDoiTuong = N'GDC'  ";
                        }
                    }

                    // The start date is embedded as a quoted "yyyy/MM/dd" literal built by
                    // formatDDMMYYYY; an empty source value clears the column.
                    if (chkTDSDD.Checked)
                    {
                        if (objRow["ngayBatDauSuDung"].ToString() != "")
                        {
                            strSql = strSql + ", ThoiDiemBatDau = '" + formatDDMMYYYY(objRow["ngayBatDauSuDung"].ToString()) + "' ";
                        }
                        else
                        {
                            strSql += ", ThoiDiemBatDau = null ";
                        }
                    }
                    // DaCapGCN is derived, not copied. It is 1 when the legal area is neither
                    // empty nor the text "0", and 0 otherwise: a legal area of 120.5 sets 1, NULL
                    // sets 0.
                    if (chkDaCapGCN.Checked)
                    {
                        if (objRow["DienTichPhapLy"].ToString() != "" && objRow["DienTichPhapLy"].ToString() != "0")
                        {
                            strSql += ", DaCapGCN = 1 ";
                        }
                        else
                        {
                            strSql += ", DaCapGCN = 0 ";
                        }
                    }
                    // The old sheet number and old parcel number travel together under one
                    // checkbox, and each empty value clears its own column.
                    if (chkToCuThuaCu.Checked)
                    {
                        if (objRow["SoHieuToBanDoCu"].ToString() != "")
                        {
                            strSql = strSql + ", SoHieuToBanDoCu = @toCu ";
                            lstParams.Add(new SqlParameter("@toCu", objRow["SoHieuToBanDoCu"].ToString()));
                        }
                        else
                        {
                            strSql += ", SoHieuToBanDoCu = null  ";
                        }
                        
            
                        if (objRow["SoThuTuThuaCu"].ToString() != "")
                        {
                            strSql = strSql + ", SoThuTuThuaCu = @thuaCu ";
                            lstParams.Add(new SqlParameter("@thuaCu", objRow["SoThuTuThuaCu"].ToString()));
                        }
                        else
                        {
                            strSql += ", SoThuTuThuaCu = null  ";
                        }

                    }


                    // Target rows are matched on sheet number, parcel number and the commune code.
                    // A pair with no counterpart in the target table updates nothing and still
                    // counts as success.
                    strSql = strSql + " Where soHieuToBanDo = @soTo and SoThuTuThua = @soThua";
                    lstParams.Add(new SqlParameter("@soTo", objRow["soHieuToBanDo"]));
                    lstParams.Add(new SqlParameter("@soThua", objRow["SoThuTuThua"]));
                    strSql = strSql + " and MaXa = @maXa";
                    lstParams.Add(new SqlParameter("@maXa", strMaSoXa));
                    // A false result ends the pass by throwing, with the SQL text as the message.
                    // Rows already written stay written, since each UPDATE runs on its own
                    // connection outside any transaction.
                    if (!ExcuteCommandNotData_LIS(strSql, lstParams.ToArray())) throw new Exception(strSql);
                    itemCount++;
                    // The bar's maximum is 1000, so the 1001st counted row wraps it: the counter
                    // and bar go back to 0, and the step below shows 1.
                    if (itemCount > 1000)
                    {
                        itemCount = 0;
                        prbar.Value = 0;
                    }
                    prbar.PerformStep();
                }
                // The bar is cleared at the end of the pass, but itemCount keeps its value.
                prbar.Value = 0;
            }
            
        }
        
        /// <summary>
        /// Variant of UpdateData with a different column set: it writes MaDoiTuong instead of
        /// KyHieuDoiTuong, passes ngayBatDauSuDung as raw text and honours chkDienTichPhapLy. Its
        /// source query has no commune filter, so pairs from every commune are read. Their UPDATEs
        /// still carry the chosen commune code in the MaXa filter.
        /// </summary>
        private void Update_from_GCN()
        {
            strSql = "select a.NguoiID, c.ThuaDatID, c.xaID, hoTen, ";
            strSql += "   soHieuToBanDo, SoThuTuThua, soHieuToBanDoCu, SoThuTuThuaCu, a.DiaChi, c.DienTich, c.DienTichPhapLy, b.ngayBatDauSuDung , ";
            strSql += "    loaiDoiTuongId  from  Nguoi a, DangKyThua b, ThuaDat c ";
            strSql += "    Where a.NguoiID = b.NguoiID  and b.ThuaDatId = c.ThuaDatID ";
            ExcuteCommand(strSql);
            if (objDataset.Tables.Count > 0)
            {
                objTable = objDataset.Tables[0];
                foreach (DataRow objRow in objTable.Rows)
                {
                    List<SqlParameter> lstParams = new List<SqlParameter>();
                    strSql = " Update  [" + txtCSDL2.Text.Trim() + "].[sde].[TD_" + strMaSoXa + "] set ";
                    // The nested branches decide which column opens the SET list without a comma,
                    // in the order TenChu, DiaChi, DienTich, DienTichPhapLy, and every later
                    // column is appended after a comma. Example: with chkHoTen and chkDiaChi clear
                    // and chkDienTich ticked, the list starts "DienTich = @dienTich" and continues
                    // ", DienTichPhapLy = ...".
                    if (chkHoTen.Checked)
                    {
                        if (objRow["hoTen"].ToString() != "")
                        {
                            strSql = strSql + " TenChu = @tenChu ";
                            lstParams.Add(new SqlParameter("@tenChu", objRow["hoTen"].ToString()));
                        }
                        else
                        {
                            strSql += " TenChu = ' ' ";
                        }

                        if (chkDiaChi.Checked)
                        {
                            if (objRow["DiaChi"].ToString() != "")
                            {
                                strSql = strSql + ", DiaChi = @diaChi ";
                                lstParams.Add(new SqlParameter("@diaChi", objRow["DiaChi"].ToString()));
                            }
                            else
                            {
                                strSql += ", DiaChi = ' '  ";
                            }
                        }

                        if (chkDienTich.Checked)
                        {
                            if (objRow["DienTich"].ToString() != "")
                            {
                                strSql = strSql + ", DienTich = @dienTich ";
                                lstParams.Add(new SqlParameter("@dienTich", objRow["DienTich"]));
                            }
                            else
                            {
                                strSql += ", DienTich = 0  ";
                            }
                        }

                        if (chkDienTichPhapLy.Checked)
                        {
                            if (objRow["DienTichPhapLy"].ToString() != "")
                            {
                                strSql = strSql + ", DienTichPhapLy = @dienTichPhapLy ";
                                lstParams.Add(new SqlParameter("@dienTichPhapLy", objRow["DienTichPhapLy"]));
                            }
                            else
                            {
                                strSql += ", DienTichPhapLy = null  ";
                            }
                        }

                        if (chkDTSD.Checked)
                        {
                            if (objRow["loaiDoiTuongId"].ToString() != "")
                            {
                                // The object type goes to MaDoiTuong here; UpdateData writes
                                // KyHieuDoiTuong instead.
                                strSql = strSql + ", MaDoiTuong = @doiTuong ";
                                lstParams.Add(new SqlParameter("@doiTuong", getKyHieuDoiTuong(objRow["loaiDoiTuongId"].ToString())));
                            }
                            else
                            {
                                strSql += ", MaDoiTuong = N'GDC'  ";
                            }
                        }

                        if (chkDTSD.Checked)
                        {
                            if (objRow["ngayBatDauSuDung"].ToString() != "")
                            {
                                // The start date is passed as the source's text, without the
                                // formatDDMMYYYY conversion that UpdateData applies.
                                strSql = strSql + ", ThoiDiemBatDau = @thoiDiem ";
                                lstParams.Add(new SqlParameter("@thoiDiem", objRow["ngayBatDauSuDung"].ToString()));
                            }
                            else
                            {
                                strSql += ", ThoiDiemBatDau = null ";
                            }
                        }
                    }
                    else
                    {
                        // Name not ticked: DiaChi, if ticked, becomes the first assignment.
                        if (chkDiaChi.Checked)
                        {
                            if (objRow["DiaChi"].ToString() != "")
                            {
                                strSql = strSql + " DiaChi = @diaChi  ";
                                lstParams.Add(new SqlParameter("@diaChi", objRow["DiaChi"].ToString()));
                            }
                            else
                            {
                                strSql += " DiaChi = ' '   ";
                            }


                            if (chkDienTich.Checked)
                            {
                                if (objRow["DienTich"].ToString() != "")
                                {
                                    strSql = strSql + ", DienTich =  @dienTich ";
                                    lstParams.Add(new SqlParameter("@dienTich", objRow["DienTich"]));
                                }
                                else
                                {
                                    strSql += ", DienTich = 0  ";
                                }
                            }

                            if (chkDienTichPhapLy.Checked)
                            {
                                if (objRow["DienTichPhapLy"].ToString() != "")
                                {
                                    strSql = strSql + ", DienTichPhapLy = @dienTichPhapLy ";
                                    lstParams.Add(new SqlParameter("@dienTichPhapLy", objRow["DienTichPhapLy"]));
                                }
                                else
                                {
                                    strSql += ", DienTichPhapLy = null  ";
                                }
                            }

                            if (chkDTSD.Checked)
                            {
                                if (objRow["loaiDoiTuongId"].ToString() != "")
                                {
                                    strSql = strSql + ", MaDoiTuong = @doiTuong ";
                                    lstParams.Add(new SqlParameter("@doiTuong", getKyHieuDoiTuong(objRow["loaiDoiTuongId"].ToString())));
                                }
                                else
                                {
                                    strSql += ", MaDoiTuong = N'GDC'  ";
                                }
                            }

                            if (chkDTSD.Checked)
                            {
                                if (objRow["ngayBatDauSuDung"].ToString() != "")
                                {
                                    strSql = strSql + ", ThoiDiemBatDau = @thoiDiem ";
                                    lstParams.Add(new SqlParameter("@thoiDiem", objRow["ngayBatDauSuDung"].ToString()));
                                }
                                else
                                {
                                    strSql += ", ThoiDiemBatDau = null ";
                                }
                            }
                        }
                        else
                        {
                            // Neither name nor address ticked: DienTich, if ticked, opens the
                            // list.
                            if (chkDienTich.Checked)
                            {
                                if (objRow["DienTich"].ToString() != "")
                                {
                                    strSql = strSql + " DienTich = @dienTich ";
                                    lstParams.Add(new SqlParameter("@dienTich", objRow["DienTich"]));
                                }
                                else
                                {
                                    strSql += " DienTich = 0  ";
                                }

                                if (chkDienTichPhapLy.Checked)
                                {
                                    if (objRow["DienTichPhapLy"].ToString() != "")
                                    {
                                        strSql = strSql + ", DienTichPhapLy = @dienTichPhapLy ";
                                        lstParams.Add(new SqlParameter("@dienTichPhapLy", objRow["DienTichPhapLy"]));
                                    }
                                    else
                                    {
                                        strSql += ", DienTichPhapLy = null  ";
                                    }
                                }

                                if (chkDTSD.Checked)
                                {
                                    if (objRow["loaiDoiTuongId"].ToString() != "")
                                    {
                                        strSql = strSql + ", MaDoiTuong = @doiTuong ";
                                        lstParams.Add(new SqlParameter("@doiTuong", getKyHieuDoiTuong(objRow["loaiDoiTuongId"].ToString())));
                                    }
                                    else
                                    {
                                        strSql += ", MaDoiTuong = N'GDC'  ";
                                    }
                                }

                                if (chkDTSD.Checked)
                                {
                                    if (objRow["ngayBatDauSuDung"].ToString() != "")
                                    {
                                        strSql = strSql + ", ThoiDiemBatDau = @thoiDiem ";
                                        lstParams.Add(new SqlParameter("@thoiDiem", objRow["ngayBatDauSuDung"].ToString()));
                                    }
                                    else
                                    {
                                        strSql += ", ThoiDiemBatDau = null ";
                                    }
                                }

                            }
                            else
                            {
                                // None of the first three ticked: DienTichPhapLy opens the list
                                // when its box is ticked.
                                if (chkDienTichPhapLy.Checked)
                                {
                                    if (objRow["DienTichPhapLy"].ToString() != "")
                                    {
                                        strSql = strSql + " DienTichPhapLy = @dienTichPhapLy ";
                                        lstParams.Add(new SqlParameter("@dienTichPhapLy", objRow["DienTichPhapLy"]));
                                    }
                                    else
                                    {
                                        strSql += " DienTichPhapLy = null  ";
                                    }
                                }
                                else
                                {
                                    strSql += " 1 = 1 ";
                                }

                                if (chkDTSD.Checked)
                                {
                                    if (objRow["loaiDoiTuongId"].ToString() != "")
                                    {
                                        strSql = strSql + ", MaDoiTuong = @doiTuong ";
                                        lstParams.Add(new SqlParameter("@doiTuong", getKyHieuDoiTuong(objRow["loaiDoiTuongId"].ToString())));
                                    }
                                    else
                                    {
                                        strSql += ", MaDoiTuong = N'GDC'  ";
                                    }
                                }

                                if (chkDTSD.Checked)
                                {
                                    if (objRow["ngayBatDauSuDung"].ToString() != "")
                                    {
                                        strSql = strSql + ", ThoiDiemBatDau = @thoiDiem ";
                                        lstParams.Add(new SqlParameter("@thoiDiem", objRow["ngayBatDauSuDung"].ToString()));
                                    }
                                    else
                                    {
                                        strSql += ", ThoiDiemBatDau = null ";
                                    }
                                }      
                            }
                        }
                    }

                    // Same derived flag and old-number columns as in UpdateData, appended after
                    // whichever assignment opened the list.
                    if (chkDaCapGCN.Checked)
                    {
                        if (objRow["DienTichPhapLy"].ToString() != "" && objRow["DienTichPhapLy"].ToString() != "0")
                        {
                            strSql += ", DaCapGCN = 1 ";
                        }
                        else
                        {
                            strSql += ", DaCapGCN = 0 ";
                        }
                    }
                    
                    if (chkToCuThuaCu.Checked)
                    {
                        if (objRow["SoHieuToBanDoCu"].ToString() != "")
                        {
                            strSql = strSql + ", SoHieuToBanDoCu = @toCu ";
                            lstParams.Add(new SqlParameter("@toCu", objRow["SoHieuToBanDoCu"].ToString()));
                        }
                        else
                        {
                            strSql += ", SoHieuToBanDoCu = null  ";
                        }

                        
                        if (objRow["SoThuTuThuaCu"].ToString() != "")
                        {
                            strSql = strSql + ", SoThuTuThuaCu = @thuaCu ";
                            lstParams.Add(new SqlParameter("@thuaCu", objRow["SoThuTuThuaCu"].ToString()));
                        }
                        else
                        {
                            strSql += ", SoThuTuThuaCu = null  ";
                        }

                    }

                    strSql = strSql + " Where soHieuToBanDo = @soTo and SoThuTuThua = @soThua";
                    lstParams.Add(new SqlParameter("@soTo", objRow["soHieuToBanDo"]));
                    lstParams.Add(new SqlParameter("@soThua", objRow["SoThuTuThua"]));
                    strSql = strSql + " and MaXa = @maXa";
                    lstParams.Add(new SqlParameter("@maXa", strMaSoXa));
                    // Same stop-on-failure and progress rules as UpdateData.
                    if (!ExcuteCommandNotData_LIS(strSql, lstParams.ToArray())) throw new Exception(strSql);
                    itemCount++;
                    if (itemCount > 1000)
                    {
                        itemCount = 0;
                        prbar.Value = 0;
                    }
                    prbar.PerformStep();
                }
                prbar.Value = 0;
            }

        }
        /// <summary>
        /// Recomputes only DaCapGCN for the chosen commune. The join with GiayChungNhan keeps only
        /// registrations that reference a certificate record, so parcels without one keep whatever
        /// UpdateData wrote.
        /// </summary>
        private void Update_Status_GCN()
        {
            strSql = "select a.NguoiID, c.ThuaDatID, c.xaID, hoTen, ";
            strSql += "   soHieuToBanDo, SoThuTuThua, soHieuToBanDoCu, SoThuTuThuaCu, a.DiaChi, c.DienTich, c.DienTichPhapLy ";
            strSql += "  , SoHieuGiayChungNhan ";
            strSql += "    from  Nguoi a, DangKyThua b, ThuaDat c, GiayChungNhan g ";
            strSql += "    Where a.NguoiID = b.NguoiID  and b.ThuaDatId = c.ThuaDatID ";
            strSql += " and b.GiayChungNhanID = g.GiayChungNhanID and c.XaID = " + strMaXa;
            ExcuteCommand(strSql);
            if (objDataset.Tables.Count > 0)
            {
                objTable = objDataset.Tables[0];
                foreach (DataRow objRow in objTable.Rows)
                {
                    strSql = " Update  [" + txtCSDL2.Text.Trim() + "].[sde].[TD_" + strMaSoXa + "] set ";

                    // The flag is 1 when the certificate serial is non-empty. Otherwise it is
                    // still 1 when the parcel has an old parcel number, and 0 only when both are
                    // empty: an empty serial with SoThuTuThuaCu "45" gives 1.
                    if (objRow["SoHieuGiayChungNhan"].ToString() != "")
                    {
                        strSql += " DaCapGCN = 1 ";
                    }
                    else
                    {
                        if (objRow["SoThuTuThuaCu"].ToString() != "")
                        {
                            strSql += " DaCapGCN = 1 ";
                        }
                        else
                        {
                            strSql += " DaCapGCN = 0 ";
                        }

                    }

                    List<SqlParameter> lstParams = new List<SqlParameter>();
                    strSql = strSql + " Where soHieuToBanDo = @soTo and SoThuTuThua = @soThua";
                    lstParams.Add(new SqlParameter("@soTo", objRow["soHieuToBanDo"]));
                    lstParams.Add(new SqlParameter("@soThua", objRow["SoThuTuThua"]));
                    strSql = strSql + " and MaXa = @maXa";
                    lstParams.Add(new SqlParameter("@maXa", strMaSoXa));
                    // Failure handling and progress stepping match UpdateData, and itemCount
                    // carries on from the count UpdateData left.
                    if (!ExcuteCommandNotData_LIS(strSql, lstParams.ToArray())) throw new Exception(strSql);
                    itemCount++;
                    if (itemCount > 1000)
                    {
                        itemCount = 0;
                        prbar.Value = 0;
                    }
                    prbar.PerformStep();
                }
                prbar.Value = 0;
            }

        }
        #region "Chinh GUI"
        /// <summary>
        /// Releases the designer components before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. It sets defaults the code relies on: "LIS" in txtCSDL and "SDE" in
        /// txtCSDL2, instance "SQL2005", user "sa", chkDienTichPhapLy ticked and disabled, and
        /// chkHoTen, chkDTSD, chkDaCapGCN and chkToCuThuaCu ticked. It also wires both button
        /// clicks and the FormClosing handler that resets fForm.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.prbar = new System.Windows.Forms.ProgressBar();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtCSDL2 = new System.Windows.Forms.TextBox();
            this.txtCSDL = new System.Windows.Forms.TextBox();
            this.txtSQLServer = new System.Windows.Forms.TextBox();
            this.txtServerName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkTDSDD = new System.Windows.Forms.CheckBox();
            this.chkDTSD = new System.Windows.Forms.CheckBox();
            this.chkDaCapGCN = new System.Windows.Forms.CheckBox();
            this.chkToCuThuaCu = new System.Windows.Forms.CheckBox();
            this.chkDienTichPhapLy = new System.Windows.Forms.CheckBox();
            this.chkDienTich = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMaXa = new System.Windows.Forms.TextBox();
            this.chkDiaChi = new System.Windows.Forms.CheckBox();
            this.chkHoTen = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.rbSQL = new System.Windows.Forms.RadioButton();
            this.rbWindows = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTieuDe = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.btnChuyenSangVILIS = new LIS.Components.MyXPButton();
            this.btnTestConnect = new LIS.Components.MyXPButton();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.prbar);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.lblTieuDe);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(509, 398);
            this.panel1.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SteelBlue;
            this.panel6.Location = new System.Drawing.Point(505, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(3, 397);
            this.panel6.TabIndex = 610;
            // 
            // prbar
            // 
            this.prbar.Location = new System.Drawing.Point(4, 377);
            this.prbar.Name = "prbar";
            this.prbar.Size = new System.Drawing.Size(501, 12);
            this.prbar.Step = 1;
            this.prbar.TabIndex = 548;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.Location = new System.Drawing.Point(4, 389);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(501, 8);
            this.panel3.TabIndex = 547;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtCSDL2);
            this.groupBox3.Controls.Add(this.txtCSDL);
            this.groupBox3.Controls.Add(this.txtSQLServer);
            this.groupBox3.Controls.Add(this.txtServerName);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.label72);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox3.ForeColor = System.Drawing.Color.SteelBlue;
            this.groupBox3.Location = new System.Drawing.Point(10, 56);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(246, 165);
            this.groupBox3.TabIndex = 546;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Máy chủ SQL Sever";
            // 
            // txtCSDL2
            // 
            this.txtCSDL2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtCSDL2.Location = new System.Drawing.Point(115, 133);
            this.txtCSDL2.Name = "txtCSDL2";
            this.txtCSDL2.Size = new System.Drawing.Size(125, 21);
            this.txtCSDL2.TabIndex = 517;
            this.txtCSDL2.Text = "SDE";
            // 
            // txtCSDL
            // 
            this.txtCSDL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtCSDL.Location = new System.Drawing.Point(115, 95);
            this.txtCSDL.Name = "txtCSDL";
            this.txtCSDL.Size = new System.Drawing.Size(126, 21);
            this.txtCSDL.TabIndex = 508;
            this.txtCSDL.Text = "LIS";
            // 
            // txtSQLServer
            // 
            this.txtSQLServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtSQLServer.Location = new System.Drawing.Point(115, 61);
            this.txtSQLServer.Name = "txtSQLServer";
            this.txtSQLServer.Size = new System.Drawing.Size(126, 21);
            this.txtSQLServer.TabIndex = 507;
            this.txtSQLServer.Text = "SQL2005";
            // 
            // txtServerName
            // 
            this.txtServerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtServerName.Location = new System.Drawing.Point(115, 25);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(126, 21);
            this.txtServerName.TabIndex = 506;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(6, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 23);
            this.label2.TabIndex = 473;
            this.label2.Text = "Cơ sở dữ liệu";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(6, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 23);
            this.label1.TabIndex = 472;
            this.label1.Text = "Hệ quản trị CSDL";
            // 
            // label72
            // 
            this.label72.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label72.ForeColor = System.Drawing.Color.Black;
            this.label72.Location = new System.Drawing.Point(6, 27);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(64, 23);
            this.label72.TabIndex = 471;
            this.label72.Text = "Máy chủ";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.chkTDSDD);
            this.groupBox2.Controls.Add(this.chkDTSD);
            this.groupBox2.Controls.Add(this.chkDaCapGCN);
            this.groupBox2.Controls.Add(this.chkToCuThuaCu);
            this.groupBox2.Controls.Add(this.chkDienTichPhapLy);
            this.groupBox2.Controls.Add(this.chkDienTich);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtMaXa);
            this.groupBox2.Controls.Add(this.chkDiaChi);
            this.groupBox2.Controls.Add(this.chkHoTen);
            this.groupBox2.Controls.Add(this.btnChuyenSangVILIS);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox2.ForeColor = System.Drawing.Color.SteelBlue;
            this.groupBox2.Location = new System.Drawing.Point(10, 227);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(489, 150);
            this.groupBox2.TabIndex = 545;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Đồng bộ dữ liệu giữa thuộc tính (LIS) và không gian (SDE)";
            // 
            // chkTDSDD
            // 
            this.chkTDSDD.AutoSize = true;
            this.chkTDSDD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.chkTDSDD.ForeColor = System.Drawing.Color.Black;
            this.chkTDSDD.Location = new System.Drawing.Point(343, 82);
            this.chkTDSDD.Name = "chkTDSDD";
            this.chkTDSDD.Size = new System.Drawing.Size(133, 17);
            this.chkTDSDD.TabIndex = 553;
            this.chkTDSDD.Text = "Thời điểm sử dụng đất";
            this.chkTDSDD.UseVisualStyleBackColor = true;
            // 
            // chkDTSD
            // 
            this.chkDTSD.AutoSize = true;
            this.chkDTSD.Checked = true;
            this.chkDTSD.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDTSD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDTSD.ForeColor = System.Drawing.Color.Black;
            this.chkDTSD.Location = new System.Drawing.Point(115, 96);
            this.chkDTSD.Name = "chkDTSD";
            this.chkDTSD.Size = new System.Drawing.Size(132, 17);
            this.chkDTSD.TabIndex = 552;
            this.chkDTSD.Text = "Đối tượng sử dụng đất";
            this.chkDTSD.UseVisualStyleBackColor = true;
            // 
            // chkDaCapGCN
            // 
            this.chkDaCapGCN.AutoSize = true;
            this.chkDaCapGCN.Checked = true;
            this.chkDaCapGCN.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDaCapGCN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.chkDaCapGCN.ForeColor = System.Drawing.Color.Black;
            this.chkDaCapGCN.Location = new System.Drawing.Point(343, 63);
            this.chkDaCapGCN.Name = "chkDaCapGCN";
            this.chkDaCapGCN.Size = new System.Drawing.Size(103, 17);
            this.chkDaCapGCN.TabIndex = 551;
            this.chkDaCapGCN.Text = "Đã cấp Giấy CN";
            this.chkDaCapGCN.UseVisualStyleBackColor = true;
            // 
            // chkToCuThuaCu
            // 
            this.chkToCuThuaCu.AutoSize = true;
            this.chkToCuThuaCu.Checked = true;
            this.chkToCuThuaCu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkToCuThuaCu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.chkToCuThuaCu.ForeColor = System.Drawing.Color.Black;
            this.chkToCuThuaCu.Location = new System.Drawing.Point(343, 102);
            this.chkToCuThuaCu.Name = "chkToCuThuaCu";
            this.chkToCuThuaCu.Size = new System.Drawing.Size(149, 17);
            this.chkToCuThuaCu.TabIndex = 550;
            this.chkToCuThuaCu.Text = "Tờ bản đồ và thửa đất cũ";
            this.chkToCuThuaCu.UseVisualStyleBackColor = true;
            // 
            // chkDienTichPhapLy
            // 
            this.chkDienTichPhapLy.AutoSize = true;
            this.chkDienTichPhapLy.Checked = true;
            this.chkDienTichPhapLy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDienTichPhapLy.Enabled = false;
            this.chkDienTichPhapLy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.chkDienTichPhapLy.ForeColor = System.Drawing.Color.Black;
            this.chkDienTichPhapLy.Location = new System.Drawing.Point(343, 43);
            this.chkDienTichPhapLy.Name = "chkDienTichPhapLy";
            this.chkDienTichPhapLy.Size = new System.Drawing.Size(15, 14);
            this.chkDienTichPhapLy.TabIndex = 549;
            this.chkDienTichPhapLy.UseVisualStyleBackColor = true;
            // 
            // chkDienTich
            // 
            this.chkDienTich.AutoSize = true;
            this.chkDienTich.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.chkDienTich.ForeColor = System.Drawing.Color.Black;
            this.chkDienTich.Location = new System.Drawing.Point(343, 21);
            this.chkDienTich.Name = "chkDienTich";
            this.chkDienTich.Size = new System.Drawing.Size(94, 17);
            this.chkDienTich.TabIndex = 548;
            this.chkDienTich.Text = "Diện tích thửa";
            this.chkDienTich.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(34, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 23);
            this.label5.TabIndex = 547;
            this.label5.Text = "Mã số xã";
            // 
            // txtMaXa
            // 
            this.txtMaXa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtMaXa.Location = new System.Drawing.Point(115, 22);
            this.txtMaXa.Name = "txtMaXa";
            this.txtMaXa.Size = new System.Drawing.Size(126, 21);
            this.txtMaXa.TabIndex = 546;
            // 
            // chkDiaChi
            // 
            this.chkDiaChi.AutoSize = true;
            this.chkDiaChi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.chkDiaChi.ForeColor = System.Drawing.Color.Black;
            this.chkDiaChi.Location = new System.Drawing.Point(115, 75);
            this.chkDiaChi.Name = "chkDiaChi";
            this.chkDiaChi.Size = new System.Drawing.Size(121, 17);
            this.chkDiaChi.TabIndex = 545;
            this.chkDiaChi.Text = "Địa chỉ chủ sử dụng";
            this.chkDiaChi.UseVisualStyleBackColor = true;
            // 
            // chkHoTen
            // 
            this.chkHoTen.AutoSize = true;
            this.chkHoTen.Checked = true;
            this.chkHoTen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHoTen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.chkHoTen.ForeColor = System.Drawing.Color.Black;
            this.chkHoTen.Location = new System.Drawing.Point(115, 51);
            this.chkHoTen.Name = "chkHoTen";
            this.chkHoTen.Size = new System.Drawing.Size(135, 17);
            this.chkHoTen.TabIndex = 544;
            this.chkHoTen.Text = "Họ và tên chủ sử dụng";
            this.chkHoTen.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnTestConnect);
            this.groupBox1.Controls.Add(this.txtPassword);
            this.groupBox1.Controls.Add(this.txtUsername);
            this.groupBox1.Controls.Add(this.rbSQL);
            this.groupBox1.Controls.Add(this.rbWindows);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox1.ForeColor = System.Drawing.Color.SteelBlue;
            this.groupBox1.Location = new System.Drawing.Point(261, 56);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(238, 165);
            this.groupBox1.TabIndex = 544;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Thông tin để đăng nhập vào máy chủ";
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtPassword.Location = new System.Drawing.Point(117, 96);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(106, 21);
            this.txtPassword.TabIndex = 506;
            // 
            // txtUsername
            // 
            this.txtUsername.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtUsername.Location = new System.Drawing.Point(117, 67);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(106, 21);
            this.txtUsername.TabIndex = 505;
            this.txtUsername.Text = "sa";
            // 
            // rbSQL
            // 
            this.rbSQL.AutoSize = true;
            this.rbSQL.Checked = true;
            this.rbSQL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbSQL.ForeColor = System.Drawing.Color.Black;
            this.rbSQL.Location = new System.Drawing.Point(20, 42);
            this.rbSQL.Name = "rbSQL";
            this.rbSQL.Size = new System.Drawing.Size(197, 17);
            this.rbSQL.TabIndex = 504;
            this.rbSQL.TabStop = true;
            this.rbSQL.Text = "Đăng nhập với tài khoản SQL Sever";
            this.rbSQL.UseVisualStyleBackColor = true;
            // 
            // rbWindows
            // 
            this.rbWindows.AutoSize = true;
            this.rbWindows.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbWindows.ForeColor = System.Drawing.Color.Black;
            this.rbWindows.Location = new System.Drawing.Point(20, 19);
            this.rbWindows.Name = "rbWindows";
            this.rbWindows.Size = new System.Drawing.Size(189, 17);
            this.rbWindows.TabIndex = 503;
            this.rbWindows.Text = "Đăng nhập với tài khoản Windows";
            this.rbWindows.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(17, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(109, 23);
            this.label4.TabIndex = 473;
            this.label4.Text = "Mật khẩu";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(17, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 23);
            this.label3.TabIndex = 472;
            this.label3.Text = "Tên đăng nhập";
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTieuDe.Location = new System.Drawing.Point(3, 3);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new System.Drawing.Size(502, 34);
            this.lblTieuDe.TabIndex = 542;
            this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Location = new System.Drawing.Point(2, 41);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(503, 8);
            this.panel2.TabIndex = 543;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(358, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(109, 23);
            this.label6.TabIndex = 554;
            this.label6.Text = "Diện tích pháp lý";
            // 
            // btnChuyenSangVILIS
            // 
            this.btnChuyenSangVILIS.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnChuyenSangVILIS.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnChuyenSangVILIS.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnChuyenSangVILIS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnChuyenSangVILIS.ForeColor = System.Drawing.Color.Black;
            this.btnChuyenSangVILIS.Location = new System.Drawing.Point(115, 121);
            this.btnChuyenSangVILIS.Name = "btnChuyenSangVILIS";
            this.btnChuyenSangVILIS.Size = new System.Drawing.Size(359, 26);
            this.btnChuyenSangVILIS.TabIndex = 516;
            this.btnChuyenSangVILIS.Text = "Đồng bộ dữ liệu từ thuộc tính vào không gian";
            this.btnChuyenSangVILIS.UseVisualStyleBackColor = true;
            this.btnChuyenSangVILIS.Click += new System.EventHandler(this.btnChuyenSangVILIS_Click);
            // 
            // btnTestConnect
            // 
            this.btnTestConnect.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnTestConnect.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnTestConnect.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnTestConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnTestConnect.ForeColor = System.Drawing.Color.Black;
            this.btnTestConnect.Location = new System.Drawing.Point(129, 133);
            this.btnTestConnect.Name = "btnTestConnect";
            this.btnTestConnect.Size = new System.Drawing.Size(95, 26);
            this.btnTestConnect.TabIndex = 515;
            this.btnTestConnect.Text = "Thử kết nối";
            this.btnTestConnect.UseVisualStyleBackColor = true;
            this.btnTestConnect.Click += new System.EventHandler(this.btnTestConnect_Click);
            // 
            // FrmDongBoLisSDE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 398);
            this.Controls.Add(this.panel1);
            this.Name = "FrmDongBoLisSDE";
            this.Text = "Đồng bộ dữ liệu";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCauHinhMayChu_FormClosing);
            this.panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

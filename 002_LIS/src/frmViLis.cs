/*
 * A single-instance WinForms form. On construction it reads commune, district and province details
 * from a local connection and shows them. It then runs lookups against a SQL Server database whose
 * connection string is built from the form's text boxes. TaoConnect stores each query result in
 * the shared ds field. The lookup helpers read ds.Tables[0] right after that call and reuse the
 * shared tbl and SqlStr fields, so two lookups must not run interleaved. Exc and Exc1 run
 * non-query commands, each on a fresh connection that they close themselves.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.IO.Compression;

using LIS.Components;
using System.Collections.Generic;
using System.Data.SQLite;
using System.ComponentModel;

using System.Data.OleDb;
namespace LIS
{
    public partial class frmViLis : Form
    {
        private Label label1;
        /// <summary>
        /// Its oConnect is opened in the constructor for the A.ThongTinXa reads and closed before
        /// DoSQL is used.
        /// </summary>
        private LIS.Components.ProcessData myUlti;
        /// <summary>
        /// Shared by GetConnStr and every lookup. TaoConnect receives the query as an argument
        /// before GetConnStr overwrites this field with the connection string, so the query text
        /// that runs is unaffected.
        /// </summary>
        private String SqlStr;
        private String stMaH, stMaT, strMaXa, strMaXa2, strMaBaoVe;

        private String stTenHuyen, stTenTinh, stTenXa;
        private SqlCommand cmd;
        private SqlConnection conn;
        private SqlDataAdapter da;
        /// <summary>
        /// Replaced at the start of every TaoConnect call. After a failed query it stays an empty
        /// DataSet with Tables.Count of 0, which every lookup checks before reading.
        /// </summary>
        private DataSet ds;  
        /// <summary>
        /// strMaXa4 is the XaID that the commune-filtered lookups use. GetMaxToDanPho(String)
        /// concatenates it directly into its SQL text.
        /// </summary>
        private String strMaXa4, strHuyen, strTinh;
        private A.ThongTinXa p;
        /// <summary>
        /// Holds the one live instance handed out by JustOnly and cleared when the form closes.
        /// </summary>
        public static frmViLis fForm = null;
        private DataTable tbl;
        private Panel panel1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Label label151;
        private Label label21;
        private Label label23;
        private Label label25;
        private Label label27;
        private TextBox txtBD;
        private TextBox txtUser;
        private RadioButton rd2005;
        private RadioButton rd2000;
        private TextBox txtDB;
        private TextBox txtSer;
        private TextBox txtPass;
        private LIS.Components.MyXPButton btnOpen;
        private Label label11;
        private TextBox txtMaXa;
        private LIS.Components.MyXPButton btnReg;
        private Panel panel2;
        private ProgressBar progress;
        private FolderBrowserDialog folderBrowserDialog1;
        private Label label2;
        private LIS.Components.MyXPButton Button1;
        private Label lblLoai;
        private Label label26;
        private RadioButton radioGLB;
        private RadioButton rdVINAGIS_2014;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        private Label label7;
        private Label label8;
        private RadioButton rd1Huyen2005;
        private RadioButton rd1Huyen06;
        private Label label9;
        private CheckBox chkKhongKiemVR;
        private LIS.Components.MyXPButton button5;
        private Panel panel21;
        private GroupBox groupBox6;
        private Label label30;
        private Label label28;
        private RadioButton rdGuiHS;
        private RadioButton rd13Thang;
        private LIS.Components.MyXPButton button6;
        private int I = 0;
        private int J = 0;
        /// <summary>
        /// Creates the form only when no instance is held, so repeated calls return the same window
        /// until Form1_Closed resets fForm.
        /// </summary>
        public static frmViLis JustOnly()
        {
            if (fForm == null)
                fForm = new frmViLis();
            return fForm;

        }

        /// <summary>
        /// Clearing the static reference here lets the next JustOnly call build a new form instead
        /// of returning a closed one.
        /// </summary>
        private void Form1_Closed(object sender, FormClosingEventArgs e)
        {
            fForm = null;
        }

        private IContainer components = null;

        public frmViLis()
        {

            InitializeComponent();

            myUlti = new ProcessData();
            p = new A.ThongTinXa();

            // The bar runs from 0 to 1000 in steps of 1 and stays hidden until a long operation
            // shows it.
            progress.Minimum = 0;
            progress.Maximum = 1000;
            progress.Step = 1;
            progress.Visible = false;

            // The connection must be open before the ChuyenXxx reads, because each of them takes
            // myUlti.oConnect. It is closed again once they finish.
            myUlti.OpenConnect();
            label1.Text = p.ChuyenBaoVeSangChuoi(myUlti.oConnect);
            stMaH = p.ChuyenMaHuyenSangChuoi(myUlti.oConnect);
            stMaT = p.ChuyenMaTinhSangChuoi(myUlti.oConnect);

            stTenHuyen = p.ChuyenTenHuyenSangChuoi(myUlti.oConnect);
            stTenTinh = p.ChuyenTenTinhSangChuoi(myUlti.oConnect);
            stTenXa = p.ChuyenTenXaSangchuoi(myUlti.oConnect);

            // This is the same value shown in label1, trimmed for use in comparisons and queries.
            strMaBaoVe = p.ChuyenBaoVeSangChuoi(myUlti.oConnect).Trim();
            strMaXa = p.ChuyenMa3ChuSoCuaXaSangChuoi(myUlti.oConnect).Trim();
            strHuyen = p.ChuyenHuyenSangChuoi(myUlti.oConnect).Trim();
            strTinh = p.ChuyenTinhSangChuoi(myUlti.oConnect).Trim();
            myUlti.oConnect.Close();

            txtMaXa.Text = GlobalDefining.strMaXa;
            // GetConnStr uses txtPass as the Data Source host, so the default target is a SQL
            // Server on this machine.
            txtPass.Text = System.Windows.Forms.SystemInformation.ComputerName;

            label2.Text = "Mã số " + stTenHuyen + " là: " + GlobalDefining.strMaHuyen;
            label2.Text = label2.Text + ",   " + stTenTinh + " là: " + GlobalDefining.strMaTinh;

            // Strips surrounding spaces from the owner surname and given-name columns in the local
            // ChuSD table before any data is read from it.
            myUlti.DoSQL("Update ChuSD set Ho_CSD = Trim(Ho_CSD)");
            myUlti.DoSQL("Update ChuSD set Ten_CSD = Trim(Ten_CSD)");

            // Pads the commune code to five digits in GlobalDefining.strMaXa2. Each later check
            // overwrites the earlier one, so the smallest matching branch wins. For example, 123
            // gives "0123", then "00123", and stays "00123". 7 gives "00007". Text that does not
            // parse leaves myvar at 0 and gives "00000". Values of 10000 or more leave strMaXa2
            // unchanged.
            String a = GlobalDefining.strMaXa;
            long myvar;
            long.TryParse(a, out myvar);

            if (myvar < 10000)
                GlobalDefining.strMaXa2 = "0" + myvar.ToString();
            if (myvar < 1000)
                GlobalDefining.strMaXa2 = "00" + myvar.ToString();
            if (myvar < 100)
                GlobalDefining.strMaXa2 = "000" + myvar.ToString();
            if (myvar < 10)
                GlobalDefining.strMaXa2 = "0000" + myvar.ToString();           


            // For province codes 70, 72, 95 and 96, groupBox6 is shown with rd13Thang and
            // chkKhongKiemVR preselected. button6 is hidden in both branches.
            if (GlobalDefining.strMaTinh == "70" || GlobalDefining.strMaTinh == "72" || GlobalDefining.strMaTinh == "95" || GlobalDefining.strMaTinh == "96")
            {
                groupBox6.Visible = true;
                rd13Thang.Checked = true;
                chkKhongKiemVR.Checked = true;
                button6.Visible = false;
            }
            else
            {
                groupBox6.Visible = false;
                button6.Visible = false;
            }
        }

        /// <summary>
        /// Example: txtPass "PC1", txtSer "SQLEXPRESS" and txtDB "LIS" give "Data Source=
        /// PC1\SQLEXPRESS;Initial Catalog=LIS; UID=...". An empty txtSer drops the backslash part.
        /// txtDB is used untrimmed, and txtBD supplies the password.
        /// </summary>
        private String GetConnStr()
        {
            SqlStr = @"Data Source= " + txtPass.Text.Trim() + (txtSer.Text.Trim() != "" ? @"\" + txtSer.Text.Trim() : "");
            SqlStr = SqlStr + @";Initial Catalog=" + txtDB.Text;
            SqlStr = SqlStr + @"; UID=" + txtUser.Text.Trim() + @";PWD=" + txtBD.Text.Trim();
            SqlStr = SqlStr + @";Persist Security Info=False";

            return SqlStr;
        }
        
        /// <summary>
        /// Drops up to two leading characters until the rest passes isNum, then parses it. For
        /// example, "AB123" gives "B123", then "123", which returns 123. "ABC12" still fails after
        /// two drops and returns 0. Input that never parses returns 0.
        /// </summary>
        private long CatSo(string s)
        {
            long myvar = 0;
            s = s.Trim();

            if (isNum(s))
            {
                long.TryParse(s, out myvar);
            }
            else
            {
                if (s.Length > 1)
                {
                    s = s.Substring(1);
                    if (isNum(s))
                    {
                        long.TryParse(s, out myvar);
                    }
                    else
                    {
                        if (s.Length > 1)
                        {
                            s = s.Substring(1);
                            if (isNum(s))
                            {
                                long.TryParse(s, out myvar);
                            }
                        }
                    }
                }
            }
            return myvar;
        }
        /// <summary>
        /// SqlDataAdapter.Fill opens and closes the connection itself, so no explicit Open or Close
        /// is needed. Any exception is shown in a message box prefixed with the query text, and ds
        /// is left as an empty DataSet.
        /// </summary>
        private void TaoConnect(string strQ, params SqlParameter[] thamSo)
        {
            ds = new DataSet();

            try
            {
                conn = new SqlConnection(GetConnStr());

                cmd = new SqlCommand(strQ, conn);

                // The timeout is in seconds, which allows very long queries.
                cmd.CommandTimeout = 9999;
                // A call with no parameter arguments passes an empty array rather than null, so
                // AddRange receives nothing to add in that case.
                if (thamSo != null)
                    cmd.Parameters.AddRange(thamSo);

                da = new SqlDataAdapter(cmd);

                ds = new DataSet();                
                da.Fill(ds);
            }
            catch (OleDbException oleEx)
            {
                DialogResult dees = MessageBox.Show(strQ + String.Format("Database Error: {0}", oleEx.Message), GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            catch (Exception genEx)
            {
                MessageBox.Show(strQ + String.Format("Error: {0}", genEx.Message), GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Returns false only when a SqlException is caught. The inner finally closes and
        /// disposes the connection whether or not the command succeeded.
        /// </summary>
        private bool Exc(string strQ, params SqlParameter[] thamSo)
        {
            SqlConnection myConnection;
            bool ok = true;
            try
            {
                myConnection = new SqlConnection(GetConnStr());
                // A SqlException thrown by Open is handled by the outer catch. Exceptions of any
                // other type propagate to the caller.
                myConnection.Open();
                try
                {
                    SqlCommand cmd = new SqlCommand(strQ, myConnection);
                    cmd.CommandTimeout = 9999;
                    // When no parameters are passed, thamSo is an empty array, so the command runs
                    // with no parameters.
                    cmd.Parameters.AddRange(thamSo);
                    int iSo = cmd.ExecuteNonQuery();
                }
                catch (SqlException oleEx)
                {
                    ok = false;
                }
                finally
                {
                    myConnection.Close();
                    myConnection.Dispose();
                }
            }
            catch (SqlException oleEx)
            {
                ok = false;
            }
            return ok;
        }

        /// <summary>
        /// Returns true whenever it returns at all. Any failure in Open or ExecuteNonQuery is
        /// thrown to the caller instead of being reported through the result.
        /// </summary>
        private bool Exc1(string strQ)
        {
            SqlConnection myConnection;
            bool ok = true;
            myConnection = new SqlConnection(GetConnStr());
            myConnection.Open();
            SqlCommand cmd = new SqlCommand(strQ, myConnection);
            cmd.CommandTimeout = 9999;
            cmd.ExecuteNonQuery();
            myConnection.Close();
            myConnection.Dispose();                
            return ok;
        }

        /// <summary>
        /// MAX over an empty table returns NULL, which reads as "" through DBNull.ToString(), so
        /// the method returns "0" in that case and after a failed query.
        /// </summary>
        private String GetMaxNguoi()
        {
            String strNguoiId = "0";
            SqlStr = "SELECT Max(NguoiID) as maxNguoi from Nguoi";

            TaoConnect(SqlStr);
            if (ds.Tables.Count > 0)
            {
                tbl = ds.Tables[0];
                if (tbl.Rows.Count > 0)
                {
                    if (tbl.Rows[0]["maxNguoi"].ToString() != "")
                    {
                        strNguoiId = tbl.Rows[0]["maxNguoi"].ToString();
                    }
                }
                // Disposes the shared tbl field. The next lookup assigns a fresh table from its
                // own ds.
                tbl.Dispose();
            }
            return strNguoiId;

        }

        /// <summary>
        /// Returns true when at least one LoaiGiayChungNhan row has the given id. It returns false
        /// when no row matches or the query fails.
        /// </summary>
        private Boolean KiemLoaiGiayChungNhan(String strLoaiGiayChungNhan)
        {
            Boolean ktraLoetGiay = false;

            SqlStr = "SELECT * from LoaiGiayChungNhan Where LoaiGiayChungNhanID = @loaiGiay";

            TaoConnect(SqlStr, new SqlParameter("@loaiGiay", strLoaiGiayChungNhan));
            if (ds.Tables.Count > 0)
            {
                tbl = ds.Tables[0];
                if (tbl.Rows.Count > 0)
                {
                    ktraLoetGiay = true;
                }
                tbl.Dispose();
            }
            return ktraLoetGiay;

        }
        /// <summary>
        /// Finds the NguoiID registered on the parcel with the given map sheet and parcel number in
        /// commune strMaXa4. Without ORDER BY, the first row returned is used when several match.
        /// Returns "0" when none match.
        /// </summary>
        private String GetMaxNguoi(String itosbando, String ithuadat)
        {
            String strNguoiId = "0";

            SqlStr = "SELECT a.NguoiID as maxNguoi from Nguoi a, DangKyThua b, ThuaDat c ";
            SqlStr = SqlStr + " Where a.NguoiID = b.NguoiID and b.ThuaDatID = c.ThuaDatID ";
            SqlStr = SqlStr + " and c.XaID = @xaID";
            SqlStr = SqlStr + " and c.SoHieuToBanDo = @toBanDo and c.SoThuTuThua = @thuaDat";

            TaoConnect(SqlStr, new SqlParameter("@xaID", strMaXa4), new SqlParameter("@toBanDo", itosbando), new SqlParameter("@thuaDat", ithuadat));
            if (ds.Tables.Count > 0)
            {
                tbl = ds.Tables[0];
                if (tbl.Rows.Count > 0)
                {
                    if (tbl.Rows[0]["maxNguoi"].ToString() != "")
                    {
                        strNguoiId = tbl.Rows[0]["maxNguoi"].ToString();
                    }
                }
                tbl.Dispose();
            }
            return strNguoiId;

        }

        /// <summary>
        /// Returns the highest DiaChi id as text, or "0" when the table is empty or the query
        /// fails.
        /// </summary>
        private String GetMaxDiaChi()
        {
            String strDiaChiId = "0";

            SqlStr = "SELECT Max(diaChiId) as maxDiaChi from DiaChi";

            TaoConnect(SqlStr);
            if (ds.Tables.Count > 0)
            {
                tbl = ds.Tables[0];
                if (tbl.Rows.Count > 0)
                {
                    if (tbl.Rows[0]["maxDiaChi"].ToString() != "")
                    {
                        strDiaChiId = tbl.Rows[0]["maxDiaChi"].ToString();
                    }
                }
                tbl.Dispose();
            }
            return strDiaChiId;

        }


        /// <summary>
        /// Returns the highest ToDanPho id, with "0" for an empty table or a failed query.
        /// </summary>
        private String GetMaxToDanPho()
        {
            String strToDan = "0";

            SqlStr = "SELECT Max(ToDanPhoId) as maxToDanPho from ToDanPho";

            TaoConnect(SqlStr);
            if (ds.Tables.Count > 0)
            {
                tbl = ds.Tables[0];
                if (tbl.Rows.Count > 0)
                {
                    if (tbl.Rows[0]["maxToDanPho"].ToString() != "")
                    {
                        strToDan = tbl.Rows[0]["maxToDanPho"].ToString();
                    }
                }
                tbl.Dispose();
            }
            return strToDan;

        }

        /// <summary>
        /// Matches the trimmed name within commune strMaXa4. Single quotes are doubled, and the N
        /// prefix keeps Unicode names intact. Returns "0" when no row matches.
        /// </summary>
        private String GetMaxToDanPho(String strTenToDanPho)
        {
            String strToDan = "0";

            SqlStr = "SELECT ToDanPhoId  from ToDanPho  Where tenToDanPho = N'" + strTenToDanPho.Trim().Replace("'", "''") + "' and XaID = " + strMaXa4;

            TaoConnect(SqlStr);
            if (ds.Tables.Count > 0)
            {
                tbl = ds.Tables[0];
                if (tbl.Rows.Count > 0)
                {
                    if (tbl.Rows[0]["ToDanPhoId"].ToString() != "")
                    {
                        strToDan = tbl.Rows[0]["ToDanPhoId"].ToString();
                    }
                }
                tbl.Dispose();
            }
            return strToDan;
        }


        /// <summary>
        /// Returns the highest GiayChungNhan id, or "0" when there is none.
        /// </summary>
        private String GetMaxGiayChungNhan()
        {
            String strGiayChungNhanId = "0";

            SqlStr = "SELECT Max(GiayChungNhanID) as maxNguoi from GiayChungNhan";

            TaoConnect(SqlStr);
            if (ds.Tables.Count > 0)
            {
                tbl = ds.Tables[0];
                if (tbl.Rows.Count > 0)
                {
                    if (tbl.Rows[0]["maxNguoi"].ToString() != "")
                    {
                        strGiayChungNhanId = tbl.Rows[0]["maxNguoi"].ToString();
                    }
                }
                tbl.Dispose();
            }
            return strGiayChungNhanId;

        }
       
        /// <summary>
        /// Returns the highest SoHieuGiayChungNhan id, or "0" for an empty table.
        /// </summary>
        private String GetMaxSoPhatHanh()
        {
            String strGiayChungNhanId = "0";

            SqlStr = "SELECT Max(SoHieuGiayChungNhanID) as maxNguoi from SoHieuGiayChungNhan";

            TaoConnect(SqlStr);
            if (ds.Tables.Count > 0)
            {
                tbl = ds.Tables[0];
                if (tbl.Rows.Count > 0)
                {
                    if (tbl.Rows[0]["maxNguoi"].ToString() != "")
                    {
                        strGiayChungNhanId = tbl.Rows[0]["maxNguoi"].ToString();
                    }
                }
                tbl.Dispose();
            }
            return strGiayChungNhanId;

        }

        
        /// <summary>
        /// A null serial is searched as "0". Returns the id of the first matching serial row, or
        /// "0" when none matches.
        /// </summary>
        private String GetSoPhatHanhByID(String strSoPhatHanh)
        {            
            String strGiayChungNhanId = "0";
            if (strSoPhatHanh == null) strSoPhatHanh = "0";
            String strEmtPar = "SELECT SoHieuGiayChungNhanID from SoHieuGiayChungNhan Where soHieuGiayChungNhan = @soHieu";
                
            TaoConnect (strEmtPar, new SqlParameter("@soHieu", strSoPhatHanh.Trim()));
            if (ds.Tables.Count > 0)
            {
                tbl = ds.Tables[0];
                if (tbl.Rows.Count > 0)
                {
                    if (tbl.Rows[0]["SoHieuGiayChungNhanID"].ToString() != "")
                    {
                        strGiayChungNhanId = tbl.Rows[0]["SoHieuGiayChungNhanID"].ToString();
                    }
                }
                tbl.Dispose();
            }
            return strGiayChungNhanId;

        }


        /// <summary>
        /// Adds an oid filter taken from CatSo. For example, strOid "X15" adds "and oid = 15", and
        /// an unparsable oid filters on 0.
        /// </summary>
        private String GetSoPhatHanhByID(String strSoPhatHanh, String strOid)
        {
            String strGiayChungNhanId = "0";
            if (strSoPhatHanh == null) strSoPhatHanh = "0";
            String strEmtPar = "SELECT SoHieuGiayChungNhanID from SoHieuGiayChungNhan Where soHieuGiayChungNhan = @soHieu";
            strEmtPar = strEmtPar + " and oid = " + CatSo(strOid);
            TaoConnect(strEmtPar, new SqlParameter("@soHieu", strSoPhatHanh.Trim()));
            if (ds.Tables.Count > 0)
            {
                tbl = ds.Tables[0];
                if (tbl.Rows.Count > 0)
                {
                    if (tbl.Rows[0]["SoHieuGiayChungNhanID"].ToString() != "")
                    {
                        strGiayChungNhanId = tbl.Rows[0]["SoHieuGiayChungNhanID"].ToString();
                    }
                }
                tbl.Dispose();
            }
            return strGiayChungNhanId;

        }


        /// <summary>
        /// Reports whether any row has both the serial and the oid number extracted by CatSo. It
        /// returns false when nothing matches or the query fails.
        /// </summary>
        private Boolean KiemSoPhatHanhByIDOid(String strSoPhatHanh, String strOid)
        {
            Boolean strGiayChungNhanId = false;
            if (strSoPhatHanh == null) strSoPhatHanh = "0";
            String strEmtPar = "SELECT SoHieuGiayChungNhanID from SoHieuGiayChungNhan Where soHieuGiayChungNhan = @soHieu";
            strEmtPar = strEmtPar + " and oid = " + CatSo(strOid);
            TaoConnect(strEmtPar, new SqlParameter("@soHieu", strSoPhatHanh.Trim()));
            if (ds.Tables.Count > 0)
            {
                tbl = ds.Tables[0];
                if (tbl.Rows.Count > 0)
                {
                    strGiayChungNhanId = true;
                }
                tbl.Dispose();
            }
            return strGiayChungNhanId;

        }

        /// <summary>
        /// Reports whether the trimmed serial exists in SoHieuGiayChungNhan for any oid. A null
        /// serial is checked as "0".
        /// </summary>
        private Boolean KiemSoPhatHanhByID(String strSoPhatHanh)
        {
            Boolean strGiayChungNhanId = false;
            if (strSoPhatHanh == null) strSoPhatHanh = "0";
            String strEmtPar = "SELECT SoHieuGiayChungNhanID from SoHieuGiayChungNhan Where soHieuGiayChungNhan = @soHieu";
            TaoConnect(strEmtPar, new SqlParameter("@soHieu", strSoPhatHanh.Trim()));
            if (ds.Tables.Count > 0)
            {
                tbl = ds.Tables[0];
                if (tbl.Rows.Count > 0)
                {
                    strGiayChungNhanId = true;
                }
                tbl.Dispose();
            }
            return strGiayChungNhanId;

        }
        
       
    }
}

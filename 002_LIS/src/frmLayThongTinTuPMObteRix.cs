/*
 * Imports land records from an Access .mdb file that the user picks into the application's own
 * database, all from one Windows Forms window. The constructor reads the default district and
 * province over mProcessData's connection. btnOpenFileDlg_Click opens an OleDb connection to the
 * chosen file and keeps it in mOleConn, and btnTongHopThongTin_Click then runs LayTTtuGCN or
 * LayTTTuDkdd, depending on which radio button is checked. Both importers read source tables
 * through mOleConn, build INSERT and UPDATE text in the shared field mDic, and run each statement
 * with mProcessData.DoSQL, giving each owner and that owner's parcels the same Ma_CSD number. Both
 * end with a fixed series of UPDATEs that normalize codes across ThuaDat. LayTTTuDkdd numbers new
 * owners after the highest Ma_CSD already in ChuSD and reuses owners it finds by CMND number, so
 * it builds on whatever an earlier LayTTtuGCN run left in the target.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    public class frmLayThongTinTuPMObteRix : Form
    {
        /// <summary>
        /// Helper for the target database. The lookup helpers fill its oDataSet through ConnectDB,
        /// and every import statement goes through DoSQL. The parcel loops branch on the bool that
        /// DoSQL returns.
        /// </summary>
        ProcessData mProcessData;
        /// <summary>
        /// Used only in the constructor, to read default names and codes over mProcessData.oConnect
        /// while that connection is open.
        /// </summary>
        A.utClsAccessDataManager mAccessDataManager;
        string mTinh;
        string mXa;
        string mHuyenMoi;
        string mMaXa;
        /// <summary>
        /// Shared text buffer for every SQL statement. GetMaMDSD_VT, GetNGTATByTen, GetCSDID_CMND
        /// and GetCSD_So_Ban_Ghi all overwrite it. The first two are called in the middle of
        /// building an INSERT, but only inside an expression of the form mDic = mDic + ... +
        /// Helper(...), where mDic is read before the call runs. Calling one of them on its own
        /// line partway through a statement would replace the text built so far with the lookup
        /// query.
        /// </summary>
        string mDic;
        /// <summary>
        /// Jet 4.0 OLE DB connection string for the chosen .mdb path. It is only used to construct
        /// mOleConn.
        /// </summary>
        string mOleConStr;
        /// <summary>
        /// Default district name read in the constructor. The importers remove it from addresses.
        /// Whether an owner's address contains it decides between storing the shortened address in
        /// Dia_danho and storing the whole address in DIA_CHI under Dia_danho 'Xâm canh'.
        /// </summary>
        string mHuyen;
        OpenFileDialog mOpenFileDlg;
        OleDbCommand oCommand;
        /// <summary>
        /// Connection to the chosen source .mdb. It stays open after btnOpenFileDlg_Click succeeds,
        /// and every source query in the importers runs on it. btnTongHopThongTin_Click will not
        /// start unless its State is Open.
        /// </summary>
        OleDbConnection mOleConn;
        A.clsSQLiteManager mSqlLite;
        /// <summary>
        /// The single window handed out by JustOnly. The FormClosing handler sets it back to null.
        /// </summary>
        public static frmLayThongTinTuPMObteRix fForm = null;
        A.clsSQLite mSql;
        /// <summary>
        /// Serves as an activity indicator, not a percentage. Its range is 0 to 100, and the import
        /// loops add one per step and wrap to 0 on reaching 100, so a large import cycles it many
        /// times.
        /// </summary>
        private System.Windows.Forms.ProgressBar prbar;
        private System.Windows.Forms.Panel panel3;
        private LIS.Components.MyXPButton btnTongHopThongTin;
        private System.Windows.Forms.TextBox txtPath;
        private LIS.Components.MyXPButton btnOpenFileDlg;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblTieuDe;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton rbDK;
        /// <summary>
        /// InitializeComponent checks this button, so btnTongHopThongTin runs LayTTtuGCN unless the
        /// user has picked rbDK.
        /// </summary>
        private System.Windows.Forms.RadioButton rbGCN;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private LIS.Components.MyXPButton myXPButton1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls, then opens the target connection once to read default values.
        /// lblTieuDe shows the string that CreateConnection returns, mHuyen is kept for the address
        /// handling in both importers, and the district and province IDs go into static
        /// GlobalDefining fields.
        /// </summary>
        public frmLayThongTinTuPMObteRix()
        {
            InitializeComponent();
            this.CenterToParent();
            mProcessData = new LIS.Components.ProcessData();
            oCommand = new OleDbCommand();
            mSqlLite = new A.clsSQLiteManager();
            mAccessDataManager = new A.utClsAccessDataManager();
            mOpenFileDlg = new OpenFileDialog();
            mSql = new A.clsSQLite();
            // Sets the same range and step as the designer: 0 to 100 in steps of 1. The
            // wrap-around checks in the import loops depend on Maximum being 100.
            prbar.Minimum = 0;
            prbar.Maximum = 100;
            prbar.Step = 1;
            // The connection must be open before the Get... calls, because each one reads through
            // mProcessData.oConnect. It is closed again at the end of the constructor, and later
            // work goes through ConnectDB and DoSQL instead.
            mProcessData.OpenConnect();
            lblTieuDe.Text = mAccessDataManager.CreateConnection(mProcessData.oConnect);
            mHuyen = mAccessDataManager.GetDefaultDistrict(mProcessData.oConnect);
            mTinh = mAccessDataManager.GetDefaultProvince(mProcessData.oConnect);
            mXa = mAccessDataManager.GetDefaultCommune(mProcessData.oConnect);
            mHuyenMoi = mAccessDataManager.GetDefaultDistrictNew(mProcessData.oConnect);
            mMaXa = mAccessDataManager.GetDefaultCommuneID(mProcessData.oConnect);
            // Only the district and province IDs are written to GlobalDefining here. The commune
            // code that every insert in this form uses comes from GlobalDefining.strMaXa, not from
            // mMaXa.
            GlobalDefining.strMaHuyen = mAccessDataManager.GetDefaultDistrictID(mProcessData.oConnect);
            GlobalDefining.strMaTinh = mAccessDataManager.GetDefaultprovinceID(mProcessData.oConnect);
            mProcessData.oConnect.Close();
        }

        /// <summary>
        /// Creates the window the first time it is called and returns the same object on later
        /// calls until the window closes.
        /// </summary>
        public static frmLayThongTinTuPMObteRix JustOnly()
        {
            if (fForm == null)
                fForm = new frmLayThongTinTuPMObteRix();
            return fForm;
        }

        /// <summary>
        /// A window closed after Show is disposed. Clearing fForm here makes the next JustOnly call
        /// build a fresh window instead of returning the disposed one.
        /// </summary>
        private void frmLayThongTinTuVPDL_FormClosing(object sender, FormClosingEventArgs e)
        {
            fForm = null;
        }

        private string GetNGTATbyngID(string vMa_ng)
        {
            string strResut = "0";
            mDic = "SELECT NguonGocTat from NguonGoc  Where NguonGocID = ?";
            OleDbCommand mOleDbCommand = new OleDbCommand(mDic, mOleConn);
            mOleDbCommand.Parameters.AddWithValue("?", vMa_ng.Trim());
            OleDbDataAdapter mDataAdapter = new OleDbDataAdapter(mOleDbCommand);
            DataSet mDataSet = new DataSet();
            int rowsAffected = mDataAdapter.Fill(mDataSet);
            if (mDataSet.Tables.Count > 0)
            {
                DataTable mDataTable = mDataSet.Tables[0];
                if (mDataTable.Rows.Count > 0)
                {
                    if (mDataTable.Rows[0]["NguonGocTat"].ToString() != "")
                    {
                        strResut = mDataTable.Rows[0]["NguonGocTat"].ToString();
                    }
                }
                mDataTable.Dispose();
            }
            return strResut;
        }

        private string GetThoihanbyID(string vMa_ng)
        {
            string strResut = "0";
            mDic = "SELECT ThoiHan from ThoiHanSD  Where ThoiHanID = ?";
            OleDbCommand mOleDbCommand = new OleDbCommand(mDic, mOleConn);
            mOleDbCommand.Parameters.AddWithValue("?", vMa_ng.Trim());
            OleDbDataAdapter mDataAdapter = new OleDbDataAdapter(mOleDbCommand);
            DataSet mDataSet = new DataSet();
            int rowsAffected = mDataAdapter.Fill(mDataSet);
            if (mDataSet.Tables.Count > 0)
            {
                DataTable mDataTable = mDataSet.Tables[0];
                if (mDataTable.Rows.Count > 0)
                {
                    if (mDataTable.Rows[0]["ThoiHan"].ToString() != "")
                    {
                        strResut = mDataTable.Rows[0]["ThoiHan"].ToString();
                    }
                }
                mDataTable.Dispose();
            }
            return strResut;
        }

        private string GettenMDbyID(string vMa_ng)
        {
            string strResut = "BCS";
            mDic = "SELECT MDSuDung from MDSD  Where MDSDID = ?";
            OleDbCommand mOleDbCommand = new OleDbCommand(mDic, mOleConn);
            mOleDbCommand.Parameters.AddWithValue("?", vMa_ng.Trim());
            OleDbDataAdapter mDataAdapter = new OleDbDataAdapter(mOleDbCommand);
            DataSet mDataSet = new DataSet();
            int rowsAffected = mDataAdapter.Fill(mDataSet);
            if (mDataSet.Tables.Count > 0)
            {
                DataTable mDataTable = mDataSet.Tables[0];
                if (mDataTable.Rows.Count > 0)
                {
                    if (mDataTable.Rows[0]["MDSuDung"].ToString() != "")
                    {
                        strResut = mDataTable.Rows[0]["MDSuDung"].ToString();
                    }
                }
                mDataTable.Dispose();
            }
            return strResut;
        }

        private string Gettencsdcubyid(string vMa_ng)
        {
            string strResut = "0";
            mDic = "SELECT TenMDSDCu from MDSDCu  Where MDSDCuID = ?";
            OleDbCommand mOleDbCommand = new OleDbCommand(mDic, mOleConn);
            mOleDbCommand.Parameters.AddWithValue("?", vMa_ng.Trim());
            OleDbDataAdapter mDataAdapter = new OleDbDataAdapter(mOleDbCommand);
            DataSet mDataSet = new DataSet();
            int rowsAffected = mDataAdapter.Fill(mDataSet);
            if (mDataSet.Tables.Count > 0)
            {
                DataTable mDataTable = mDataSet.Tables[0];
                if (mDataTable.Rows.Count > 0)
                {
                    if (mDataTable.Rows[0]["TenMDSDCu"].ToString() != "")
                    {
                        strResut = mDataTable.Rows[0]["TenMDSDCu"].ToString();
                    }
                }
                mDataTable.Dispose();
            }
            return strResut;
        }

        private string GetdiachicsdbyId(string vMa_ng)
        {
            string strResut = "0";
            mDic = "SELECT DiaChiCSD from DiaChiCSD  Where DiaChiCSDID = ?";
            OleDbCommand mOleDbCommand = new OleDbCommand(mDic, mOleConn);
            mOleDbCommand.Parameters.AddWithValue("?", vMa_ng.Trim());
            OleDbDataAdapter mDataAdapter = new OleDbDataAdapter(mOleDbCommand);
            DataSet mDataSet = new DataSet();
            int rowsAffected = mDataAdapter.Fill(mDataSet);
            if (mDataSet.Tables.Count > 0)
            {
                DataTable mDataTable = mDataSet.Tables[0];
                if (mDataTable.Rows.Count > 0)
                {
                    if (mDataTable.Rows[0]["DiaChiCSD"].ToString() != "")
                    {
                        strResut = mDataTable.Rows[0]["DiaChiCSD"].ToString();
                    }
                }
                mDataTable.Dispose();
            }
            mDataSet.Dispose();
            return strResut;
        }

        private string GetdiachitdbyId(string vMa_ng)
        {
            string strResut = "0";
            mDic = "SELECT DiaChiThuaDat from DiaChiThuaDat  Where DiaChiThuaDatID = ?";
            OleDbCommand mOleDbCommand = new OleDbCommand(mDic, mOleConn);
            mOleDbCommand.Parameters.AddWithValue("?", vMa_ng.Trim());
            OleDbDataAdapter mDataAdapter = new OleDbDataAdapter(mOleDbCommand);
            DataSet mDataSet = new DataSet();
            int rowsAffected = mDataAdapter.Fill(mDataSet);
            if (mDataSet.Tables.Count > 0)
            {
                DataTable mDataTable = mDataSet.Tables[0];
                if (mDataTable.Rows.Count > 0)
                {
                    if (mDataTable.Rows[0]["DiaChiThuaDat"].ToString() != "")
                    {
                        strResut = mDataTable.Rows[0]["DiaChiThuaDat"].ToString();
                    }
                }
                mDataTable.Dispose();
            }
            return strResut;
        }

        private string GetNoicapbyId(string vMa_ng)
        {
            string strResut = "B×nh Ph\u00ADíc";
            mDic = "SELECT NoiCap from NoiCapCMND  Where NoiCapID = ?";
            OleDbCommand mOleDbCommand = new OleDbCommand(mDic, mOleConn);
            mOleDbCommand.Parameters.AddWithValue("?", vMa_ng.Trim());
            OleDbDataAdapter mDataAdapter = new OleDbDataAdapter(mOleDbCommand);
            DataSet mDataSet = new DataSet();
            int rowsAffected = mDataAdapter.Fill(mDataSet);
            if (mDataSet.Tables.Count > 0)
            {
                DataTable mDataTable = mDataSet.Tables[0];
                if (mDataTable.Rows.Count > 0)
                {
                    if (mDataTable.Rows[0]["NoiCap"].ToString() != "")
                    {
                        strResut = mDataTable.Rows[0]["NoiCap"].ToString();
                    }
                }
                mDataTable.Dispose();
            }
            strResut = strResut.Replace("C«ng an TØnh", "").Replace("C«ng an", "").Trim();
            return strResut;
        }

        private bool CheckNgTat(string vNG)
        {
            bool strResut = false;
            mDic = "SELECT * from DiaChiThuaDat  Where DiaChiThuaDat = ?";
            OleDbCommand mOleDbCommand = new OleDbCommand(mDic, mOleConn);
            mOleDbCommand.Parameters.AddWithValue("?", vNG.Trim());
            OleDbDataAdapter mDataAdapter = new OleDbDataAdapter(mOleDbCommand);
            DataSet mDataSet = new DataSet();
            int rowsAffected = mDataAdapter.Fill(mDataSet);
            if (mDataSet.Tables.Count > 0)
            {
                DataTable mDataTable = mDataSet.Tables[0];
                if (mDataTable.Rows.Count > 0)
                {
                    strResut = true;
                }
                mDataTable.Dispose();
            }
            mDataSet.Dispose();
            return strResut;
        }

        /// <summary>
        /// Reverse lookup in the target NguonGoc table: given a short origin code, it returns the
        /// long text stored with that code. If no row matches, Rows[0] throws and the empty catch
        /// keeps the default long text, so any unknown code returns that default. A matching row
        /// with an empty NguonGoc also keeps the default. The call leaves mDic and
        /// mProcessData.oDataSet holding this query and its result.
        /// </summary>
        private string GetNGTATByTen(string strNGLay)
        {
            string strResut = "Công nhận QSDĐ như giao đất không thu tiền sử dụng đất";
            // The code is trimmed and its single quotes are doubled, so it stays one SQL string
            // literal when pasted into the query.
            mDic = "select NguonGoc From NguonGoc Where NguonGocTat = '" + strNGLay.Trim().Replace("'", "''") + "'";
            mProcessData.ConnectDB(mDic);
            if (mProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable dtbTable = mProcessData.oDataSet.Tables[0];
                try
                {
                    if (dtbTable.Rows[0]["NguonGoc"].ToString() != "")
                        strResut = dtbTable.Rows[0]["NguonGoc"].ToString();
                }
                catch { }
            }
            return strResut;
        }

        /// <summary>
        /// Lets the user pick the source .mdb, shows its path in txtPath and opens mOleConn with
        /// the Jet 4.0 provider. If Open throws, a message asks for another file. mOleConn is then
        /// left unopened, so btnTongHopThongTin_Click refuses to run until a file opens.
        /// </summary>
        private void btnOpenFileDlg_Click(object sender, EventArgs e)
        {
            mOpenFileDlg.Filter = "Access files (LandData)| *.mdb";
            mOpenFileDlg.InitialDirectory = Application.ExecutablePath;
            // CheckFileExists is the dialog's option flag, not a test run here. With the flag
            // true, the dialog itself only returns names of files that exist.
            if (mOpenFileDlg.ShowDialog() == DialogResult.OK)
                if (mOpenFileDlg.FileName != null && mOpenFileDlg.CheckFileExists == true)
                {
                    txtPath.Text = mOpenFileDlg.FileName;
                    mOleConStr = @"Provider=Microsoft.Jet.OLEDB.4.0; Data Source = " + mOpenFileDlg.FileName + " ;Persist Security Info=False";
                    try
                    {
                        mOleConn = new OleDbConnection(mOleConStr);
                        mOleConn.Open();
                    }
                    catch { MessageBox.Show("Không kết nối được với LandData, vui lòng chọn lại file !", LIS.Components.GlobalDefining.messCaption); }
                }
        }

        /// <summary>
        /// Entry point for the import. It checks that the source connection is open, shows prbar,
        /// runs the importer selected by the radio buttons, shows a completion message and hides
        /// prbar again. The importer runs synchronously on the UI thread, so the click handler
        /// returns only after every statement has been sent.
        /// </summary>
        private void btnTongHopThongTin_Click(object sender, EventArgs e)
        {
            if (mOleConn == null || mOleConn.State != ConnectionState.Open)
            {
                MessageBox.Show("Không kết nối được với LandData, vui lòng chọn lại file !", LIS.Components.GlobalDefining.messCaption);
                return;
            }
            prbar.Visible = true;
            // rbGCN selects the certificate import. Any other state, meaning rbDK checked, runs
            // the land-registration import.
            if (rbGCN.Checked == true)
            {
                LayTTtuGCN();
                System.Windows.Forms.DialogResult result;
                result = MessageBox.Show("Đã lấy xong thông tin in Giấy chứng nhận Phần mềm Lê Minh Bình Phước !", GlobalDefining.messCaption);
            }
            else
            {
                LayTTTuDkdd();
                System.Windows.Forms.DialogResult result;
                result = MessageBox.Show("Đã lấy xong thông tin Đăng ký đất đai Phần mềm Lê Minh Bình Phước !", GlobalDefining.messCaption);
            }
            prbar.Visible = false;
        }

        private string GetMaDTSD_VT(string strMa)
        {
            string strResut = "1";
            mDic = "select Ma_DTSD From DTSD Where VietTat = '" + strMa.Trim().Replace("'", "''") + "'";
            mProcessData.ConnectDB(mDic);
            if (mProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable dtbTable = mProcessData.oDataSet.Tables[0];
                try
                {
                    if (dtbTable.Rows[0]["Ma_DTSD"].ToString() != "")
                        strResut = dtbTable.Rows[0]["Ma_DTSD"].ToString();
                }
                catch { }
            }
            return strResut;
        }

        private string GetGCN_VT(string strMa)
        {
            string strResut = "11";
            if (strMa == "GIẤY CHỨNG NHẬN QSD ĐẤT 2003")
                strResut = "1";
            if (strMa == "GCN QSD NHÀ Ở VÀ QSD ĐẤT Ở 60")
                strResut = "3";
            if (strMa == "GCN QSD NHÀ Ở VÀ QSD ĐẤT Ở 95")
                strResut = "5";
            if (strMa == "GIẤY CHỨNG NHẬN QSD ĐẤT 1993")
                strResut = "2";
            if (strMa == "GIẤY CHỨNG NHẬN QSD ĐẤT 2009")
                strResut = "6";
            return strResut;
        }

        private bool kiemtradoituong(string strDT)
        {
            bool strResut = true;
            if (strDT == "Bà:")
                strResut = false;
            if (strDT == "Hộ bà:")
                strResut = false;
            return strResut;
        }

        /// <summary>
        /// Maps a land-use code such as 'ONT' to its Ma_LD by looking it up in the target LoaiDat
        /// table through mProcessData. It returns '55' when no row matches (Rows[0] throws into the
        /// empty catch) or when the stored Ma_LD is empty. The call leaves mDic holding this lookup
        /// query.
        /// </summary>
        private string GetMaMDSD_VT(string strMa)
        {
            string strResut = "55";
            // The code is trimmed and its quotes are doubled before it is pasted into the filter.
            // Matching is on the MDSuDung column, not on Ma_LD.
            mDic = "select Ma_LD From LoaiDat Where MDSuDung = '" + strMa.Trim().Replace("'", "''") + "'";
            mProcessData.ConnectDB(mDic);
            if (mProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable dtbTable = mProcessData.oDataSet.Tables[0];
                try
                {
                    if (dtbTable.Rows[0]["Ma_LD"].ToString() != "")
                        strResut = dtbTable.Rows[0]["Ma_LD"].ToString();
                }
                catch { }
            }
            return strResut;
        }

        /// <summary>
        /// Finds an owner already in target ChuSD by CMND number and returns that owner's Ma_CSD as
        /// text. An empty string means no match, because with no rows Rows[0] throws into the empty
        /// catch. LayTTTuDkdd relies on that empty string to decide whether to create a new owner.
        /// If several rows share the number, the first row returned wins.
        /// </summary>
        private string GetCSDID_CMND(string strMa)
        {
            string strResut = "";
            mDic = "select Ma_CSD From ChuSD Where So_CMND = '" + strMa.Trim().Replace("'", "''") + "'";
            mProcessData.ConnectDB(mDic);
            if (mProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable dtbTable = mProcessData.oDataSet.Tables[0];
                try
                {
                    strResut = dtbTable.Rows[0]["Ma_CSD"].ToString();
                }
                catch { }
            }
            return strResut;
        }

        /// <summary>
        /// Returns the next free owner number: the largest numeric Ma_CSD in target ChuSD plus one.
        /// With Ma_CSD values '3', '12' and '-1', Val gives a maximum of 12 and the result is 13.
        /// Compared as text, '9' would sort above '12'. On an empty table Max yields null, ToString
        /// gives '', TryParse leaves 0, and the result is 1. The result stays 0 only if the catch
        /// fires.
        /// </summary>
        private Int64 GetCSD_So_Ban_Ghi()
        {
            Int64 strResut = 0;
            mDic = "Select Max(Val(Ma_CSD)) As a from ChuSD ";
            mProcessData.ConnectDB(mDic);
            if (mProcessData.oDataSet.Tables.Count > 0)
            {
                DataTable dtbTable = mProcessData.oDataSet.Tables[0];
                try
                {
                    Int64 sobanghi = 0;
                    Int64.TryParse(dtbTable.Rows[0]["a"].ToString(), out sobanghi);
                    sobanghi++;
                    strResut = sobanghi;
                }
                catch { }
            }
            return strResut;
        }

        private bool CheckDoiTuong(string strDT)
        {
            bool strResut = false;
            strDT = strDT.Trim();
            if (strDT == "Hộ ông:")
                strResut = true;
            if (strDT == "Hộ bà:")
                strResut = true;
            return strResut;
        }

        /// <summary>
        /// Lowercases a name and capitalizes each space-separated word through ToHoa, so 'AB CD EF'
        /// becomes 'Ab Cd Ef'. The split is on single spaces, so 'AB  CD' yields the pieces 'ab',
        /// '' and 'cd', and the result 'Ab  Cd' keeps the double space. The final Trim removes only
        /// the space the loop puts before the first word, plus any outer spaces. A name with no
        /// space goes straight to ToHoa.
        /// </summary>
        private string TachChu(string strHoten)
        {
            string strResut = "";
            strHoten = strHoten.ToLower();
            if (strHoten.Contains(' '))
            {
                string[] strNgLay;
                strNgLay = strHoten.Split(' ');
                for (int i = 0; i < strNgLay.Length; i++)
                {
                    strResut = strResut + " " + ToHoa(strNgLay[i]);
                }
            }
            else
            {
                strResut = ToHoa(strHoten);
            }
            strResut = strResut.Trim();
            return strResut;
        }

        /// <summary>
        /// Lowercases the whole string and then uppercases only its first character, so 'hELLO'
        /// becomes 'Hello'. The length check keeps Substring(0, 1) from throwing, so an empty
        /// string comes back empty. Both case changes use the current culture.
        /// </summary>
        private string ToHoa(string strHoten)
        {
            string strResut = "";
            strResut = strHoten.ToLower();
            if (strResut.Length > 0)
            {
                strResut = strResut.Substring(0, 1).ToUpper() + strResut.Substring(1);
            }
            return strResut;
        }

        /// <summary>
        /// Returns true when the text parses as a floating-point number in the invariant culture.
        /// '12', '1.5', '-3' and '1e3' pass; '', '12a' and '1,5' fail, because the Float style does
        /// not allow thousands separators. The importers call it before pasting map sheet and
        /// parcel numbers unquoted into WHERE clauses.
        /// </summary>
        private static bool LaSo(string strGiaTri)
        {
            double so;
            return double.TryParse(strGiaTri, NumberStyles.Float, CultureInfo.InvariantCulture, out so);
        }

        #region "Lay thong tin tu data"

        /// <summary>
        /// Imports the certificate tables of the source file in four passes. First, place names go
        /// into Dia_Danh. Second, owners and their parcels come from ChuSuDung joined with
        /// ThuaDat_dk. Third, parcels found only in thong_tin_thua_dat_Bd are added, each with an
        /// owner built from its ten_chu text. Fourth, old-parcel details from tt_tdcu are copied
        /// onto matching ThuaDat rows. Owner numbers come from sttchusd, starting at 1, and each
        /// parcel carries the number of the owner written with it or just before it. A closing
        /// series of UPDATEs then rewrites land-use and origin codes across the whole ThuaDat
        /// table, not only the rows added here.
        /// </summary>
        private void LayTTtuGCN()
        {
            // Running DD_ID counter for place names. Later it is reused as a word index when
            // splitting owner names.
            int stt = 0;
            // CMND number and doituong text of the previous joined row. The current row is
            // compared with them to decide whether it starts a new owner.
            string ccnd = "";
            string ccndvc = "";
            // Last owner number handed out. The first owner gets 1, and the map-only pass
            // continues numbering after the last owner of the joined pass.
            Int64 sttchusd = 0;
            bool kieml = true;
            bool kq;
            #region Dia danh
            // DISTINCT gives one row per distinct parcel address in ThuaDat_dk, and each row
            // becomes one place name.
            mDic = " SELECT distinct  diachitd from thuadat_dk ";
            OleDbCommand mOleDbCommand = new OleDbCommand(mDic, mOleConn);
            OleDbDataAdapter mDataAdapter = new OleDbDataAdapter(mOleDbCommand);
            DataSet mDataSet = new DataSet();
            int rowsAffected = mDataAdapter.Fill(mDataSet);
            if (mDataSet.Tables.Count > 0)
            {
                DataTable mDataTable = mDataSet.Tables[0];
                foreach (DataRow dt in mDataTable.Rows)
                {
                    stt++;
                    // DD_ID 10 is kept for 'Xâm canh', so the counter jumps over it. With nine
                    // ordinary names before it, the tenth name gets 11. The counter also advances
                    // on a 'Xâm canh' row even though that row is stored with 10.
                    if (stt == 10)
                        stt++;
                    // Every place name is stored under the commune code held in
                    // GlobalDefining.strMaXa.
                    string strDiaDanh = "Insert into Dia_Danh(Ma_Xa, TEN_DD, DD_ID) values('" + LIS.Components.GlobalDefining.strMaXa + "', ";
                    // A 'Xâm canh' address gets DD_ID 10 and is passed through
                    // mSql.Replace0Sqlnull without district removal.
                    if (dt["diachitd"].ToString() == "Xâm canh")
                    {
                        strDiaDanh = strDiaDanh + " '" + mSql.Replace0Sqlnull(dt["diachitd"].ToString()) + "', '10')";
                    }
                    else
                    {
                        if (dt["diachitd"].ToString().Trim() != "")
                        {
                            // The district name is removed first together with its ', ' separator
                            // and then on its own. With mHuyen 'H', the address 'A, H' becomes 'A'
                            // rather than 'A, '. Quotes are doubled only after this stripping.
                            strDiaDanh = strDiaDanh + " '" + mSql.Replace0Sqlnull(dt["diachitd"].ToString()).Replace(", " + mHuyen, "").Replace(mHuyen, "").Replace("'", "''") + "', '" + stt + "')";
                        }
                    }
                    kq = mProcessData.DoSQL(strDiaDanh);
                    // Stepping past Maximum would make ProgressBar.Value throw, so the bar goes
                    // back to 0 at 100 instead.
                    if (prbar.Value < 100)
                    {
                        prbar.Value++;
                    }
                    else
                    {
                        prbar.Value = 0;
                    }
                }
                mDataTable.Dispose();
            }
            // A 'Xâm canh' name with DD_ID 10 is inserted after the loop, whatever addresses the
            // loop met.
            mDic = "Insert into Dia_Danh(Ma_Xa, TEN_DD, DD_ID) values('" + LIS.Components.GlobalDefining.strMaXa + "', ";
            mDic += " 'Xâm canh', '10')";
            kq = mProcessData.DoSQL(mDic);
            #endregion
            // Placeholder owner with Ma_CSD '-1' and the fixed names '..Thùng rác' and '..'.
            // Owners in this method are numbered from 1, so it never shares a number with them.
            mDic = "Insert into CHUSD(Ma_Xa, HO_CSD, Ten_CSD, Ma_CSD, Ma_DTSD) Values ('" + LIS.Components.GlobalDefining.strMaXa + "', '..Thùng rác','..','-1','1') ";
            kq = mProcessData.DoSQL(mDic);
            #region ChuSD
            // Inner join of ChuSuDung and ThuaDat_dk on the CMND number, giving one row per
            // parcel. An owner with no parcel in ThuaDat_dk is not imported here. Sorting by Ten,
            // hoTen and SoCmnd puts each owner's rows next to each other, and the previous-row
            // comparison below depends on that order.
            mDic = " Select  a.*, tobd, sothua, dientich, loaidat, dt_dgt, dt_son,  dt_dien, dt_dato,thoihangsd,  ";
            mDic += "  ng_goc,  diachitd, soph, sovs, ngayph, giayto,  thoidiem, ghichu, ngay_dk, loaidon  ";
            mDic += "  from ChuSuDung a, ThuaDat_dk b  Where a.SoCmnd = b.SoCMND ";
            mDic += " order by Ten, hoTen, a.SoCmnd  ";
            mOleDbCommand = new OleDbCommand(mDic, mOleConn);
            mDataAdapter = new OleDbDataAdapter(mOleDbCommand);
            mDataSet = new DataSet();
            rowsAffected = mDataAdapter.Fill(mDataSet);
            if (mDataSet.Tables.Count > 0)
            {
                DataTable mDataTable = mDataSet.Tables[0];
                foreach (DataRow dt in mDataTable.Rows)
                {
                    // A row starts a new owner (sttchusd plus one, kieml true) when its CMND
                    // differs from the previous row's, or when the CMND matches but doituong
                    // differs. A blank CMND always starts a new owner. Example: rows (111, 'Hộ
                    // ông:'), (111, 'Hộ ông:'), (111, 'Bà:') and ('', ...) get owner numbers 1, 1,
                    // 2 and 3, and CHUSD rows are written for the first, third and fourth.
                    if (dt["socmnd"].ToString().Trim() != "")
                    {
                        if (dt["socmnd"].ToString().Trim() != ccnd)
                        {
                            sttchusd++;
                            kieml = true;
                        }
                        else
                        {
                            if (dt["doituong"].ToString().Trim() != ccndvc)
                            {
                                sttchusd++;
                                kieml = true;
                            }
                            else
                            {
                                kieml = false;
                            }
                        }
                    }
                    else
                    {
                        sttchusd++;
                        kieml = true;
                    }
                    // Builds one CHUSD row of 28 values in the order of the column list. Each
                    // optional field appends either a quoted value and a comma or null and a
                    // comma, so the positions stay aligned whichever branch runs.
                    if (kieml)
                    {
                        mDic = " INSERT INTO CHUSD ( Ma_Xa, MA_DTSD, HO_CSD, TEN_CSD, Dia_danho, DIA_CHI,  Ma_CSD,  ";
                        mDic += " GIOI_TINH, SO_CMND, NGAY_CAP,CAP_TAI,NAM_SINH,  ";
                        mDic += " [HO_TEN(V/C)], HoTenVoChong, NamSinhVC,CMNDVC,NgayCapVC,CapTaiVC, ";
                        mDic += " DiaChiVC,VoChong,";
                        mDic += " LoaiGiayTo1, LoaiGiayTo2, MSDanToc1, MSDanToc2,  ";
                        mDic += " QuocTich,QuocTichVC,CHUHO, DN )";
                        mDic = mDic + " Values ('" + LIS.Components.GlobalDefining.strMaXa + "',";
                        mDic += " '1' ,";
                        // hoten goes to HO_CSD and TEN to TEN_CSD, both recased by TachChu and
                        // passed through mSql.Replace0Sqlnull. An empty part becomes '.'.
                        if (dt["hoten"].ToString() != "")
                        {
                            mDic = mDic + " '" + mSql.Replace0Sqlnull(TachChu(dt["hoten"].ToString())).Replace("'", "''") + "',";
                        }
                        else
                        {
                            mDic += " '.',";
                        }
                        if (dt["TEN"].ToString() != "")
                        {
                            mDic = mDic + " '" + mSql.Replace0Sqlnull(TachChu(dt["TEN"].ToString())).Replace("'", "''") + "',";
                        }
                        else
                        {
                            mDic += " '.',";
                        }
                        // An address that contains mHuyen is stored without the district in
                        // Dia_danho, and DIA_CHI is set to null. Any other non-empty address is
                        // kept whole in DIA_CHI, with Dia_danho set to 'Xâm canh'. An empty
                        // address leaves both columns null.
                        string diachi = mSql.Replace0Sqlnull(dt["diachitt"].ToString().Trim());
                        if (diachi != "")
                        {
                            if (diachi.Contains(mHuyen))
                            {
                                mDic = mDic + " '" + diachi.Replace(", " + mHuyen, "").Replace(mHuyen, "").Replace("'", "''") + "',  null ,  ";
                            }
                            else
                            {
                                mDic = mDic + " 'Xâm canh', '" + diachi.Replace("'", "''") + "', ";
                            }
                        }
                        else
                        {
                            mDic += " null, null , ";
                        }
                        // Ma_CSD is the current sttchusd, the same number the parcel insert below
                        // uses for this row.
                        mDic = mDic + " '" + sttchusd + "',";
                        // GIOI_TINH is True when doituong contains 'ông' or 'Ông', so 'Hộ ông:'
                        // and 'Ông:' give True and 'Bà:' gives False.
                        if (dt["doituong"].ToString().Trim().Contains("ông") || dt["doituong"].ToString().Trim().Contains("Ông"))
                        {
                            mDic += "  True ,";
                        }
                        else
                        {
                            mDic += " False ,";
                        }
                        if (dt["socmnd"].ToString() != "")
                        {
                            mDic = mDic + " '" + mSql.Replace0Sqlnull(dt["socmnd"].ToString()).Replace("'", "''") + "',";
                        }
                        else
                        {
                            mDic += " null,";
                        }
                        // Every '/  /' is removed from the issue date, so a blank masked value
                        // such as '  /  /    ' reduces to spaces. A filled date without that
                        // two-space gap is left unchanged.
                        if (dt["ngaycap_cmnd"].ToString() != "")
                        {
                            mDic = mDic + " '" + dt["ngaycap_cmnd"].ToString().Replace("/  /", "").Replace("'", "''") + "',";
                        }
                        else
                        {
                            mDic += " null,";
                        }
                        // 'CA tỉnh' is removed before 'CA', so no stray 'tỉnh' is left: 'CA tỉnh
                        // X' and 'CA X' both give 'X'. Any other 'CA' in the text is removed as
                        // well.
                        if (dt["noicap_cmnd"].ToString() != "")
                        {
                            mDic = mDic + " '" + mSql.Replace0Sqlnull(dt["noicap_cmnd"].ToString().Replace("CA tỉnh", "").Replace("CA", "").Trim()).Replace("'", "''") + "',";
                        }
                        else
                        {
                            mDic += " null,";
                        }
                        // The empty test reads namsinh, while the stored value reads NAMSINH.
                        // DataRow column lookup ignores case, so both refer to the same column.
                        if (dt["namsinh"].ToString() != "")
                        {
                            mDic = mDic + " '" + mSql.Replace0Sqlnull(dt["NAMSINH"].ToString()).Replace("'", "''") + "',";
                        }
                        else
                        {
                            mDic += " null,";
                        }
                        // The spouse's name fills both [HO_TEN(V/C)] and HoTenVoChong. With no
                        // spouse name, both are null.
                        if (dt["hoten1"].ToString() != "")
                        {
                            mDic = mDic + " '" + mSql.Replace0Sqlnull(dt["hoten1"].ToString()).Replace("'", "''") + "',  '" + mSql.Replace0Sqlnull(dt["hoten1"].ToString()).Replace("'", "''") + "', ";
                        }
                        else
                        {
                            mDic += " null, null,  ";
                        }
                        // The spouse's birth year, CMND, issue date and issuing place follow, each
                        // cleaned the same way as the owner's field.
                        if (dt["namsinh1"].ToString() != "")
                        {
                            mDic = mDic + " '" + mSql.Replace0Sqlnull(dt["namsinh1"].ToString()).Replace("'", "''") + "',";
                        }
                        else
                        {
                            mDic += " null,";
                        }
                        if (dt["socmnd1"].ToString() != "")
                        {
                            mDic = mDic + " '" + mSql.Replace0Sqlnull(dt["socmnd1"].ToString()).Replace("'", "''") + "',";
                        }
                        else
                        {
                            mDic += " null,";
                        }
                        if (dt["ngaycap1"].ToString() != "")
                        {
                            mDic = mDic + " '" + dt["ngaycap1"].ToString().Replace("/  /", "").Replace("'", "''") + "',";
                        }
                        else
                        {
                            mDic += " null,";
                        }
                        if (dt["noicap1"].ToString() != "")
                        {
                            mDic = mDic + " '" + mSql.Replace0Sqlnull(dt["noicap1"].ToString().Replace("CA tỉnh", "").Replace("CA", "").Trim()).Replace("'", "''") + "',";
                        }
                        else
                        {
                            mDic += " null,";
                        }
                        // From here the values are fixed: DiaChiVC null, VoChong True, both
                        // ID-paper types 'CMND', both ethnicity codes 1, and the owner's
                        // nationality 'Việt Nam'.
                        mDic += " null,";
                        mDic += " True ,";
                        mDic += " 'CMND',";
                        mDic += " 'CMND',";
                        mDic += " 1 ,";
                        mDic += " 1 ,";
                        mDic += " 'Việt Nam',";
                        // The spouse's nationality is set only when a spouse name exists, which
                        // keeps it consistent with HoTenVoChong.
                        if (dt["hoten1"].ToString() != "")
                        {
                            mDic += " 'Việt Nam',";
                        }
                        else
                        {
                            mDic += " null,";
                        }
                        // CHUHO is True only when doituong, after Trim, is exactly 'Hộ ông:' or
                        // 'Hộ bà:'. DN is True for every owner in this pass.
                        if (dt["doituong"].ToString().Trim() == "Hộ ông:" || dt["doituong"].ToString().Trim() == "Hộ bà:")
                        {
                            mDic += "  True ,";
                        }
                        else
                        {
                            mDic += " False ,";
                        }
                        mDic += " True )";
                        kq = mProcessData.DoSQL(mDic);
                    }
                    #region ThuaDat
                    // Every joined row writes one ThuaDat row under the current sttchusd, whether
                    // or not it started a new owner. A tobd that fails int parsing becomes map
                    // sheet 0.
                    int to = 0;
                    double dt_dgt, dt_th, dt_s;
                    bool bl = int.TryParse(dt["tobd"].ToString(), out to);
                    // dt_dgt, dt_son and dt_dien are added together, and a value that fails to
                    // parse counts as 0. Under a culture that uses '.' for decimals, '12.5', ''
                    // and '3' give 15.5. The sum is written to HanCheQSDD only when it is not
                    // zero.
                    bool bl0 = double.TryParse(dt["dt_dgt"].ToString(), out dt_dgt);
                    bl0 = double.TryParse(dt["dt_son"].ToString(), out dt_th);
                    bl0 = double.TryParse(dt["dt_dien"].ToString(), out dt_s);
                    dt_dgt = dt_dgt + dt_th + dt_s;
                    // 28 values in column order: map sheet, parcel, owner number and commune; then
                    // address, total and residential area, and term; the land-use code pair; the
                    // summed area; papers, registration date, issue numbers and date; the origin
                    // pair and residential origin; time of use and note; and finally the constants
                    // 11, 5, '0', '1', True, 0 and True.
                    mDic = "Insert into ThuaDat(SH_BD, Ma_Thua, Ma_CSD, Ma_Xa,   Dia_Danh,  Dien_Tich, DienTichTho, HanSuDung, ";
                    mDic += " ma_LD, Ma_MDSD, HanCheQSDD, GiayToKemTheo, NgayDangKyLanDau, SoPhatHanhGCN,  SoGCN, NgayCapGCN, NguonGoc, NguonGocTat, NguonGocDatO,   ";
                    mDic += " ThoiDiemSuDungDat, GhiChu,  MSLoaiGCN, HinhThucSoHuu, SuDungChung, MucDichChinh, DaDangKy, LoaiDon, DuDieuKienCapGiay) ";
                    mDic = mDic + " Values( '" + to + "','";
                    mDic = mDic + dt["sothua"].ToString().Replace("'", "''") + "'";
                    mDic = mDic + " ,'" + sttchusd + "','" + LIS.Components.GlobalDefining.strMaXa + "'";
                    // The parcel's address loses the district name the same way the place names
                    // did, so it matches the TEN_DD stored for it in Dia_Danh.
                    if (dt["diachitd"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + mSql.Replace0Sqlnull(dt["diachitd"].ToString()).Replace(", " + mHuyen, "").Replace(mHuyen, "").Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",null";
                    }
                    // Areas are written as the source text in quotes. An empty area becomes 0
                    // rather than null.
                    if (dt["DienTich"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + dt["DienTich"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",0 ";
                    }
                    if (dt["dt_dato"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + dt["dt_dato"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",0 ";
                    }
                    // The land-use term is copied as text and becomes null when empty.
                    if (dt["thoihangsd"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + mSql.Replace0Sqlnull(dt["thoihangsd"].ToString()).Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",null ";
                    }
                    // loaidat fills two columns: ma_LD from GetMaMDSD_VT (default '55') and
                    // Ma_MDSD with the raw source code. An empty loaidat writes null to both.
                    if (dt["loaidat"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + GetMaMDSD_VT(dt["loaidat"].ToString()) + "' ,'" + dt["loaidat"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",null, null ";
                    }
                    if (dt_dgt != 0)
                    {
                        mDic = mDic + " ,'" + dt_dgt.ToString() + "'";
                    }
                    else
                    {
                        mDic += ",null ";
                    }
                    // Papers, registration date, issue number, record number and issue date are
                    // each copied as text or written as null.
                    if (dt["giayto"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + mSql.Replace0Sqlnull(dt["giayto"].ToString()).Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",null ";
                    }
                    if (dt["ngay_dk"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + mSql.Replace0Sqlnull(dt["ngay_dk"].ToString()).Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",null ";
                    }
                    if (dt["soph"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + mSql.Replace0Sqlnull(dt["soph"].ToString()).Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",null ";
                    }
                    if (dt["sovs"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + mSql.Replace0Sqlnull(dt["sovs"].ToString()).Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",null ";
                    }
                    if (dt["ngayph"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + mSql.Replace0Sqlnull(dt["ngayph"].ToString()).Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",null ";
                    }
                    // If ng_goc is present and, in lowercase, is neither 'khai phá' nor 'cha mẹ
                    // cho', NguonGoc gets the long text GetNGTATByTen finds for it and NguonGocTat
                    // keeps ng_goc itself. For those two values, ng_goc goes into NguonGoc and
                    // NguonGocTat becomes 'CNQ-KTT'. With no ng_goc, both columns take the default
                    // pair. The closing UPDATEs later rewrite many of the NguonGocTat values left
                    // here.
                    if (dt["ng_goc"].ToString() != "")
                    {
                        string ngg = dt["ng_goc"].ToString().Trim();
                        if (ngg.ToLower() != "khai phá" && ngg.ToLower() != "cha mẹ cho")
                        {
                            mDic = mDic + " ,'" + GetNGTATByTen(mSql.Replace0Sqlnull(ngg)).Replace("'", "''") + "', '" + ngg.Replace("'", "''") + "'";
                        }
                        else
                        {
                            mDic = mDic + " ,'" + mSql.Replace0Sqlnull(ngg).Replace("'", "''") + "', 'CNQ-KTT' ";
                        }
                    }
                    else
                    {
                        mDic += ",'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất', 'CNQ-KTT' ";
                    }
                    // NguonGocDatO is 'CNQ-CTT' whenever the source gives a residential area, and
                    // null otherwise.
                    if (dt["dt_dato"].ToString() != "")
                    {
                        mDic += " ,'CNQ-CTT'";
                    }
                    else
                    {
                        mDic += ", null ";
                    }
                    // Time of use and note are copied as text or written as null.
                    if (dt["thoidiem"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + mSql.Replace0Sqlnull(dt["thoidiem"].ToString()).Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",null ";
                    }
                    if (dt["GhiChu"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + mSql.Replace0Sqlnull(dt["GhiChu"].ToString()).Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",null ";
                    }
                    // The constants map, in order, to MSLoaiGCN, HinhThucSoHuu, SuDungChung,
                    // MucDichChinh, DaDangKy, LoaiDon and DuDieuKienCapGiay. LoaiDon 0 is changed
                    // later only for parcels that receive an old area.
                    mDic += ",   11 , 5, '0', '1' ";
                    mDic += ", True ";
                    mDic += ", 0 ";
                    mDic += ", True )";
                    kq = mProcessData.DoSQL(mDic);
                    if (prbar.Value < 100)
                    {
                        prbar.Value++;
                    }
                    else
                    {
                        prbar.Value = 0;
                    }
                    #endregion
                    // Saves this row's CMND and doituong for the next row's owner test. This has
                    // to happen after both inserts, which compare against the previous row.
                    ccnd = dt["socmnd"].ToString().Trim();
                    ccndvc = dt["doituong"].ToString().Trim();
                    // The bar steps twice per joined row: once after the parcel and once here.
                    if (prbar.Value < 100)
                    {
                        prbar.Value++;
                    }
                    else
                    {
                        prbar.Value = 0;
                    }
                    mDataTable.Dispose();
                }
            }
            #endregion
            #region ThuaDat
            // Moves past the last owner number used above, so parcels from the map table start on
            // a fresh number. Each successful parcel insert below uses sttchusd and then increases
            // it.
            sttchusd++;
            // Each row of thong_tin_thua_dat_Bd is one parcel, ordered by map sheet and parcel
            // number.
            mDic = " SELECT * from  thong_tin_thua_dat_Bd order by to_ban_do, so_thua ";
            mOleDbCommand = new OleDbCommand(mDic, mOleConn);
            mDataAdapter = new OleDbDataAdapter(mOleDbCommand);
            mDataSet = new DataSet();
            rowsAffected = mDataAdapter.Fill(mDataSet);
            if (mDataSet.Tables.Count > 0)
            {
                DataTable mDataTable = mDataSet.Tables[0];
                foreach (DataRow dt in mDataTable.Rows)
                {
                    // Same three-part area sum as in the joined pass, written to HanCheQSDD only
                    // when non-zero.
                    double dt_dgt, dt_th, dt_s;
                    bool bl0 = double.TryParse(dt["dt_dgt"].ToString(), out dt_dgt);
                    bl0 = double.TryParse(dt["dt_son"].ToString(), out dt_th);
                    bl0 = double.TryParse(dt["dt_dien"].ToString(), out dt_s);
                    dt_dgt = dt_dgt + dt_th + dt_s;
                    // 20 values in column order. The origin is always CNQ-KTT with its long text,
                    // NguonGocDatO is CNQ-CTT only when a residential area exists, and
                    // DuDieuKienCapGiay is False here, where the joined pass writes True.
                    mDic = "Insert into ThuaDat(SH_BD, Ma_Thua, Ma_CSD, Ma_Xa,   Dia_Danh,  Dien_Tich, DienTichTho, NguonGoc, NguonGocTat, NguonGocDatO, ";
                    mDic += " ma_LD, Ma_MDSD, HanCheQSDD,  ";
                    mDic += " MSLoaiGCN, HinhThucSoHuu, SuDungChung, MucDichChinh, DaDangKy, LoaiDon, DuDieuKienCapGiay) ";
                    // Map sheet and parcel number are copied as quoted text, without int parsing.
                    mDic = mDic + " Values( '" + dt["to_ban_do"].ToString().Replace("'", "''") + "','";
                    mDic = mDic + dt["so_thua"].ToString().Replace("'", "''") + "'";
                    mDic = mDic + " ,'" + sttchusd + "','" + LIS.Components.GlobalDefining.strMaXa + "'";
                    // The address loses the district name the same way as in the other passes.
                    if (dt["dia_chi"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + mSql.Replace0Sqlnull(dt["dia_chi"].ToString()).Replace(", " + mHuyen, "").Replace(mHuyen, "").Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",null";
                    }
                    if (dt["Dien_Tich"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + dt["Dien_Tich"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",0 ";
                    }
                    if (dt["dt_dato"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + dt["dt_dato"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",0 ";
                    }
                    mDic += ",'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất', 'CNQ-KTT' ";
                    if (dt["dt_dato"].ToString() != "")
                    {
                        mDic += " ,'CNQ-CTT'";
                    }
                    else
                    {
                        mDic += ", null ";
                    }
                    // The land-use pair is filled exactly as in the joined pass.
                    if (dt["loai_dat"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + GetMaMDSD_VT(dt["loai_dat"].ToString()) + "' ,'" + dt["loai_dat"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",null, null ";
                    }
                    if (dt_dgt != 0)
                    {
                        mDic = mDic + " ,'" + dt_dgt.ToString() + "'";
                    }
                    else
                    {
                        mDic += ",null ";
                    }
                    mDic += ",   11 , 5, '0', '1' ";
                    mDic += ", True ";
                    mDic += ", 0 ";
                    mDic += ", False )";
                    kq = mProcessData.DoSQL(mDic);
                    // When DoSQL returns true, the parcel row was written and a new owner is
                    // created for it from ten_chu. When it returns false, the parcel's land-use
                    // code is written onto the ThuaDat row with the same map sheet and parcel
                    // number, but only if that row's Ma_MDSD is still null or empty.
                    if (kq)
                    {
                        #region ton tai chu su dung
                        // ten_chu is split at ':' into doituong and the name. The last word of the
                        // name becomes TEN_CSD and the earlier words become HO_CSD. Example: 'Hộ
                        // bà: AA BB CC' gives doituong 'Hộ bà', HO 'Aa Bb' and TEN 'Cc' after
                        // TachChu, with GIOI_TINH False, CHUHO True and DN True. Text without ':'
                        // leaves doituong empty, which gives GIOI_TINH True, CHUHO False and DN
                        // False.
                        string strTenChu = dt["ten_chu"].ToString();
                        string[] strTen;
                        strTen = strTenChu.Split(':');
                        string chu = strTenChu.Replace(":", "").Trim();
                        string doituong = "";
                        if (strTen.Length > 1)
                        {
                            doituong = strTen[0];
                            // The name is the text after the first part, with every ':' removed,
                            // so only the first colon separates doituong from the name.
                            chu = strTenChu.Substring(strTen[0].Length).Replace(":", "").Trim();
                        }
                        strTen = chu.Split(' ');
                        string strNameTam = "";
                        string strName = "";
                        // stt is reused as a word index; the place-name pass no longer needs it.
                        // Each word before the last is added with a leading space, and TachChu
                        // trims that space later.
                        for (stt = 0; stt < strTen.Length - 1; stt++)
                        {
                            strNameTam = strNameTam + " " + strTen[stt].ToString().Trim();
                        }
                        // A name with no spaces has a single word, which becomes TEN_CSD while
                        // HO_CSD falls back to '.'.
                        strName = strTen[strTen.Length - 1].ToString().Trim();
                        // 17 values in column order. VoChong is always True, the ID types are
                        // 'CMND', the ethnicity codes are 1, the nationality is 'Việt Nam' and the
                        // spouse's nationality is null.
                        mDic = " INSERT INTO CHUSD ( Ma_Xa, MA_DTSD, HO_CSD, TEN_CSD, Dia_danho, DIA_CHI,  Ma_CSD,  ";
                        mDic += " GIOI_TINH, VoChong,  ";
                        mDic += " LoaiGiayTo1, LoaiGiayTo2, MSDanToc1, MSDanToc2,  ";
                        mDic += " QuocTich, QuocTichVC, CHUHO, DN )";
                        mDic = mDic + " Values ('" + LIS.Components.GlobalDefining.strMaXa + "',";
                        mDic += " '1' ,";
                        if (strNameTam != "")
                        {
                            mDic = mDic + " '" + mSql.Replace0Sqlnull(TachChu(strNameTam)).Replace("'", "''") + "',";
                        }
                        else
                        {
                            mDic += " '.',";
                        }
                        if (strName != "")
                        {
                            mDic = mDic + " '" + mSql.Replace0Sqlnull(TachChu(strName)).Replace("'", "''") + "',";
                        }
                        else
                        {
                            mDic += " '.',";
                        }
                        // The address gives Dia_danho and DIA_CHI by the same district test used
                        // for owners in the joined pass.
                        string diachi = mSql.Replace0Sqlnull(dt["dia_chi"].ToString().Trim());
                        if (diachi != "")
                        {
                            if (diachi.Contains(mHuyen))
                            {
                                mDic = mDic + " '" + diachi.Replace(", " + mHuyen, "").Replace(mHuyen, "").Replace("'", "''") + "',  null ,  ";
                            }
                            else
                            {
                                mDic = mDic + " 'Xâm canh', '" + diachi.Replace("'", "''") + "', ";
                            }
                        }
                        else
                        {
                            mDic += " null, null , ";
                        }
                        mDic = mDic + " '" + sttchusd + "',";
                        // GIOI_TINH is False when doituong contains 'bà' or 'Bà', and True
                        // otherwise, including when doituong is empty.
                        if (doituong.Contains("bà") || doituong.Contains("Bà"))
                        {
                            mDic += "  False ,";
                        }
                        else
                        {
                            mDic += " True ,";
                        }
                        mDic += " True ,";
                        mDic += " 'CMND',";
                        mDic += " 'CMND',";
                        mDic += " 1 ,";
                        mDic += " 1 ,";
                        mDic += " 'Việt Nam',";
                        mDic += " null,";
                        // CHUHO follows 'Hộ' or 'hộ' in doituong, and DN follows whether ten_chu
                        // had a colon at all.
                        if (doituong.Contains("Hộ") || doituong.Contains("hộ"))
                        {
                            mDic += "  True ,";
                        }
                        else
                        {
                            mDic += " False ,";
                        }
                        if (dt["ten_chu"].ToString().Contains(":"))
                        {
                            mDic += " True )";
                        }
                        else
                        {
                            mDic += " False )";
                        }
                        kq = mProcessData.DoSQL(mDic);
                        // The next map-only parcel gets a new owner number whether or not this
                        // CHUSD insert returned true.
                        sttchusd++;
                        #endregion
                    }
                    else
                    {
                        #region update thua dat cua chu da ton tai
                        string sql = "Update ThuaDat set ";
                        // Both numbers go into the WHERE clause unquoted, so LaSo must accept
                        // both. A sheet or parcel number such as '12a' skips the update, as does
                        // an empty loai_dat.
                        if (dt["loai_dat"].ToString() != "" && LaSo(dt["to_ban_do"].ToString()) && LaSo(dt["so_thua"].ToString()))
                        {
                            sql = sql + " Ma_LD = '" + GetMaMDSD_VT(dt["loai_dat"].ToString()) + "' , Ma_MDSD = '" + dt["loai_dat"].ToString().Replace("'", "''") + "'";
                            sql = sql + "  Where  SH_BD = " + dt["to_ban_do"].ToString() + " and Ma_Thua = " + dt["so_thua"].ToString();
                            // Only a parcel with no land-use code yet gets one. A code already set
                            // on the matching row is left as it is.
                            sql += " and (Ma_MDSD is null or ma_MDSD = '') ";
                            kq = mProcessData.DoSQL(sql);
                        }
                        #endregion
                    }
                    if (prbar.Value < 100)
                    {
                        prbar.Value++;
                    }
                    else
                    {
                        prbar.Value = 0;
                    }
                }
            }
            #endregion
            #region thong tin thua dat cu
            // Copies old-parcel details from tt_tdcu, linked to ThuaDat_dk by Matd, onto ThuaDat
            // rows matched by map sheet and parcel number. It only updates rows, so it has to run
            // after both insert passes. Empty areas become 0, and the other empty fields become
            // null.
            mDic = " SELECT   a.tobd, a.sothua, b.*   from thuadat_dk a, tt_tdcu b ";
            mDic += " Where a.Matd = b.Matd  order by a.tobd, a.sothua ";
            mOleDbCommand = new OleDbCommand(mDic, mOleConn);
            mDataAdapter = new OleDbDataAdapter(mOleDbCommand);
            mDataSet = new DataSet();
            rowsAffected = mDataAdapter.Fill(mDataSet);
            if (mDataSet.Tables.Count > 0)
            {
                DataTable mDataTable = mDataSet.Tables[0];
                foreach (DataRow dt in mDataTable.Rows)
                {
                    string sql = "Update ThuaDat set ";
                    if (dt["DienTich0"].ToString() != "")
                    {
                        // Old total and residential areas are copied as quoted text. Empty values
                        // become 0, which the later LoaiDon update treats as having no old area.
                        sql = sql + " DienTichCu = '" + dt["DienTich0"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += " DienTichCu = 0 ";
                    }
                    if (dt["dt_dato0"].ToString() != "")
                    {
                        sql = sql + ", DienTichThoCu = '" + dt["dt_dato0"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += ", DienTichThoCu = 0 ";
                    }
                    // The old map sheet, parcel, land use, user, address, issue number, record
                    // number and issue date are each trimmed, quote-escaped and stored, or set to
                    // null when blank.
                    if (dt["tobd0"].ToString().Trim() != "")
                    {
                        sql = sql + ", ToCu = '" + mSql.Replace0Sqlnull(dt["tobd0"].ToString()).Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += ", ToCu = null ";
                    }
                    if (dt["sothua0"].ToString().Trim() != "")
                    {
                        sql = sql + ", ThuaCu = '" + mSql.Replace0Sqlnull(dt["sothua0"].ToString()).Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += ", ThuaCu = null ";
                    }
                    if (dt["loaiDat0"].ToString().Trim() != "")
                    {
                        sql = sql + ", MDSDCu = '" + mSql.Replace0Sqlnull(dt["loaiDat0"].ToString()).Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += ", MDSDCu = null ";
                    }
                    if (dt["hoten0"].ToString().Trim() != "")
                    {
                        sql = sql + ", NguoiSDCu = '" + mSql.Replace0Sqlnull(dt["hoten0"].ToString()).Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += ", NguoiSDCu = null ";
                    }
                    if (dt["diachi0"].ToString().Trim() != "")
                    {
                        sql = sql + ", DiaChiCu = '" + mSql.Replace0Sqlnull(dt["diachi0"].ToString()).Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += ", DiaChiCu = null ";
                    }
                    if (dt["soph0"].ToString().Trim() != "")
                    {
                        sql = sql + ", SoPhatHanhCu = '" + mSql.Replace0Sqlnull(dt["soph0"].ToString()).Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += ", SoPhatHanhCu = null ";
                    }
                    if (dt["sovs0"].ToString().Trim() != "")
                    {
                        sql = sql + ", SoVaoSoGCNCu = '" + mSql.Replace0Sqlnull(dt["sovs0"].ToString()).Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += ", SoVaoSoGCNCu = null ";
                    }
                    if (dt["ngayph0"].ToString().Trim() != "")
                    {
                        sql = sql + ", NgayCapCu = '" + mSql.Replace0Sqlnull(dt["ngayph0"].ToString()).Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        sql += ", NgayCapCu = null ";
                    }
                    // tobd and sothua are pasted unquoted into WHERE, so a row with a non-numeric
                    // value in either is skipped entirely.
                    if (LaSo(dt["tobd"].ToString()) && LaSo(dt["sothua"].ToString()))
                    {
                        sql = sql + "  Where  SH_BD = " + dt["tobd"].ToString() + " and Ma_Thua = " + dt["sothua"].ToString();
                        kq = mProcessData.DoSQL(sql);
                    }
                    if (prbar.Value < 100)
                    {
                        prbar.Value++;
                    }
                    else
                    {
                        prbar.Value = 0;
                    }
                }
            }
            #endregion
            #region Cap nhat lai thong tin
            // Closing normalization over every ThuaDat row in the target. LNC, LNK and LNQ become
            // CLN before Ma_MDSD is copied into MDSDKiemKe, so MDSDKiemKe gets CLN for those rows.
            // BHK and NHK are changed to HNK only in MDSDKiemKe.
            mDic = "Update ThuaDat set Ma_MDSD = 'CLN' Where Ma_MDSD = 'LNC' or Ma_MDSD = 'LNK' or Ma_MDSD = 'LNQ' ";
            mProcessData.DoSQL(mDic);
            mDic = "Update ThuaDat set MDSDKiemKe = Ma_MDSD ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "Update ThuaDat set MDSDKiemKe = 'HNK' Where Ma_MDSD = 'BHK' or Ma_MDSD = 'NHK'";
            kq = mProcessData.DoSQL(mDic);
            // These ONT+ combinations are rewritten after the copy into MDSDKiemKe, so MDSDKiemKe
            // keeps the earlier combined code for those rows.
            mDic = "Update ThuaDat set Ma_MDSD = 'ONT+CLN' Where Ma_MDSD = 'ONT+LNK' or Ma_MDSD = 'ONT+LNC' or Ma_MDSD = 'ONT+LNQ'  ";
            kq = mProcessData.DoSQL(mDic);
            // For ONT+BHK and ONT+NHK, MDSDKiemKe becomes ONT+HNK and Ma_MDSD is unchanged.
            mDic = "Update ThuaDat set MDSDKiemKe = 'ONT+HNK' Where Ma_MDSD = 'ONT+BHK' or Ma_MDSD = 'ONT+NHK' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "Update ThuaDat set TrangMucKe = null ";
            kq = mProcessData.DoSQL(mDic);
            // LoaiDon becomes 1 where the old-parcel pass stored a non-zero DienTichCu. Every
            // parcel was inserted with LoaiDon 0, so this has to follow that pass.
            mDic = "Update ThuaDat set LoaiDon = 1 Where  DienTichCu is not null and DienTichCu <> 0 ";
            kq = mProcessData.DoSQL(mDic);
            // Codes written with ONT last are put into the ONT-first form, and TSN becomes NTS.
            // These run after the MDSDKiemKe copy, so they change Ma_MDSD only.
            mDic = "update Thuadat set Ma_MDSD = 'ONT+CLN' Where Ma_MDSD = 'LNC+ONT' or Ma_MDSD = 'LNK+ONT' or Ma_MDSD = 'LNQ+ONT'";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set Ma_MDSD = 'ONT+CLN' Where Ma_MDSD = 'CLN+ONT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set Ma_MDSD = 'ONT+BHK' Where Ma_MDSD = 'BHK+ONT' or Ma_MDSD = 'NHK+ONT'";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set Ma_MDSD = 'NTS' Where Ma_MDSD = 'TSN' ";
            kq = mProcessData.DoSQL(mDic);

            // From here on, NguonGocTat and NguonGoc are rewritten together. First, exact
            // shorthand codes map to canonical code and text pairs. Then pattern matches on
            // NguonGocTat pick the CTT form when Ma_MDSD is 'ONT' and the KTT form otherwise. The
            // statements run in order, so a row rewritten by one statement is matched again only
            // if its new code fits a later condition.
            mDic = "update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat = 'CN-CNQ-KTT'  or  NguonGoctat = 'CN-CNQ-CTT*KTT' or  NguonGoctat = 'CN-KTT'    or  NguonGoctat = 'CNQ-CTT*KTT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat = 'CN-CNQ-KTT'  or  NguonGoctat = 'CN-CNQ-CTT*KTT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'CNQ-CTT', NguonGoc = 'Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where NguonGoctat = 'CN-CTT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất', NguonGocDatO = 'DG-CTT'  Where NguonGoctat = 'CN-DG-CTT*CN-CNQ-KTT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'NTK-CNQ-CTT', NguonGoc = 'NhËn thõa kÕ ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where NguonGocTat = 'TK-CNQ-CTT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'NTK-CNQ-KTT', NguonGoc = 'NhËn thõa kÕ ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGocTat = 'TK-CNQ-KTT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'NTC-CNQ-KTT', NguonGoc = 'NhËn tÆng cho ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGocTat = 'TC-CNQ-KTT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'NTC-CNQ-CTT', NguonGoc = 'NhËn thõa kÕ ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where NguonGocTat = 'TC-CNQ-CTT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'NCN-CNQ-KTT', NguonGoc = 'NhËn chuyÓn nh\u00ADîng ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất không thu tiền sử dụng đất', NguonGocDatO = 'NCN-CNQ-CTT'  Where NguonGocTat = 'CN-CNQ-CTT*KTT' or NguonGocTat = 'CN-KTT*NCN' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'NCN-CNQ-KTT', NguonGoc = 'NhËn chuyÓn nh\u00ADîng ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGocTat = 'CN-CNQ-KTT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'NCN-CNQ-KTT', NguonGoc = 'NhËn chuyÓn nh\u00ADîng ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGocTat = 'CN-CNQ-KTT' ";
            kq = mProcessData.DoSQL(mDic);

            // A '*' on both sides of the text matches it anywhere in NguonGocTat. Several variants
            // of each pattern follow one another, and each has an 'ONT' and a non-'ONT' statement.
            mDic = "update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat like  '*Khai ph¸**' and ma_MDSD <> 'ONT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'CNQ-CTT', NguonGoc = 'Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where ( NguonGoctat like  '*Khai ph¸*' or NguonGoctat like  '*khai ph¸*' ) and ma_MDSD = 'ONT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat like  '*Khai phá*' and ma_MDSD <> 'ONT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'CNQ-CTT', NguonGoc = 'Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where ( NguonGoctat like  '*Khai phá*' or NguonGoctat like  '*khai phá*' ) and ma_MDSD = 'ONT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'NCN-CNQ-KTT', NguonGoc = 'NhËn chuyÓn nh\u00ADîng ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where ( NguonGoctat like  '*Sang ngh\u00ADîng*' or NguonGoctat like  '*sang ngh\u00ADîng*' ) and ma_MDSD <> 'ONT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'NCN-CNQ-CTT', NguonGoc = 'NhËn chuyÓn nh\u00ADîng ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where ( NguonGoctat like  '*Sang ngh\u00ADîng*' or NguonGoctat like  '*sang nh\u00ADîng*' ) and ma_MDSD = 'ONT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'NCN-CNQ-KTT', NguonGoc = 'NhËn chuyÓn nh\u00ADîng ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where ( NguonGoctat like  '*Sang nhượng*' or NguonGoctat like  '*sang nhượng*' ) and ma_MDSD <> 'ONT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'NCN-CNQ-CTT', NguonGoc = 'NhËn chuyÓn nh\u00ADîng ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where ( NguonGoctat like  '*Sang nhượng*' or NguonGoctat like  '*sang nhượng*' ) and ma_MDSD = 'ONT' ";
            kq = mProcessData.DoSQL(mDic);
            // Any NguonGocTat that still contains 'cho' at this point becomes NTC-CNQ-KTT,
            // regardless of Ma_MDSD.
            mDic = "update Thuadat set NguonGocTat = 'NTC-CNQ-KTT', NguonGoc = 'NhËn tÆng cho ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat like  '*cho*' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'NTC-CNQ-KTT', NguonGoc = 'NhËn tÆng cho ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat like  '*cho*' ";
            kq = mProcessData.DoSQL(mDic);
            // The last statements map NguonGocTat values containing the given patterns to CNQ-KTT
            // with its long text.
            mDic = "update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat like  '*Cấp*' or NguonGoctat like  '*Cấp*'   ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat like  '*CÊp*' or NguonGoctat like  '*cÊp*'   ";
            kq = mProcessData.DoSQL(mDic);
            #endregion
        }

        private void LayTTtuTQLGCN()
        {
            string ccnd = "";
            Int64 sttchusd = 0;
            bool kieml = true;
            mDic = "Insert into CHUSD(Ma_Xa, HO_CSD, Ten_CSD, Ma_CSD, Ma_DTSD) Values ('" + LIS.Components.GlobalDefining.strMaXa + "', '..Thùng rác','..','-1','1') ";
            bool kq = mProcessData.DoSQL(mDic);
            #region ChuSD
            mDic = " Select  *   ";
            mDic += "  from TQLGCN Where MaXa = '25252' ";
            mDic += " order by TenchuSD,  CMNDchusd, stt desc ";
            OleDbCommand mOleDbCommand = new OleDbCommand(mDic, mOleConn);
            OleDbDataAdapter mDataAdapter = new OleDbDataAdapter(mOleDbCommand);
            DataSet mDataSet = new DataSet();
            int rowsAffected = mDataAdapter.Fill(mDataSet);
            if (mDataSet.Tables.Count > 0)
            {
                DataTable mDataTable = mDataSet.Tables[0];
                foreach (DataRow dt in mDataTable.Rows)
                {
                    if (dt["CMNDchusd"].ToString().Trim() != "")
                    {
                        if (dt["CMNDchusd"].ToString().Trim() != ccnd)
                        {
                            sttchusd++;
                            kieml = true;
                        }
                        else
                        {
                            kieml = false;
                        }
                    }
                    else
                    {
                        sttchusd++;
                        kieml = true;
                    }
                    #region
                    if (kieml)
                    {
                        string strHoTen = TachChu(dt["TenchuSD"].ToString().Trim());
                        string strName;
                        if (strHoTen.Contains('-'))
                        {
                            string[] strTen;
                            strTen = strHoTen.Split('-');
                            strName = strTen[1].Trim();
                            strHoTen = strTen[0].Trim();
                        }
                        else
                        {
                            strName = "";
                        }
                        string strVC;
                        string strHoTen1;
                        if (strHoTen != string.Empty)
                        {
                            int sCount = strHoTen.LastIndexOf(' ');
                            if (sCount > 0)
                            {
                                strVC = strHoTen.Substring(sCount);
                                strHoTen1 = strHoTen.Substring(0, sCount);
                            }
                            else
                            {
                                strVC = ".";
                                strHoTen1 = strHoTen;
                            }
                        }
                        else
                        {
                            strHoTen1 = ".";
                            strVC = ".";
                        }
                        mDic = " INSERT INTO CHUSD ( Ma_Xa, MA_DTSD, HO_CSD, TEN_CSD, Ma_CSD,  ";
                        mDic += " GIOI_TINH, SO_CMND, ";
                        mDic += " [HO_TEN(V/C)],HoTenVoChong, CMNDVC,  VoChong,";
                        mDic += " LoaiGiayTo1, LoaiGiayTo2, MSDanToc1, MSDanToc2,  ";
                        mDic += " QuocTich, CHUHO, DN )";
                        mDic = mDic + " Values ('" + LIS.Components.GlobalDefining.strMaXa + "',";
                        mDic += " '1' ,";
                        mDic = mDic + " '" + mSql.Replace0Sqlnull(strHoTen1).Replace("'", "''") + "', ";
                        mDic = mDic + " '" + mSql.Replace0Sqlnull(strVC).Replace("'", "''") + "', ";
                        mDic = mDic + " '" + sttchusd + "',";
                        if (strHoTen.ToLower().Contains("thị"))
                        {
                            mDic += "  False ,";
                        }
                        else
                        {
                            mDic += " True ,";
                        }
                        if (dt["CMNDchusd"].ToString() != "")
                        {
                            mDic = mDic + " '" + mSql.Replace0Sqlnull(dt["CMNDchusd"].ToString()).Replace("'", "''") + "',";
                        }
                        else
                        {
                            mDic += " null,";
                        }
                        if (strName != "")
                        {
                            mDic = mDic + " '" + mSql.Replace0Sqlnull(strName).Replace("'", "''") + "',";
                            mDic = mDic + " '" + mSql.Replace0Sqlnull(strName).Replace("'", "''") + "',";
                        }
                        else
                        {
                            mDic += " null, null,  ";
                        }
                        if (dt["CMNDvochong"].ToString() != "")
                        {
                            mDic = mDic + " '" + mSql.Replace0Sqlnull(dt["CMNDvochong"].ToString()).Replace("'", "''") + "',";
                        }
                        else
                        {
                            mDic += " null,";
                        }
                        mDic += " True ,";
                        if (dt["CMNDchusd"].ToString() != "")
                        {
                            if (dt["CMNDchusd"].ToString().Length > 9)
                            {
                                mDic += " 'CCCD',";
                            }
                            else
                            {
                                mDic += " 'CMND',";
                            }
                        }
                        else
                        {
                            mDic += " 'CMND',";
                        }
                        if (dt["CMNDvochong"].ToString() != "")
                        {
                            if (dt["CMNDvochong"].ToString().Length > 9)
                            {
                                mDic += " 'CCCD',";
                            }
                            else
                            {
                                mDic += " 'CMND',";
                            }
                        }
                        else
                        {
                            mDic += " 'CMND',";
                        }
                        mDic += " 1 ,";
                        mDic += " 1 ,";
                        mDic += " 'Việt Nam',";
                        mDic += "  True ,";
                        mDic += " True )";
                        bool kquasdd = mProcessData.DoSQL(mDic);
                    }
                    #endregion
                    #region ThuaDat
                    int to = 0, thua = 0;
                    string soto = "0";
                    string sothua = "0";
                    soto = dt["to_bando"].ToString();
                    if (soto == "01(LT)") soto = "1";
                    bool bl = int.TryParse(soto, out to);
                    //cat lay cac gia tri cua so thua
                    string mSoThua = dt["sothua"].ToString();
                    string[] arrSoThua;
                    if (mSoThua.Contains('-'))
                    {
                        arrSoThua = mSoThua.Split('-');
                    }
                    else if (mSoThua.Contains(' '))
                    {
                        arrSoThua = mSoThua.Split(' ');
                    }
                    else
                    {
                        arrSoThua = mSoThua.Split(',');
                    }
                    int numOfSothua = arrSoThua.Length;
                    for (int j = 0; j < numOfSothua; j++)
                    {
                        sothua = arrSoThua[j];
                        bl = int.TryParse(sothua, out thua);
                        mDic = "Insert into ThuaDat(SH_BD, Ma_Thua, Ma_CSD, Ma_Xa,   Dien_Tich, DienTichTho, HanSuDung, ";
                        mDic += " ma_LD, Ma_MDSD,  NgayDangKyLanDau, SoPhatHanhGCN,  SoGCN, NgayCapGCN, maVach, NguonGoc, NguonGocTat, NguonGocDatO,   ";
                        mDic += " GhiChu, NguoiSDCu, ToCu, ThuaCu, SoVaoSoGCNCu, LyDo, QuaTrinhThayDoi, MSLoaiGCN, HinhThucSoHuu, SuDungChung, MucDichChinh, DaDangKy, LoaiDon, DuDieuKienCapGiay) ";
                        mDic = mDic + " Values( '" + to + "', '";
                        mDic = mDic + thua + "'";
                        mDic = mDic + " ,'" + sttchusd + "','" + LIS.Components.GlobalDefining.strMaXa + "'";
                        if (dt["DienTich"].ToString() != "")
                        {
                            mDic = mDic + " ,'" + dt["DienTich"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            mDic += ",0 ";
                        }
                        if (dt["ONT"].ToString() != "")
                        {
                            mDic = mDic + " ,'" + dt["ONT"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            mDic += ",0 ";
                        }
                        string loaidat = dt["loaidat"].ToString().Trim().Replace('-', '+');
                        if (dt["loaidat"].ToString() != "")
                        {
                            if (loaidat == "ONT")
                            {
                                mDic += ", 'Lâu dài' ";
                            }
                            else
                            {
                                mDic += ", null ";
                            }
                            mDic = mDic + " ,'" + GetMaMDSD_VT(loaidat) + "' ,'" + loaidat.Replace("'", "''") + "'";
                        }
                        else
                        {
                            mDic += ",null, null, null ";
                        }
                        if (dt["ngay_nhan_hs"].ToString() != "")
                        {
                            DateTime dt1;
                            DateTime.TryParse(dt["ngay_nhan_hs"].ToString(), out dt1);
                            string ngay = dt1.Month + "/" + dt1.Day + "/" + dt1.Year;
                            mDic = mDic + " ,'" + ngay + "'";
                        }
                        else
                        {
                            mDic += ",null ";
                        }
                        if (dt["so_phoi_GCN"].ToString() != "")
                        {
                            mDic = mDic + " ,'" + mSql.Replace0Sqlnull(dt["so_phoi_GCN"].ToString()).Replace("'", "''") + "'";
                        }
                        else
                        {
                            mDic += ",null ";
                        }
                        if (dt["vaosoGCN"].ToString() != "")
                        {
                            mDic = mDic + " ,'" + mSql.Replace0Sqlnull(dt["vaosoGCN"].ToString()).Replace("'", "''") + "'";
                        }
                        else
                        {
                            mDic += ",null ";
                        }
                        if (dt["ngay_ky_GCN"].ToString().Trim() != "")
                        {
                            DateTime dt1;
                            DateTime.TryParse(dt["ngay_ky_GCN"].ToString(), out dt1);
                            string ngay = dt1.Month + "/" + dt1.Day + "/" + dt1.Year;
                            mDic = mDic + " ,'" + ngay + "'";
                        }
                        else
                        {
                            mDic += ",null ";
                        }
                        if (dt["ma_vach"].ToString() != "")
                        {
                            mDic = mDic + " ,'" + mSql.Replace0Sqlnull(dt["ma_vach"].ToString()).Replace("'", "''") + "'";
                        }
                        else
                        {
                            mDic += ",null ";
                        }
                        if (loaidat == "ONT")
                        {
                            mDic += ",'Công nhận QSDĐ như giao đất có thu tiền sử dụng đất',  'CNQ-CTT', null ";
                        }
                        else
                        {
                            mDic += ", 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất',  'CNQ-KTT' ";
                            if (loaidat.Contains("ONT+"))
                            {
                                mDic += ",  'CNQ-CTT' ";
                            }
                            else
                            {
                                mDic += ",  null ";
                            }
                        }
                        if (dt["GhiChu"].ToString() != "")
                        {
                            mDic = mDic + " ,'" + mSql.Replace0Sqlnull(dt["GhiChu"].ToString()).Replace("'", "''") + "'";
                        }
                        else
                        {
                            mDic += ",null ";
                        }
                        if (dt["TenChuSDcu"].ToString() != "")
                        {
                            string strNSDCu = mSql.Replace0Sqlnull(TachChu(dt["TenChuSDcu"].ToString()));
                            if (strNSDCu.Length > 250)
                            {
                                mDic = mDic + " ,'" + mSql.Replace0Sqlnull(TachChu(dt["TenChuSDcu"].ToString())).Substring(0, 248).Replace("'", "''") + "'";
                            }
                            else
                            {
                                mDic = mDic + " ,'" + mSql.Replace0Sqlnull(TachChu(dt["TenChuSDcu"].ToString())).Replace("'", "''") + "'";
                            }
                        }
                        else
                        {
                            mDic += ",null ";
                        }
                        if (dt["tobandocu"].ToString() != "")
                        {
                            mDic = mDic + " ,'" + mSql.Replace0Sqlnull(dt["tobandocu"].ToString()).Replace("'", "''") + "'";
                        }
                        else
                        {
                            mDic += ",null ";
                        }
                        if (dt["sothua_cu"].ToString() != "")
                        {
                            mDic = mDic + " ,'" + mSql.Replace0Sqlnull(dt["sothua_cu"].ToString()).Replace("'", "''") + "'";
                        }
                        else
                        {
                            mDic += ",null ";
                        }
                        if (dt["so_GCN_cu"].ToString() != "")
                        {
                            mDic = mDic + " ,'" + mSql.Replace0Sqlnull(dt["so_GCN_cu"].ToString()).Replace("'", "''") + "'";
                        }
                        else
                        {
                            mDic += ",null ";
                        }
                        if (dt["maloaihs"].ToString() != "")
                        {
                            mDic = mDic + " ,'" + mSql.Replace0Sqlnull(TachChu(dt["maloaihs"].ToString())).Replace("'", "''") + "'";
                        }
                        else
                        {
                            mDic += ",null ";
                        }
                        if (dt["sothua"].ToString() != "")
                        {
                            mDic = mDic + " ,'" + dt["sothua"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            mDic += ",null ";
                        }
                        mDic += ",   11 , 5, '0', '1' ";
                        mDic += ", True ";
                        mDic += ", 0 ";
                        mDic += ", True )";
                        bool kqsd = mProcessData.DoSQL(mDic);
                        if (prbar.Value < 100)
                        {
                            prbar.Value++;
                        }
                        else
                        {
                            prbar.Value = 0;
                        }
                    }
                    #endregion
                    ccnd = dt["CMNDchusd"].ToString().Trim();
                    if (prbar.Value < 100)
                    {
                        prbar.Value++;
                    }
                    else
                    {
                        prbar.Value = 0;
                    }
                    mDataTable.Dispose();
                }
            }
            #endregion
            #region cap nhat dien tich tho, dien tich ke
            mDic = "Update ThuaDat set Ma_MDSD = 'CLN' Where Ma_MDSD = 'LNC' or Ma_MDSD = 'LNK' or Ma_MDSD = 'LNQ' ";
            mProcessData.DoSQL(mDic);
            mDic = "Update ThuaDat set MDSDKiemKe = Ma_MDSD ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "Update ThuaDat set MDSDKiemKe = 'HNK' Where Ma_MDSD = 'BHK' or Ma_MDSD = 'NHK'";
            kq = mProcessData.DoSQL(mDic);
            mDic = "Update ThuaDat set Ma_MDSD = 'ONT+CLN' Where Ma_MDSD = 'ONT+LNK' or Ma_MDSD = 'ONT+LNC' or Ma_MDSD = 'ONT+LNQ'  ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "Update ThuaDat set MDSDKiemKe = 'ONT+HNK' Where Ma_MDSD = 'ONT+BHK' or Ma_MDSD = 'ONT+NHK' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "Update ThuaDat set TrangMucKe = null ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "Update ThuaDat set LoaiDon = 1 Where  DienTichCu is not null and DienTichCu <> 0 ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set Ma_MDSD = 'ONT+CLN' Where Ma_MDSD = 'LNC+ONT' or Ma_MDSD = 'LNK+ONT' or Ma_MDSD = 'LNQ+ONT'";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set Ma_MDSD = 'ONT+CLN' Where Ma_MDSD = 'CLN+ONT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set Ma_MDSD = 'ONT+BHK' Where Ma_MDSD = 'BHK+ONT' or Ma_MDSD = 'NHK+ONT'";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set Ma_MDSD = 'NTS' Where Ma_MDSD = 'TSN' ";
            kq = mProcessData.DoSQL(mDic);
            #endregion
        }

        /// <summary>
        /// Imports from the land-registration tables in two passes, followed by the same closing
        /// UPDATEs. Unlike LayTTtuGCN, it numbers new owners after the largest Ma_CSD already in
        /// ChuSD. It attaches a parcel to an existing owner when GetCSDID_CMND finds that owner's
        /// CMND, and creates a CHUSD row only for owners not yet present. It writes no place names,
        /// registration dates or old-parcel details, and it stores owner names as read instead of
        /// recasing them with TachChu.
        /// </summary>
        private void LayTTTuDkdd()
        {
            int stt = 0;
            string ccnd = "";
            string ccndvc = "";
            Int64 sttchusd = 0;
            bool kieml = true;
            // The next free owner number. If ChuSD already holds owners up to 40, numbering starts
            // at 41.
            sttchusd = GetCSD_So_Ban_Ghi();
            mDic = "Insert into CHUSD(Ma_Xa, HO_CSD, Ten_CSD, Ma_CSD, Ma_DTSD) Values ('" + LIS.Components.GlobalDefining.strMaXa + "', '..Thùng rác','..','-1','1') ";
            bool kq = mProcessData.DoSQL(mDic);
            // Owner number written on the current parcel and, when one is created, on its CHUSD
            // row.
            Int64 sttso = 0;
            #region ChuSD va ThuaDat
            // Same join and ordering as in LayTTtuGCN, but ngay_dk and loaidon are not selected.
            mDic = " Select  a.*, tobd, sothua, dientich, loaidat, dt_dgt, dt_son,  dt_dien, dt_dato,thoihangsd,  ";
            mDic += "  ng_goc,  diachitd, soph, sovs, ngayph, giayto,  thoidiem, ghichu ";
            mDic += "  from ChuSuDung a, ThuaDat_dk b  Where a.SoCmnd = b.SoCMND ";
            mDic += " order by Ten, hoTen, a.SoCmnd  ";
            OleDbCommand mOleDbCommand = new OleDbCommand(mDic, mOleConn);
            OleDbDataAdapter mDataAdapter = new OleDbDataAdapter(mOleDbCommand);
            DataSet mDataSet = new DataSet();
            int rowsAffected = mDataAdapter.Fill(mDataSet);
            if (mDataSet.Tables.Count > 0)
            {
                DataTable mDataTable = mDataSet.Tables[0];
                foreach (DataRow dt in mDataTable.Rows)
                {
                    // If the CMND is already in the target, sttso becomes that owner's Ma_CSD. A
                    // stored Ma_CSD that is not an integer makes TryParse set sttso to 0.
                    string strMaCSD = GetCSDID_CMND(dt["socmnd"].ToString().Trim());
                    bool blso = Int64.TryParse(GetCSDID_CMND(dt["socmnd"].ToString().Trim()), out sttso);
                    // If the CMND is not found, the parcel takes the current sttchusd, and the
                    // previous-row test from LayTTtuGCN decides whether to advance sttchusd and
                    // write an owner. Trace with sttchusd at 41: a new CMND 111 gives sttso 41 and
                    // moves sttchusd to 42, and the CHUSD row for 111 gets Ma_CSD 41. The next row
                    // with 111 then finds that row through GetCSDID_CMND and also uses 41.
                    if (strMaCSD == "")
                    {
                        sttso = sttchusd;
                        if (dt["socmnd"].ToString().Trim() != "")
                        {
                            if (dt["socmnd"].ToString().Trim() != ccnd)
                            {
                                sttchusd++;
                                kieml = true;
                            }
                            else
                            {
                                if (dt["doituong"].ToString().Trim() != ccndvc)
                                {
                                    sttchusd++;
                                    kieml = true;
                                }
                                else
                                {
                                    kieml = false;
                                }
                            }
                        }
                        else
                        {
                            sttchusd++;
                            kieml = true;
                        }
                    }
                    #region Bat dau luu thua dat
                    int to = 0;
                    double dt_dgt, dt_th, dt_s;
                    // A tobd that fails int parsing becomes map sheet 0, and the area sum works as
                    // in LayTTtuGCN.
                    int.TryParse(dt["tobd"].ToString(), out to);
                    bool bl0 = double.TryParse(dt["dt_dgt"].ToString(), out dt_dgt);
                    bl0 = double.TryParse(dt["dt_son"].ToString(), out dt_th);
                    bl0 = double.TryParse(dt["dt_dien"].ToString(), out dt_s);
                    dt_dgt = dt_dgt + dt_th + dt_s;
                    // Same 28 columns as the joined pass of LayTTtuGCN, filled in the same order.
                    mDic = "Insert into ThuaDat(SH_BD, Ma_Thua, Ma_CSD, Ma_Xa,   Dia_Danh,  Dien_Tich, DienTichTho, HanSuDung, ";
                    mDic += " ma_LD, Ma_MDSD, HanCheQSDD, GiayToKemTheo, NgayDangKyLanDau, SoPhatHanhGCN,  SoGCN, NgayCapGCN, NguonGoc, NguonGocTat, NguonGocDatO,  ";
                    mDic += " ThoiDiemSuDungDat, GhiChu,  MSLoaiGCN, HinhThucSoHuu, SuDungChung, MucDichChinh, DaDangKy, LoaiDon, DuDieuKienCapGiay) ";
                    mDic = mDic + " Values( '" + to + "','";
                    mDic = mDic + dt["sothua"].ToString().Replace("'", "''") + "'";
                    // Ma_CSD is sttso, not sttchusd, so a parcel of an owner that already exists
                    // keeps that owner's number.
                    mDic = mDic + " ,'" + sttso + "','" + LIS.Components.GlobalDefining.strMaXa + "'";
                    if (dt["diachitd"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + mSql.Replace0Sqlnull(dt["diachitd"].ToString()).Replace(", " + mHuyen, "").Replace(mHuyen, "").Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",null";
                    }
                    if (dt["DienTich"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + dt["DienTich"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",0 ";
                    }
                    if (dt["dt_dato"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + dt["dt_dato"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",0 ";
                    }
                    if (dt["thoihangsd"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + mSql.Replace0Sqlnull(dt["thoihangsd"].ToString()).Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",null ";
                    }
                    // The land-use pair comes from GetMaMDSD_VT and the raw loaidat, as in
                    // LayTTtuGCN.
                    if (dt["loaidat"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + GetMaMDSD_VT(dt["loaidat"].ToString()) + "' ,'" + dt["loaidat"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",null, null ";
                    }
                    if (dt_dgt != 0)
                    {
                        mDic = mDic + " ,'" + dt_dgt.ToString() + "'";
                    }
                    else
                    {
                        mDic += ",null ";
                    }
                    if (dt["giayto"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + mSql.Replace0Sqlnull(dt["giayto"].ToString()).Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",null ";
                    }
                    // NgayDangKyLanDau is always null here, because the query does not select
                    // ngay_dk.
                    mDic += ",null ";
                    if (dt["soph"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + mSql.Replace0Sqlnull(dt["soph"].ToString()).Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",null ";
                    }
                    if (dt["sovs"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + mSql.Replace0Sqlnull(dt["sovs"].ToString()).Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",null ";
                    }
                    if (dt["ngayph"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + mSql.Replace0Sqlnull(dt["ngayph"].ToString()).Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",null ";
                    }
                    // Same origin rule as LayTTtuGCN, except that ng_goc is compared exactly,
                    // without lowercasing, against four fixed spellings.
                    if (dt["ng_goc"].ToString() != "")
                    {
                        string ngg = dt["ng_goc"].ToString().Trim();
                        if (ngg != "Khai ph¸" && ngg != "khai ph¸" && ngg != "Cha MÑ Cho" && ngg != "Cha mÑ mho")
                        {
                            mDic = mDic + " ,'" + GetNGTATByTen(mSql.Replace0Sqlnull(ngg)).Replace("'", "''") + "', '" + ngg.Replace("'", "''") + "'";
                        }
                        else
                        {
                            mDic = mDic + " ,'" + mSql.Replace0Sqlnull(ngg).Replace("'", "''") + "', 'CNQ-KTT' ";
                        }
                    }
                    else
                    {
                        mDic += ",'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất', 'CNQ-KTT' ";
                    }
                    // NguonGocDatO is again CNQ-CTT whenever a residential area is given.
                    if (dt["dt_dato"].ToString() != "")
                    {
                        mDic += " ,'CNQ-CTT'";
                    }
                    else
                    {
                        mDic += ", null ";
                    }
                    if (dt["thoidiem"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + mSql.Replace0Sqlnull(dt["thoidiem"].ToString()).Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",null ";
                    }
                    if (dt["GhiChu"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + mSql.Replace0Sqlnull(dt["GhiChu"].ToString()).Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",null ";
                    }
                    // Same trailing constants as the certificate import: MSLoaiGCN 11,
                    // HinhThucSoHuu 5, LoaiDon 0 and DuDieuKienCapGiay True.
                    mDic += ",   11 , 5, '0', '1' ";
                    mDic += ", True ";
                    mDic += ", 0 ";
                    mDic += ", True )";
                    kq = mProcessData.DoSQL(mDic);
                    #endregion
                    // An owner row is written only when the parcel insert returned true, the CMND
                    // is not already in ChuSD, and kieml marks the first row of a new owner.
                    if (kq)
                    {
                        if (strMaCSD == "")
                        {
                            #region Luu chu su dung
                            if (kieml)
                            {
                                mDic = " INSERT INTO CHUSD ( Ma_Xa, MA_DTSD, HO_CSD, TEN_CSD, Dia_danho, DIA_CHI,  Ma_CSD,  ";
                                mDic += " GIOI_TINH, SO_CMND, NGAY_CAP,CAP_TAI,NAM_SINH,  ";
                                mDic += " [HO_TEN(V/C)], HoTenVoChong, NamSinhVC,CMNDVC,NgayCapVC,CapTaiVC, ";
                                mDic += " DiaChiVC,VoChong,";
                                mDic += " LoaiGiayTo1, LoaiGiayTo2, MSDanToc1, MSDanToc2,  ";
                                mDic += " QuocTich,QuocTichVC,CHUHO, DN )";
                                mDic = mDic + " Values ('" + LIS.Components.GlobalDefining.strMaXa + "',";
                                mDic += " '1' ,";
                                // hoten and TEN are stored as read, without TachChu. An empty part
                                // becomes '.'.
                                if (dt["hoten"].ToString() != "")
                                {
                                    mDic = mDic + " '" + mSql.Replace0Sqlnull(dt["hoten"].ToString()).Replace("'", "''") + "',";
                                }
                                else
                                {
                                    mDic += " '.',";
                                }
                                if (dt["TEN"].ToString() != "")
                                {
                                    mDic = mDic + " '" + mSql.Replace0Sqlnull(dt["TEN"].ToString()).Replace("'", "''") + "',";
                                }
                                else
                                {
                                    mDic += " '.',";
                                }
                                // Same district test for the owner's address as in LayTTtuGCN.
                                string diachi = mSql.Replace0Sqlnull(dt["diachitt"].ToString().Trim());
                                if (diachi != "")
                                {
                                    if (diachi.Contains(mHuyen))
                                    {
                                        mDic = mDic + " '" + diachi.Replace(", " + mHuyen, "").Replace(mHuyen, "").Replace("'", "''") + "',  null ,  ";
                                    }
                                    else
                                    {
                                        mDic = mDic + " 'Xâm canh', '" + diachi.Replace("'", "''") + "', ";
                                    }
                                }
                                else
                                {
                                    mDic += " null, null , ";
                                }
                                // sttso is the Ma_CSD just given to the parcel, so the owner and
                                // the parcel share a number.
                                mDic = mDic + " '" + sttso + "',";
                                // Gender, CMND, issue date and issuing place, birth year and
                                // spouse fields are cleaned and placed exactly as in LayTTtuGCN.
                                if (dt["doituong"].ToString().Trim().Contains("ông") || dt["doituong"].ToString().Trim().Contains("Ông"))
                                {
                                    mDic += "  True ,";
                                }
                                else
                                {
                                    mDic += " False ,";
                                }
                                if (dt["socmnd"].ToString() != "")
                                {
                                    mDic = mDic + " '" + mSql.Replace0Sqlnull(dt["socmnd"].ToString()).Replace("'", "''") + "',";
                                }
                                else
                                {
                                    mDic += " null,";
                                }
                                if (dt["ngaycap_cmnd"].ToString() != "")
                                {
                                    mDic = mDic + " '" + dt["ngaycap_cmnd"].ToString().Replace("/  /", "").Replace("'", "''") + "',";
                                }
                                else
                                {
                                    mDic += " null,";
                                }
                                if (dt["noicap_cmnd"].ToString() != "")
                                {
                                    mDic = mDic + " '" + mSql.Replace0Sqlnull(dt["noicap_cmnd"].ToString().Replace("CA tỉnh", "").Replace("CA", "").Trim()).Replace("'", "''") + "',";
                                }
                                else
                                {
                                    mDic += " null,";
                                }
                                if (dt["namsinh"].ToString() != "")
                                {
                                    mDic = mDic + " '" + mSql.Replace0Sqlnull(dt["NAMSINH"].ToString()).Replace("'", "''") + "',";
                                }
                                else
                                {
                                    mDic += " null,";
                                }
                                if (dt["hoten1"].ToString() != "")
                                {
                                    mDic = mDic + " '" + mSql.Replace0Sqlnull(dt["hoten1"].ToString()).Replace("'", "''") + "',  '" + mSql.Replace0Sqlnull(dt["hoten1"].ToString()).Replace("'", "''") + "', ";
                                }
                                else
                                {
                                    mDic += " null, null,  ";
                                }
                                if (dt["namsinh1"].ToString() != "")
                                {
                                    mDic = mDic + " '" + mSql.Replace0Sqlnull(dt["namsinh1"].ToString()).Replace("'", "''") + "',";
                                }
                                else
                                {
                                    mDic += " null,";
                                }
                                if (dt["socmnd1"].ToString() != "")
                                {
                                    mDic = mDic + " '" + mSql.Replace0Sqlnull(dt["socmnd1"].ToString()).Replace("'", "''") + "',";
                                }
                                else
                                {
                                    mDic += " null,";
                                }
                                if (dt["ngaycap1"].ToString() != "")
                                {
                                    mDic = mDic + " '" + dt["ngaycap1"].ToString().Replace("/  /", "").Replace("'", "''") + "',";
                                }
                                else
                                {
                                    mDic += " null,";
                                }
                                if (dt["noicap1"].ToString() != "")
                                {
                                    mDic = mDic + " '" + mSql.Replace0Sqlnull(dt["noicap1"].ToString().Replace("CA tỉnh", "").Replace("CA", "").Trim()).Replace("'", "''") + "',";
                                }
                                else
                                {
                                    mDic += " null,";
                                }
                                mDic += " null,";
                                mDic += " True ,";
                                mDic += " 'CMND',";
                                mDic += " 'CMND',";
                                mDic += " 1 ,";
                                mDic += " 1 ,";
                                mDic += " 'Việt Nam',";
                                if (dt["hoten1"].ToString() != "")
                                {
                                    mDic += " 'Việt Nam',";
                                }
                                else
                                {
                                    mDic += " null,";
                                }
                                // CHUHO is True only for an exact 'Hộ ông:' or 'Hộ bà:', and DN is
                                // always True.
                                if (dt["doituong"].ToString().Trim() == "Hộ ông:" || dt["doituong"].ToString().Trim() == "Hộ bà:")
                                {
                                    mDic += "  True ,";
                                }
                                else
                                {
                                    mDic += " False ,";
                                }
                                mDic += " True )";
                                kq = mProcessData.DoSQL(mDic);
                            }
                            #endregion
                        }
                    }
                    if (prbar.Value < 100)
                    {
                        prbar.Value++;
                    }
                    else
                    {
                        prbar.Value = 0;
                    }
                    // Saved after the owner decision, so the next row compares against this one.
                    ccnd = dt["socmnd"].ToString().Trim();
                    ccndvc = dt["doituong"].ToString().Trim();
                    if (prbar.Value < 100)
                    {
                        prbar.Value++;
                    }
                    else
                    {
                        prbar.Value = 0;
                    }
                    mDataTable.Dispose();
                }
            }
            #endregion
            #region ThuaDat
            // Map-only parcels start after the last owner number handed out in the first pass,
            // which itself started above the existing maximum.
            sttchusd++;
            mDic = " SELECT * from  thong_tin_thua_dat_Bd order by to_ban_do, so_thua ";
            mOleDbCommand = new OleDbCommand(mDic, mOleConn);
            mDataAdapter = new OleDbDataAdapter(mOleDbCommand);
            mDataSet = new DataSet();
            rowsAffected = mDataAdapter.Fill(mDataSet);
            if (mDataSet.Tables.Count > 0)
            {
                DataTable mDataTable = mDataSet.Tables[0];
                foreach (DataRow dt in mDataTable.Rows)
                {
                    double dt_dgt, dt_th, dt_s;
                    bool bl0 = double.TryParse(dt["dt_dgt"].ToString(), out dt_dgt);
                    bl0 = double.TryParse(dt["dt_son"].ToString(), out dt_th);
                    bl0 = double.TryParse(dt["dt_dien"].ToString(), out dt_s);
                    dt_dgt = dt_dgt + dt_th + dt_s;
                    // Same 20 values as the map-only pass of LayTTtuGCN, with DuDieuKienCapGiay
                    // False.
                    mDic = "Insert into ThuaDat(SH_BD, Ma_Thua, Ma_CSD, Ma_Xa,   Dia_Danh,  Dien_Tich, DienTichTho, NguonGoc, NguonGocTat, NguonGocDatO,  ";
                    mDic += " ma_LD, Ma_MDSD, HanCheQSDD,  ";
                    mDic += " MSLoaiGCN, HinhThucSoHuu, SuDungChung, MucDichChinh, DaDangKy, LoaiDon, DuDieuKienCapGiay) ";
                    mDic = mDic + " Values( '" + dt["to_ban_do"].ToString().Replace("'", "''") + "','";
                    mDic = mDic + dt["so_thua"].ToString().Replace("'", "''") + "'";
                    mDic = mDic + " ,'" + sttchusd + "','" + LIS.Components.GlobalDefining.strMaXa + "'";
                    if (dt["dia_chi"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + mSql.Replace0Sqlnull(dt["dia_chi"].ToString()).Replace(", " + mHuyen, "").Replace(mHuyen, "").Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",null";
                    }
                    if (dt["Dien_Tich"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + dt["Dien_Tich"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",0 ";
                    }
                    if (dt["dt_dato"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + dt["dt_dato"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",0 ";
                    }
                    mDic += ",'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất', 'CNQ-KTT' ";
                    if (dt["dt_dato"].ToString() != "")
                    {
                        mDic += " ,'CNQ-CTT'";
                    }
                    else
                    {
                        mDic += ", null ";
                    }
                    if (dt["loai_dat"].ToString() != "")
                    {
                        mDic = mDic + " ,'" + GetMaMDSD_VT(dt["loai_dat"].ToString()) + "' ,'" + dt["loai_dat"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        mDic += ",null, null ";
                    }
                    if (dt_dgt != 0)
                    {
                        mDic = mDic + " ,'" + dt_dgt.ToString() + "'";
                    }
                    else
                    {
                        mDic += ",null ";
                    }
                    mDic += ",   11 , 5, '0', '1' ";
                    mDic += ", True ";
                    mDic += ", 0 ";
                    mDic += ", False )";
                    kq = mProcessData.DoSQL(mDic);
                    // Same branch as in LayTTtuGCN. A successful insert creates an owner from
                    // ten_chu, and a false result fills Ma_MDSD on the matching row only if it is
                    // still empty.
                    if (kq)
                    {
                        #region ton tai chu su dung
                        // ten_chu is split at its first ':' into doituong and the name. The last
                        // word of the name becomes TEN_CSD and the earlier words HO_CSD, both
                        // stored without TachChu.
                        string strTenChu = dt["ten_chu"].ToString();
                        string[] strTen;
                        strTen = strTenChu.Split(':');
                        string chu = strTenChu.Replace(":", "").Trim();
                        string doituong = "";
                        if (strTen.Length > 1)
                        {
                            doituong = strTen[0];
                            chu = strTenChu.Substring(strTen[0].Length).Replace(":", "").Trim();
                        }
                        strTen = chu.Split(' ');
                        string strNameTam = "";
                        string strName = "";
                        // stt is reused as a word index. It collects every word of the name except
                        // the last.
                        for (stt = 0; stt < strTen.Length - 1; stt++)
                        {
                            strNameTam = strNameTam + " " + strTen[stt].ToString().Trim();
                        }
                        strName = strTen[strTen.Length - 1].ToString().Trim();
                        mDic = " INSERT INTO CHUSD ( Ma_Xa, MA_DTSD, HO_CSD, TEN_CSD, Dia_danho, DIA_CHI,  Ma_CSD,  ";
                        mDic += " GIOI_TINH, VoChong,  ";
                        mDic += " LoaiGiayTo1, LoaiGiayTo2, MSDanToc1, MSDanToc2,  ";
                        mDic += " QuocTich, QuocTichVC, CHUHO, DN )";
                        mDic = mDic + " Values ('" + LIS.Components.GlobalDefining.strMaXa + "',";
                        mDic += " '1' ,";
                        if (strNameTam != "")
                        {
                            mDic = mDic + " '" + mSql.Replace0Sqlnull(strNameTam).Replace("'", "''") + "',";
                        }
                        else
                        {
                            mDic += " '.',";
                        }
                        if (strName != "")
                        {
                            mDic = mDic + " '" + mSql.Replace0Sqlnull(strName).Replace("'", "''") + "',";
                        }
                        else
                        {
                            mDic += " '.',";
                        }
                        string diachi = mSql.Replace0Sqlnull(dt["dia_chi"].ToString().Trim());
                        if (diachi != "")
                        {
                            if (diachi.Contains(mHuyen))
                            {
                                mDic = mDic + " '" + diachi.Replace(", " + mHuyen, "").Replace(mHuyen, "").Replace("'", "''") + "',  null ,  ";
                            }
                            else
                            {
                                mDic = mDic + " 'Xâm canh', '" + diachi.Replace("'", "''") + "', ";
                            }
                        }
                        else
                        {
                            mDic += " null, null , ";
                        }
                        mDic = mDic + " '" + sttchusd + "',";
                        // Gender, CHUHO and DN follow doituong and the presence of ':' exactly as
                        // in LayTTtuGCN.
                        if (doituong.Contains("bà") || doituong.Contains("Bà"))
                        {
                            mDic += "  False ,";
                        }
                        else
                        {
                            mDic += " True ,";
                        }
                        mDic += " True ,";
                        mDic += " 'CMND',";
                        mDic += " 'CMND',";
                        mDic += " 1 ,";
                        mDic += " 1 ,";
                        mDic += " 'Việt Nam',";
                        mDic += " null,";
                        if (doituong.Contains("Hộ") || doituong.Contains("hộ"))
                        {
                            mDic += "  True ,";
                        }
                        else
                        {
                            mDic += " False ,";
                        }
                        if (dt["ten_chu"].ToString().Contains(":"))
                        {
                            mDic += " True )";
                        }
                        else
                        {
                            mDic += " False )";
                        }
                        kq = mProcessData.DoSQL(mDic);
                        // Advances to a fresh owner number for the next map-only parcel whether or
                        // not the CHUSD insert returned true.
                        sttchusd++;
                        #endregion
                    }
                    else
                    {
                        #region update thua dat cua chu da ton tai
                        string sql = "Update ThuaDat set ";
                        // Unquoted numbers in WHERE again require LaSo to accept both the sheet
                        // and the parcel number.
                        if (dt["loai_dat"].ToString() != "" && LaSo(dt["to_ban_do"].ToString()) && LaSo(dt["so_thua"].ToString()))
                        {
                            sql = sql + " Ma_LD = '" + GetMaMDSD_VT(dt["loai_dat"].ToString()) + "' , Ma_MDSD = '" + dt["loai_dat"].ToString().Replace("'", "''") + "'";
                            sql = sql + "  Where  SH_BD = " + dt["to_ban_do"].ToString() + " and Ma_Thua = " + dt["so_thua"].ToString();
                            sql += " and (Ma_MDSD is null or ma_MDSD = '') ";
                            kq = mProcessData.DoSQL(sql);
                        }
                        #endregion
                    }
                    if (prbar.Value < 100)
                    {
                        prbar.Value++;
                    }
                    else
                    {
                        prbar.Value = 0;
                    }
                }
            }
            #endregion
            #region Cap nhat lai thong tin
            // The same closing normalization as in LayTTtuGCN. The LoaiDon update only changes
            // rows that already had a non-zero DienTichCu, since this method writes no old-parcel
            // data.
            mDic = "Update ThuaDat set Ma_MDSD = 'CLN' Where Ma_MDSD = 'LNC' or Ma_MDSD = 'LNK' or Ma_MDSD = 'LNQ' ";
            mProcessData.DoSQL(mDic);
            mDic = "Update ThuaDat set MDSDKiemKe = Ma_MDSD ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "Update ThuaDat set MDSDKiemKe = 'HNK' Where Ma_MDSD = 'BHK' or Ma_MDSD = 'NHK'";
            kq = mProcessData.DoSQL(mDic);
            mDic = "Update ThuaDat set Ma_MDSD = 'ONT+CLN' Where Ma_MDSD = 'ONT+LNK' or Ma_MDSD = 'ONT+LNC' or Ma_MDSD = 'ONT+LNQ'  ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "Update ThuaDat set MDSDKiemKe = 'ONT+HNK' Where Ma_MDSD = 'ONT+BHK' or Ma_MDSD = 'ONT+NHK' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "Update ThuaDat set TrangMucKe = null ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "Update ThuaDat set LoaiDon = 1 Where  DienTichCu is not null and DienTichCu <> 0 ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set Ma_MDSD = 'ONT+CLN' Where Ma_MDSD = 'LNC+ONT' or Ma_MDSD = 'LNK+ONT' or Ma_MDSD = 'LNQ+ONT'";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set Ma_MDSD = 'ONT+CLN' Where Ma_MDSD = 'CLN+ONT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set Ma_MDSD = 'ONT+BHK' Where Ma_MDSD = 'BHK+ONT' or Ma_MDSD = 'NHK+ONT'";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set Ma_MDSD = 'NTS' Where Ma_MDSD = 'TSN' ";
            kq = mProcessData.DoSQL(mDic);

            // Origin codes and texts are rewritten by the same ordered list of exact and pattern
            // matches used at the end of LayTTtuGCN.
            mDic = "update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat = 'CN-CNQ-KTT'  or  NguonGoctat = 'CN-CNQ-CTT*KTT' or  NguonGoctat = 'CN-KTT'    or  NguonGoctat = 'CNQ-CTT*KTT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat = 'CN-CNQ-KTT'  or  NguonGoctat = 'CN-CNQ-CTT*KTT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'CNQ-CTT', NguonGoc = 'Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where NguonGoctat = 'CN-CTT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất', NguonGocDatO = 'DG-CTT'  Where NguonGoctat = 'CN-DG-CTT*CN-CNQ-KTT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'NTK-CNQ-CTT', NguonGoc = 'NhËn thõa kÕ ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where NguonGocTat = 'TK-CNQ-CTT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'NTK-CNQ-KTT', NguonGoc = 'NhËn thõa kÕ ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGocTat = 'TK-CNQ-KTT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'NTC-CNQ-KTT', NguonGoc = 'NhËn tÆng cho ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGocTat = 'TC-CNQ-KTT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'NTC-CNQ-CTT', NguonGoc = 'NhËn thõa kÕ ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where NguonGocTat = 'TC-CNQ-CTT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'NCN-CNQ-KTT', NguonGoc = 'NhËn chuyÓn nh\u00ADîng ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất không thu tiền sử dụng đất', NguonGocDatO = 'NCN-CNQ-CTT'  Where NguonGocTat = 'CN-CNQ-CTT*KTT' or NguonGocTat = 'CN-KTT*NCN' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'NCN-CNQ-KTT', NguonGoc = 'NhËn chuyÓn nh\u00ADîng ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGocTat = 'CN-CNQ-KTT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'NCN-CNQ-KTT', NguonGoc = 'NhËn chuyÓn nh\u00ADîng ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGocTat = 'CN-CNQ-KTT' ";
            kq = mProcessData.DoSQL(mDic);

            mDic = "update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat like  '*Khai ph¸**' and ma_MDSD <> 'ONT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'CNQ-CTT', NguonGoc = 'Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where ( NguonGoctat like  '*Khai ph¸*' or NguonGoctat like  '*khai ph¸*' ) and ma_MDSD = 'ONT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat like  '*Khai phá*' and ma_MDSD <> 'ONT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'CNQ-CTT', NguonGoc = 'Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where ( NguonGoctat like  '*Khai phá*' or NguonGoctat like  '*khai phá*' ) and ma_MDSD = 'ONT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'NCN-CNQ-KTT', NguonGoc = 'NhËn chuyÓn nh\u00ADîng ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where ( NguonGoctat like  '*Sang ngh\u00ADîng*' or NguonGoctat like  '*sang ngh\u00ADîng*' ) and ma_MDSD <> 'ONT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'NCN-CNQ-CTT', NguonGoc = 'NhËn chuyÓn nh\u00ADîng ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where ( NguonGoctat like  '*Sang ngh\u00ADîng*' or NguonGoctat like  '*sang nh\u00ADîng*' ) and ma_MDSD = 'ONT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'NCN-CNQ-KTT', NguonGoc = 'NhËn chuyÓn nh\u00ADîng ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where ( NguonGoctat like  '*Sang nhượng*' or NguonGoctat like  '*sang nhượng*' ) and ma_MDSD <> 'ONT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'NCN-CNQ-CTT', NguonGoc = 'NhËn chuyÓn nh\u00ADîng ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất có thu tiền sử dụng đất'  Where ( NguonGoctat like  '*Sang nhượng*' or NguonGoctat like  '*sang nhượng*' ) and ma_MDSD = 'ONT' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'NTC-CNQ-KTT', NguonGoc = 'NhËn tÆng cho ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat like  '*cho*' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'NTC-CNQ-KTT', NguonGoc = 'NhËn tÆng cho ®Êt ®\u00ADîc Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat like  '*cho*' ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat like  '*Cấp*' or NguonGoctat like  '*Cấp*'   ";
            kq = mProcessData.DoSQL(mDic);
            mDic = "update Thuadat set NguonGocTat = 'CNQ-KTT', NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất'  Where NguonGoctat like  '*CÊp*' or NguonGoctat like  '*cÊp*'   ";
            kq = mProcessData.DoSQL(mDic);
            #endregion
        }

        #endregion

        /// <summary>
        /// Opens a new frmLayThongTinTuVietMap window, non-modally, on every click. The button
        /// wired to it is hidden by InitializeComponent.
        /// </summary>
        private void Action_Makemap(object sender, EventArgs e)
        {
            frmLayThongTinTuVietMap frm = new frmLayThongTinTuVietMap();
            frm.Show();
        }

        /// <summary>
        /// Disposes the components container when disposing is true, then lets Form release the
        /// window itself.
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
        /// Designer layout of the 434 by 311 window. It creates the title label, path box,
        /// open-file button, a group holding the two import radio buttons with rbGCN checked, two
        /// instruction labels, the run button, the hidden VM button and the progress bar. It also
        /// wires the three click handlers and the FormClosing handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.prbar = new System.Windows.Forms.ProgressBar();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnTongHopThongTin = new LIS.Components.MyXPButton();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnOpenFileDlg = new LIS.Components.MyXPButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTieuDe = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.rbDK = new System.Windows.Forms.RadioButton();
            this.rbGCN = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.myXPButton1 = new LIS.Components.MyXPButton();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            this.prbar.Location = new System.Drawing.Point(3, 293);
            this.prbar.Name = "prbar";
            this.prbar.Size = new System.Drawing.Size(428, 10);
            this.prbar.Step = 1;
            this.prbar.TabIndex = 526;
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.Location = new System.Drawing.Point(0, 303);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(434, 8);
            this.panel3.TabIndex = 525;
            this.btnTongHopThongTin.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnTongHopThongTin.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnTongHopThongTin.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnTongHopThongTin.Location = new System.Drawing.Point(74, 264);
            this.btnTongHopThongTin.Name = "btnTongHopThongTin";
            this.btnTongHopThongTin.Size = new System.Drawing.Size(301, 26);
            this.btnTongHopThongTin.TabIndex = 524;
            this.btnTongHopThongTin.Text = "Lấy thông tin từ Phần mềm Lê Minh Bình Phước";
            this.btnTongHopThongTin.UseVisualStyleBackColor = true;
            this.btnTongHopThongTin.Click += new System.EventHandler(this.btnTongHopThongTin_Click);
            this.txtPath.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPath.ForeColor = System.Drawing.Color.Black;
            this.txtPath.Location = new System.Drawing.Point(7, 86);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(415, 22);
            this.txtPath.TabIndex = 523;
            this.txtPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.btnOpenFileDlg.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnOpenFileDlg.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnOpenFileDlg.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnOpenFileDlg.Location = new System.Drawing.Point(282, 126);
            this.btnOpenFileDlg.Name = "btnOpenFileDlg";
            this.btnOpenFileDlg.Size = new System.Drawing.Size(140, 26);
            this.btnOpenFileDlg.TabIndex = 522;
            this.btnOpenFileDlg.Text = "Mở file database (*.mdb)";
            this.btnOpenFileDlg.UseVisualStyleBackColor = true;
            this.btnOpenFileDlg.Click += new System.EventHandler(this.btnOpenFileDlg_Click);
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Location = new System.Drawing.Point(3, 41);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(428, 8);
            this.panel2.TabIndex = 521;
            this.lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTieuDe.Location = new System.Drawing.Point(3, 0);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new System.Drawing.Size(428, 38);
            this.lblTieuDe.TabIndex = 520;
            this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.panel6.BackColor = System.Drawing.Color.SteelBlue;
            this.panel6.Location = new System.Drawing.Point(431, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(3, 303);
            this.panel6.TabIndex = 603;
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this.rbDK);
            this.groupBox5.Controls.Add(this.rbGCN);
            this.groupBox5.Location = new System.Drawing.Point(7, 153);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(415, 51);
            this.groupBox5.TabIndex = 604;
            this.groupBox5.TabStop = false;
            this.label9.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(27, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(175, 18);
            this.label9.TabIndex = 526;
            this.label9.Text = "Thông tin in Giấy chứng nhận";
            this.label8.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(258, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(148, 18);
            this.label8.TabIndex = 524;
            this.label8.Text = "Thông tin Đăng ký đất đai";
            this.rbDK.AutoSize = true;
            this.rbDK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbDK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbDK.Location = new System.Drawing.Point(243, 19);
            this.rbDK.Name = "rbDK";
            this.rbDK.Size = new System.Drawing.Size(14, 13);
            this.rbDK.TabIndex = 528;
            this.rbDK.UseVisualStyleBackColor = true;
            this.rbGCN.AutoSize = true;
            this.rbGCN.Checked = true;
            this.rbGCN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbGCN.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbGCN.Location = new System.Drawing.Point(10, 19);
            this.rbGCN.Name = "rbGCN";
            this.rbGCN.Size = new System.Drawing.Size(14, 13);
            this.rbGCN.TabIndex = 527;
            this.rbGCN.TabStop = true;
            this.rbGCN.UseVisualStyleBackColor = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(4, 209);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(260, 19);
            this.label1.TabIndex = 529;
            this.label1.Text = "Lấy dữ liệu từ in Giấy chứng nhận trước";
            this.label2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(4, 229);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(231, 17);
            this.label2.TabIndex = 605;
            this.label2.Text = "Sau đó lấy dữ liệu từ Đăng ký đất đai";
            this.myXPButton1.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.myXPButton1.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.myXPButton1.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.myXPButton1.Location = new System.Drawing.Point(7, 264);
            this.myXPButton1.Name = "myXPButton1";
            this.myXPButton1.Size = new System.Drawing.Size(39, 26);
            this.myXPButton1.TabIndex = 606;
            this.myXPButton1.Text = "VM";
            this.myXPButton1.UseVisualStyleBackColor = true;
            this.myXPButton1.Visible = false;
            this.myXPButton1.Click += new System.EventHandler(this.Action_Makemap);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 311);
            this.Controls.Add(this.myXPButton1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.prbar);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.btnTongHopThongTin);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.btnOpenFileDlg);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblTieuDe);
            this.Name = "frmLayThongTinTuPMObteRix";
            this.Text = "Lấy thông tin từ phần mềm Lê Minh ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLayThongTinTuVPDL_FormClosing);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

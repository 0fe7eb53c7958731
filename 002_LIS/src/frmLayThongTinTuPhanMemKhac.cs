/*
 * Lets the user pick an Access .mdb file, turns its path into a Jet OLE DB connection string, and
 * runs statements or queries against that file, alongside helpers that rewrite short code strings
 * into other codes. JustOnly keeps one window alive through the static fForm, which the closing
 * handler clears. The constructor reads header text from the main database through ProcessData, a
 * connection separate from the chosen file. btnFolder_Click must succeed before DoSQLMDB or
 * ConnectMDB can reach the file, since both build their connections from stTemp, which starts
 * empty. ConnectMDB leaves its results in public fields for callers to read.
 */
namespace LIS
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Windows.Forms;
    using LIS.Components;

    public partial class frmLayThongTinTuPhanMemKhac : Form
    {
        /// <summary>
        /// Static, so its value outlives any one window and is shared by every instance of the
        /// form.
        /// </summary>
        public static string SelectedTable = string.Empty;
        /// <summary>
        /// Holds the main database connection that the constructor opens and closes; it is not the
        /// .mdb file the user picks.
        /// </summary>
        private ProcessData oDatabase;
        /// <summary>
        /// Connection string for the .mdb chosen in btnFolder_Click. It is empty until a file is
        /// picked, and it is cleared again after a pick that fails the check. Each MDB call opens
        /// its own connection from this text.
        /// </summary>
        private string stTemp = "";
        private IContainer components = null;
        /// <summary>
        /// Each ConnectMDB call sets these four fields to the connection, command, adapter and
        /// filled DataSet of the last query, and a later call replaces them.
        /// </summary>
        public OleDbConnection oConnectMDB;
        public OleDbCommand oCommandMDB;
        public OleDbDataAdapter oDataAdapterMDB;
        public DataSet oDataSetMDB;
        private OleDbCommand oCommand;
        private OleDbDataReader oReader;
        private string stMaSoXetNghiem;
        private string stTableBS;
        private string stTableThongSo;
        private string stTableXetNghiem;
        private string stTableDMMay;
        private string stTableMa;
        private int iMax;
        private DataTable dtLIS_Cau_hinh;
        /// <summary>
        /// The one live window handed out by JustOnly; it is null when none is open.
        /// </summary>
        public static frmLayThongTinTuPhanMemKhac fForm;
        private DataTable dtTable;
        private Panel pnlTop;
        private MyXPButton btnFolder;
        private TextBox txtPath;
        private Label lbPath;
        private ProgressBar pgMain;
        private Panel pnlMain;
        private Panel pnlCaption;
        private Label lbCaption;
        private MyXPButton btnXP1;
        private Button btnAction1;
        private MyXPButton btnXP2;
        private TextBox txtInput1;
        private Label lbInput1;
        private MyXPButton btnXP3;
        private DataGridView dgvData;
        private Label lbInfo;
        private CheckBox chkOption1;
        private Button btnAction2;
        private Button btnAction3;
        private TextBox txtInput2;
        private Label lbInput2;
        private Panel pnlGroup1;
        private Button btnAction4;
        private Button btnAction5;
        private Button btnAction6;
        private TextBox txtInput3;
        private Button btnAction7;
        private CheckBox chkOption2;
        private Panel pnlGroup2;
        private Button btnAction8;
        private Button btnAction9;
        private Panel pnlGroup3;
        private Button btnAction10;
        private Button btnAction11;
        private Button btnAction12;
        private Button btnAction13;
        private Label lbStatus;
        private Button btnAction14;
        private Button btnAction15;
        private Button btnAction16;
        private Panel pnlGroup4;
        private CheckBox chkOption3;
        private CheckBox chkOption4;
        private Button btnAction17;
        private Button btnAction18;
        private Panel pnlGroup5;
        private Button btnAction19;
        private Panel pnlGroup6;
        private Button btnAction20;
        private Button btnAction21;
        private CheckBox chkOption5;
        private Panel pnlGroup7;
        private Label lbGroup;
        private Panel pnlGroup8;
        private Button btnAction22;
        private MyXPButton btnXP4;
        private CheckBox chkOption6;
        private CheckBox chkOption7;
        private Button btnAction23;
        private MyXPButton btnXP5;

        public frmLayThongTinTuPhanMemKhac()
        {
            this.InitializeComponent();
            this.oDatabase = new ProcessData();
            this.oCommand = new OleDbCommand();
            // With a range of 0 to 100 and a step of 1, it takes 100 PerformStep calls to fill the
            // bar. It stays hidden until something shows it.
            this.prbar.Minimum = 0;
            this.prbar.Maximum = 100;
            this.prbar.Step = 1;
            this.prbar.Visible = false;
            // The title and the address tail of the commune are read once, through a connection
            // that is closed straight after.
            this.oDatabase.OpenConnect();
            Functions oFunctions = new Functions();
            this.lblTieuDe.Text = oFunctions.GetTieuDe(this.oDatabase.oConnect);
            this.label4.Text = oFunctions.GetDiaChi(this.oDatabase.oConnect);
            this.oDatabase.oConnect.Close();
            this.stTemp = "";
        }

        /// <summary>
        /// Gives back the single open instance of this window and creates it on first use. The
        /// Closed handler clears fForm, so the next call builds a new window and reads the
        /// commune again.
        /// </summary>
        public static frmLayThongTinTuPhanMemKhac JustOnly()
        {
            if (fForm == null)
                fForm = new frmLayThongTinTuPhanMemKhac();
            return fForm;
        }

        private void frmLayThongTinTuPhanMemKhac_Closed(object sender, FormClosingEventArgs e)
        {
            // Clearing the static here is what lets JustOnly build a fresh window next time;
            // without it JustOnly would keep returning this closed window.
            fForm = null;
        }

        private void btnFolder_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog {
                Filter = "Aceess files | *.mdb",
                InitialDirectory = Application.ExecutablePath
            };
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if ((dlg.FileName != null) && dlg.CheckFileExists)
                {
                    this.txtFileName.Text = dlg.FileName;
                    // The Jet 4.0 provider reads .mdb files, and the path is pasted in as it is.
                    // For example, C:\data\a.mdb gives "Provider=Microsoft.Jet.OLEDB.4.0; Data
                    // Source=C:\data\a.mdb; ".
                    this.stTemp = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + dlg.FileName + "; ";
                }
                else
                {
                    // Clearing stTemp leaves the later database calls with no target. txtFileName
                    // keeps whatever path it showed before.
                    this.stTemp = "";
                }
            }
        }

        /// <summary>
        /// Runs one non-query statement on a new connection to the chosen file and reports success
        /// as a bool. Any exception gives false with no message, including an empty stTemp or bad
        /// SQL, so callers must check the result.
        /// </summary>
        public bool DoSQLMDB(string sql)
        {
            try
            {
                // A fresh connection per call means nothing stays open between statements, at the
                // cost of one open per statement.
                OleDbConnection oConnect = new OleDbConnection(this.stTemp);
                oConnect.Open();
                OleDbCommand oCommand = new OleDbCommand(sql, oConnect);
                oCommand.ExecuteNonQuery();
                oConnect.Close();
                oConnect.Dispose();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Fills a new DataSet from strSQL against the chosen file. The adapter opens and closes
        /// the connection itself, so no explicit Open is needed. Errors are shown to the user
        /// instead of being thrown. After a failure the caller sees no exception, and oDataSetMDB
        /// may be an empty DataSet with no tables.
        /// </summary>
        public void ConnectMDB(string strSQL)
        {
            try
            {
                this.oConnectMDB = new OleDbConnection(this.stTemp);
                this.oCommandMDB = new OleDbCommand(strSQL, this.oConnectMDB);
                this.oDataAdapterMDB = new OleDbDataAdapter(this.oCommandMDB);
                this.oDataSetMDB = new DataSet();
                int iRecordsAffected = this.oDataAdapterMDB.Fill(this.oDataSetMDB);
            }
            catch (OleDbException exError)
            {
                MessageBox.Show(string.Format("Database Error: {0}", exError.Message), GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exError)
            {
                MessageBox.Show(string.Format("Error: {0}", exError.Message), GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Swaps the two parts of a "+"-joined code and marks each with "*", so "A+B" becomes
        /// "B*A*", when it has a "T"; input with no "+" is returned unchanged.
        /// </summary>
        private string TenVietTat(string stAlphabet)
        {
            string stTemp = stAlphabet;
            // Split on a "+" that is present always gives at least two parts, so strMang[1]
            // exists. Parts after a second "+" are dropped.
            if (stAlphabet.Contains("T") && stAlphabet.Contains("+"))
            {
                string[] strMang = stAlphabet.Split(new char[] { '+' });
                stTemp = strMang[1] + "*" + strMang[0] + "*";
            }
            return stTemp;
        }

        /// <summary>
        /// Like TenVietTat, but it keeps the order and needs no "T": "A+B" becomes "A*B*" and "A+"
        /// becomes "A**". Only the first two parts survive, so "A+B+C" also gives "A*B*". Input
        /// with no "+" comes back unchanged.
        /// </summary>
        private string TViet(string stAlphabet)
        {
            string stTemp = stAlphabet;
            if (stAlphabet.Contains("+"))
            {
                string[] strMang = stAlphabet.Split(new char[] { '+' });
                stTemp = strMang[0] + "*" + strMang[1] + "*";
            }
            return stTemp;
        }

        /// <summary>
        /// Maps a numeric type code to another code as text. For example, 2 gives "4" and 21 gives
        /// "10". Inputs 1 to 9 come out as a reordering of 1 to 9, and 21, 22, 51 and 81 give 10,
        /// 11, 13 and 12.
        /// </summary>
        private string ChangeTTNKString(int iLoai)
        {
            // Any unlisted value falls to this default. Since 3 also maps to "3", a "3" result
            // does not show whether the input was listed.
            string stKetQua = "3";
            switch (iLoai)
            {
                case 1:
                    stKetQua = "1";
                    break;
                case 2:
                    stKetQua = "4";
                    break;
                case 3:
                    stKetQua = "3";
                    break;
                case 4:
                    stKetQua = "5";
                    break;
                case 5:
                    stKetQua = "2";
                    break;
                case 6:
                    stKetQua = "6";
                    break;
                case 7:
                    stKetQua = "7";
                    break;
                case 8:
                    stKetQua = "9";
                    break;
                case 9:
                    stKetQua = "8";
                    break;
                case 21:
                    stKetQua = "10";
                    break;
                case 22:
                    stKetQua = "11";
                    break;
                case 51:
                    stKetQua = "13";
                    break;
                case 81:
                    stKetQua = "12";
                    break;
            }
            return stKetQua;
        }

        /// <summary>
        /// Maps a code string to a three-letter code. Matching is exact and case-sensitive, so "5"
        /// does not match "05". Any unlisted value gives "BCS", and so does null, because a string
        /// switch on null takes no case, and so does "101".
        /// </summary>
        private string ChangeTTNK24LLToString(string stPhieuTN)
        {
            string stKetQua = "BCS";
            switch (stPhieuTN)
            {
                case "05": stKetQua = "LUC"; break;
                case "06": stKetQua = "LUK"; break;
                case "07": stKetQua = "LUN"; break;
                case "09": stKetQua = "COT"; break;
                case "10": stKetQua = "CON"; break;
                case "12": stKetQua = "BHK"; break;
                // The codes ending in "T" give a two-part result in the "X*Y*" form that TViet
                // builds, with "ONT" first.
                case "12T": stKetQua = "ONT*BHK*"; break;
                case "14": stKetQua = "NHK"; break;
                case "16": stKetQua = "LNC"; break;
                case "17": stKetQua = "LNQ"; break;
                case "17T": stKetQua = "ONT*LNQ*"; break;
                case "19": stKetQua = "LNK"; break;
                case "19T": stKetQua = "ONT*LNK*"; break;
                case "23": stKetQua = "RSN"; break;
                case "24": stKetQua = "RST"; break;
                case "25": stKetQua = "RSK"; break;
                case "26": stKetQua = "RSM"; break;
                case "28": stKetQua = "RPN"; break;
                case "29": stKetQua = "RPT"; break;
                case "30": stKetQua = "RPK"; break;
                case "31": stKetQua = "RPM"; break;
                case "33": stKetQua = "RDN"; break;
                case "34": stKetQua = "RDT"; break;
                case "35": stKetQua = "RDK"; break;
                case "36": stKetQua = "RDM"; break;
                case "38": stKetQua = "TSL"; break;
                case "39": stKetQua = "TSN"; break;
                case "40": stKetQua = "LMU"; break;
                case "41": stKetQua = "NKH"; break;
                case "44": stKetQua = "ONT"; break;
                case "45": stKetQua = "ODT"; break;
                case "48": stKetQua = "TSC"; break;
                case "51": stKetQua = "TSK"; break;
                case "55": stKetQua = "CQP"; break;
                case "56": stKetQua = "CAN"; break;
                case "58": stKetQua = "SKK"; break;
                case "59": stKetQua = "SKC"; break;
                case "60": stKetQua = "SKS"; break;
                case "61": stKetQua = "SKX"; break;
                case "63": stKetQua = "DGT"; break;
                case "66": stKetQua = "DTL"; break;
                case "69": stKetQua = "DNL"; break;
                case "70": stKetQua = "DBV"; break;
                case "72": stKetQua = "DVH"; break;
                case "75": stKetQua = "DYT"; break;
                case "78": stKetQua = "DGD"; break;
                case "81": stKetQua = "DTT"; break;
                case "82": stKetQua = "DKH"; break;
                case "83": stKetQua = "DXH"; break;
                case "84": stKetQua = "DCH"; break;
                case "87": stKetQua = "DDT"; break;
                case "88": stKetQua = "DRA"; break;
                case "90": stKetQua = "TON"; break;
                case "91": stKetQua = "TIN"; break;
                case "92": stKetQua = "NTD"; break;
                case "94": stKetQua = "SON"; break;
                case "95": stKetQua = "MNC"; break;
                case "96": stKetQua = "PNK"; break;
                case "101": stKetQua = "BCS"; break;
                case "102": stKetQua = "DCS"; break;
                case "103": stKetQua = "NCS"; break;
            }
            return stKetQua;
        }
    }
}

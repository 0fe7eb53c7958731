/*
 * A single-instance Windows form that, when constructed, opens the database connection once. It
 * reads a heading, administrative codes, a query and an insert ID into fields, and sets a global
 * province code. It then closes the connection and sets ThuaDat rows with a null MSLoaiGCN to
 * '11'. When the global code is "68", it ticks index creation, unticks replacement and selects
 * two-sheet output. JustOnly returns the shared instance, and closing the form clears it. Two
 * helpers reshape code strings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;

namespace LIS
{
    public partial class frmViLisExcel : Form
    {
        LIS.Components.ProcessData DB;
        A.ControlMgr clsMgr;
        A.DanhMucDungChung clsFuncMgr;
        string _QueryTTDC, _QueryChungThuc, _IDInsert, _MaTinh, _MaHuyen, _MaXa, _MaLoaiHinhDangKyLanDau, _MaDoiTuong;
        public static frmViLisExcel fForm;

        private GroupBox groupBox1;
        private Label lblTitle;
        private PictureBox pictureBox1;
        private LIS.Components.MyXPButton cmdThucHien;
        private Panel panel1;
        /// <summary>
        /// lblTenTinh and pbrLoadProfile are only aliases for lblTieuDeForm and prbThucHien, so
        /// anything set through them changes those designer controls.
        /// </summary>
        private Label lblTenTinh => lblTieuDeForm;
        private FolderBrowserDialog folderBrowserDialog;
        private ProgressBar pbrLoadProfile => prbThucHien;
        private LIS.Components.MyXPButton cmdSelectLocal;
        private RadioButton rdo1Sheet;
        private RadioButton rdo2Sheets = new RadioButton();
        private CheckBox chkCreateIndex = new CheckBox();
        private CheckBox chkReplace = new CheckBox();
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Panel panel2;
        private Panel panel3;
        private IContainer components = null;

        public frmViLisExcel()
        {
            InitializeComponent();
            DB = new LIS.Components.ProcessData();
            clsMgr = new A.ControlMgr();
            clsFuncMgr = new A.DanhMucDungChung();
            // The progress bar runs from 0 to 1000 in steps of one and stays hidden until a run
            // shows it.
            pbrLoadProfile.Minimum = 0;
            pbrLoadProfile.Maximum = 1000;
            pbrLoadProfile.Step = 1;
            pbrLoadProfile.Visible = false;
            // Every Get call below reads through DB.oConnect, so the connection must be open
            // before them and is closed straight after; the update afterwards goes through DoSQL
            // instead.
            DB.OpenConnect();
            lblTenTinh.Text = clsMgr.GetTencqcapTrenByID(DB.oConnect);
            _MaLoaiHinhDangKyLanDau = clsMgr.GetMaLoaiHinhSDDTrenByID(DB.oConnect);
            _MaTinh = clsMgr.GetMaqhByID(DB.oConnect);
            _MaHuyen = clsMgr.GetMaCapHuyenTrungUong(DB.oConnect);
            // This global value decides the "68" defaults below, and any other code that reads
            // strMaTinh sees the same value.
            LIS.Components.GlobalDefining.strMaTinh = clsMgr.Get68MaqhByID(DB.oConnect);
            _MaXa = clsMgr.GetMaCapXaTrungUong(DB.oConnect);
            _MaDoiTuong = clsMgr.GetMaDoiTuong(DB.oConnect);
            _QueryChungThuc = clsMgr.GetQueryChungThuc(DB.oConnect);
            _IDInsert = clsMgr.GetIDInsert(DB.oConnect);
            DB.oConnect.Close();
            DB.DoSQL("Update ThuaDat set MSLoaiGCN = '11' Where MSLoaiGCN is null");
            if (LIS.Components.GlobalDefining.strMaTinh == "68")            
            {
                chkCreateIndex.Checked = true;
                chkReplace.Checked = false;
                rdo2Sheets.Checked = true;
            }
        }
        public static frmViLisExcel JustOnly()
        {
            // The form is built on first use and reused afterwards; FormClosing sets fForm back to
            // null, so a closed form is never handed out again.
            if (fForm == null) fForm = new frmViLisExcel();
            return fForm;
        }
        private void frmImportData_FormClosing(object sender, FormClosingEventArgs e)
        {
            fForm = null;
        }
        private void cmdSelectLocal_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
            folderBrowserDialog.ShowNewFolderButton = false;

            DialogResult rs = folderBrowserDialog.ShowDialog();
            if (rs == DialogResult.OK)
            {
                string FolderName1 = folderBrowserDialog.SelectedPath;
            }
        }
        /// <summary>
        /// Returns the text after the first seven characters, or "" when the input has seven or
        /// fewer, e.g. "1234567890" gives "890".
        /// </summary>
        string RemoveSo0(string strTemp)
        {
            string strTemp1 = "";
            if (strTemp.Length > 7)
            {
                strTemp1 = strTemp.Substring(7);
            }
            return strTemp1;
        }
        string ModifyMaThua(string strTemp, string colormau)
        {
            string strTemp1 = "";
            Int64 iSo;
            // A failed parse leaves iSo at 0, so empty, non-numeric or zero input returns "". For
            // example, "42" with colormau "1" gives "CH00042", and with any other colormau it
            // gives "CT00042". Numbers longer than five digits keep all their digits, so 123456
            // gives "CT123456".
            Int64.TryParse(strTemp, out iSo);
            if (iSo != 0)
            {
                if (colormau == "1")
                {
                    strTemp1 = "CH" + string.Format("{0:00000}", iSo);
                }
                else
                {
                    strTemp1 = "CT" + string.Format("{0:00000}", iSo);
                }
            }
            return strTemp1;
        }

    }
}

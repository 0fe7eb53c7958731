using System;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using LIS.Components;

namespace LIS
{
    public partial class frmKetQuaCapGiay : Form
    {
        private ProcessData cProcess = new ProcessData();
        private string strSQL;
        private OleDbCommand cmSelect = new OleDbCommand();
        private string strMaKhoa;
        private string strTenKhoa;
        private string strMaSoKQ;
        private string strSoLanIn;
        private string strChuKy;
        private A.LibData mLib = new A.LibData();//Khai bao thu vien
        private A.LibString mlibString = new A.LibString();

        public static frmKetQuaCapGiay fForm;

        private MyXPButton btnCapGiay;
        private Panel pnlTop;
        private Label lblTenXN;
        private Panel pnlMain;
        private ProgressBar pgBarCapGiay;
        private MyXPButton btnDong;
        private Panel pnlBottom;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Single shared instance: returns the existing form while one is open, so callers never
        /// get a second copy of this window.
        /// </summary>
        public static frmKetQuaCapGiay JustOnly()
        {
            if (fForm == null)
                fForm = new frmKetQuaCapGiay();
            return fForm;
        }
        public frmKetQuaCapGiay()
        {
            InitializeComponent();
            pgBarCapGiay.Minimum = 0;
            pgBarCapGiay.Maximum = 100;
            pgBarCapGiay.Step = 1;
            pgBarCapGiay.Visible = false;
            cProcess.OpenConnect();
            lblTenXN.Text = mLib.ReadTenBenhVien(cProcess.oConnect);//Doc ten benh vien
            strMaKhoa = mLib.ReadMaKhoa(cProcess.oConnect);//Doc ma khoa
            strTenKhoa = mlibString.BoDauTiengViet(mLib.ReadTenKhoa(cProcess.oConnect));//Doc ten khoa
            strMaSoKQ = mlibString.BoDauTiengViet(mLib.ReadMaSoPhieuKQ(cProcess.oConnect));//Doc ma so phieu ket qua XN
            strSoLanIn = mlibString.BoDauTiengViet(mLib.ReadSoLanIn(cProcess.oConnect));//Doc so lan in mac dinh
            strChuKy = mLib.ReadChuKy(cProcess.oConnect);//Doc chu ky
            // Every setting is read once here and the connection is closed, so later handlers do
            // not rely on it being open.
            cProcess.oConnect.Close();
        }
        private void frmKetQuaCapGiay_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the shared reference lets the next JustOnly call build a fresh form instead
            // of returning this closed, disposed one.
            fForm = null;
        }

        private void btnCapGiay_Click(object sender, EventArgs e)
        {
            // The bar is shown only while the files are written and hidden again afterwards.
            pgBarCapGiay.Visible = true;
            // Certificates go into a folder named after the area code under the program's own
            // startup folder.
            string strPath = Application.StartupPath + "\\" + GlobalDefining.strMaXa;
            // The folder is created on first use; CreateDirectory would also accept a folder that
            // already exists.
            if (Directory.Exists(strPath) == false)
            {
                DirectoryInfo di = Directory.CreateDirectory(strPath);
            }
            CapFileExel();
            pgBarCapGiay.Visible = false;
        }
    }
}

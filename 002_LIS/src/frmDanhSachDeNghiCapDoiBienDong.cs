using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using LIS.Components;
using A;
using System.Data;
using System.IO;

namespace LIS
{
	public partial class frmDanhSachDeNghiCapDoiBienDong : System.Windows.Forms.Form
	{
        ProcessData obj = new ProcessData();
        private string _sqlstr = null;
        OleDbCommand CMD = new OleDbCommand();
        clsUnicode clUnicode = new clsUnicode();
        private string _MaHuyen, _MaXa, _MaThon, _MaTo, _MaThua,
                  _MaXaDisplay, _strMaHuyenHienTai, _strMaTinhHienTai, _strMaXaHienTai;
        private DataTable dt;
        private MyFunction CMyFunction = new MyFunction();
        public static frmDanhSachDeNghiCapDoiBienDong fForm;
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar progress;
        private Panel panel5;
        private Panel panel8;
        private Label lblTotalTime;
        private MyXPButton btnPrint;
        private RadioButton rdBaoChiTiet;
        private RadioButton rdBaocao;
        private CheckBox chkTieuUng;
        private CheckBox checkBox6;
        private CheckBox chkCapMoi;
        private CheckBox checkBox4;
        private MyXPButton btnClose;
        private CheckBox chk1USD;
        private Panel panel6;
        private CheckBox chkCap1sohuu;
        private GroupBox groupBox4;
        private RadioButton rdexportExcel;
        private RadioButton rdTonxuat;


        public frmDanhSachDeNghiCapDoiBienDong()
        {
            InitializeComponent();

            progress.Minimum = 0;
            progress.Maximum = 100;
            progress.Step = 1;
            progress.Visible = false;
            // The connection is only needed to read the current codes, and it is closed again
            // before the constructor returns.
            obj.OpenConnect();
            // Lay thong tin ve tinh
            lblTotalTime.Text = CMyFunction.getMaTinh(obj.oConnect);
            _strMaTinhHienTai = lblTotalTime.Text;
            _MaHuyen = CMyFunction.getMaHuyen(obj.oConnect);
            _MaXa = CMyFunction.getMaXa(obj.oConnect);
            _MaThon = CMyFunction.getMaThon(obj.oConnect);
            _MaTo = CMyFunction.getMaTo(obj.oConnect);
            _MaThua = CMyFunction.getMaThua(obj.oConnect);
            // _MaXaDisplay and _strMaXaHienTai get the same value from two separate reads.
            _MaXaDisplay = CMyFunction.getMaXaHienTai(obj.oConnect);
            _strMaXaHienTai = CMyFunction.getMaXaHienTai(obj.oConnect);
            _strMaHuyenHienTai = CMyFunction.getMaHuyenHienTai(obj.oConnect);
            
            obj.oConnect.Close();
        }

        /// <summary>
        /// Single-instance accessor. The closing handler clears fForm, so a closed form is never
        /// handed out again and the next call builds a new one.
        /// </summary>
        public static frmDanhSachDeNghiCapDoiBienDong JustOnly()
        {
            if (fForm == null)
                fForm = new frmDanhSachDeNghiCapDoiBienDong();
            return fForm;
        }

        private void frmDanhSachBBGX_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            fForm = null;
        }

        private void btnProcess_Click(object sender, System.EventArgs e)
        {

            progress.Visible = true;
            // The folder is named from GlobalDefining.strMaXa, not from the commune codes read in
            // the constructor.
            string path = Application.StartupPath + "\\" + GlobalDefining.strMaXa;
            if (!Directory.Exists(path))
            {
                DirectoryInfo di = Directory.CreateDirectory(path);
            }
            // Only the first checked box in this order is exported. If none is checked, the form
            // falls through to ExportTachThua.
            if (chkCapMoi.Checked)
            {
                ExportCapMoiHoacCaiChinh(rdBaocao.Checked);
            }
            else if (checkBox4.Checked)
            {
                ExportBienDong(rdBaocao.Checked);
            }
            else if (chkTieuUng.Checked)
            {
                ExportTieuUng(rdBaocao.Checked);
            }
            else if (checkBox6.Checked)
            {
                ExportCapDoi(rdBaocao.Checked);
            }
            else if (chkCap1sohuu.Checked)
            {
                ExportCap1SoHuu(rdBaocao.Checked);
            }
            else
            {
                ExportTachThua(rdBaocao.Checked);
            }
            // If an export throws, this line is skipped and the bar stays visible.
            progress.Visible = false;
        }
    }
}

/*
 * A certificate-results export form. The constructor opens the connection once to read its header
 * and settings, then closes it. The export button ensures a folder named after
 * GlobalDefining.strMaXa exists under the startup path. CapFileExel then writes the spreadsheet
 * into that folder, advancing a progress bar per row, and opens the file. JustOnly and the
 * FormClosing handler share the static fForm so at most one instance is handed out at a time.
 */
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

        public static frmKetQuaCapGiay JustOnly()
        {
            // Reuses the open instance; a new one is built only after FormClosing has cleared
            // fForm.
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
            // All the reads below use this one open connection, so it must be opened first and
            // closed only after the last read.
            cProcess.OpenConnect();
            lblTenXN.Text = mLib.ReadTenBenhVien(cProcess.oConnect);//Doc ten benh vien
            strMaKhoa = mLib.ReadMaKhoa(cProcess.oConnect);//Doc ma khoa
            strTenKhoa = mlibString.BoDauTiengViet(mLib.ReadTenKhoa(cProcess.oConnect));//Doc ten khoa
            strMaSoKQ = mlibString.BoDauTiengViet(mLib.ReadMaSoPhieuKQ(cProcess.oConnect));//Doc ma so phieu ket qua XN
            strSoLanIn = mlibString.BoDauTiengViet(mLib.ReadSoLanIn(cProcess.oConnect));//Doc so lan in mac dinh
            strChuKy = mLib.ReadChuKy(cProcess.oConnect);//Doc chu ky
            cProcess.oConnect.Close();
        }
        private void frmKetQuaCapGiay_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A closed form cannot be shown again, so dropping the reference makes the next
            // JustOnly call build a fresh form.
            fForm = null;
        }

        private void btnCapGiay_Click(object sender, EventArgs e)
        {
            pgBarCapGiay.Visible = true;
            string strPath = Application.StartupPath + "\\" + GlobalDefining.strMaXa;
            // The spreadsheet is written into this folder, so it must exist before CapFileExel
            // runs.
            if (Directory.Exists(strPath) == false)
            {
                DirectoryInfo di = Directory.CreateDirectory(strPath);
            }
            CapFileExel();
            pgBarCapGiay.Visible = false;
        }

        /// <summary>
        /// Writes StartupPath\<MaXa>\<MaXa>KetQuaCapGiay.xls: the commune's parcels that have been
        /// issued a certificate (issue number or certificate number given), by map sheet and parcel,
        /// then opens it.
        /// </summary>
        private void CapFileExel()
        {
            string strFile = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + "KetQuaCapGiay.xls";
            strSQL = "Select SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, Ho_CSD & ' ' & Ten_CSD As HoTen, TENTC, Dia_Chi, SoPhatHanhGCN, SoGCN, NgayCapGCN";
            // A parcel counts as certified when either number is neither empty nor "0"; rows where
            // both are empty or "0" are left out.
            strSQL += " From ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and b.Ma_Xa = ? and ((SoPhatHanhGCN <> '' and SoPhatHanhGCN <> '0') or (SoGCN <> '' and SoGCN <> '0'))";
            strSQL += " Order By SH_BD, Ma_Thua";
            System.IO.StreamWriter sw = A.XmlExcel.Mo(strFile, "KetQuaCapGiay", 10);
            A.XmlExcel.Tieu(sw, 10, lblTenXN.Text);
            A.XmlExcel.Tieu(sw, 10, "DANH SÁCH KẾT QUẢ CẤP GIẤY CHỨNG NHẬN");
            A.XmlExcel.Dong(sw, true, "STT", "Tờ bản đồ", "Thửa số", "Diện tích", "Mục đích", "Tên chủ sử dụng", "Địa chỉ", "Số phát hành", "Số vào sổ", "Ngày cấp");
            int i = 0;
            // GlobalDefining.strMaXa is passed alongside the query, matching its single ?
            // placeholder.
            foreach (System.Data.DataRow r in A.XmlExcel.Bang(strSQL, GlobalDefining.strMaXa).Rows)
            {
                i++;
                // The name column uses TENTC when it holds non-blank text, otherwise the joined
                // owner name HoTen.
                A.XmlExcel.Dong(sw, false, i, r["SH_BD"], r["Ma_Thua"], r["Dien_Tich"], r["Ma_MDSD"], r["TENTC"].ToString().Trim() != "" ? r["TENTC"] : r["HoTen"],
                    r["Dia_Chi"], r["SoPhatHanhGCN"], r["SoGCN"], r["NgayCapGCN"]);
                // The bar steps once per row but stops at 100. With 250 rows it is full from row
                // 100 onward.
                if (pgBarCapGiay.Value < pgBarCapGiay.Maximum) pgBarCapGiay.PerformStep();
            }
            A.XmlExcel.Het(sw);
            // Resets the bar so a later export starts from empty.
            pgBarCapGiay.Value = 0;
            System.Diagnostics.Process.Start(strFile);
        }
    }
}

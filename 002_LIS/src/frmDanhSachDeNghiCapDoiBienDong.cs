/*
 * Gathers area codes when the form is built, then exports request lists to files in a per-commune
 * folder. The constructor opens the shared ProcessData connection, reads the province, district,
 * commune, village, group and parcel codes into fields, and closes it again. JustOnly keeps a
 * single instance in fForm, which the closing handler clears. btnProcess_Click picks one export
 * routine from the ticked model checkbox and passes whether the household option is selected. The
 * region maps many alias names onto the same data object, progress bar, sort option and commune
 * name, so the export routines all share that state.
 */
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
        /// <summary>
        /// Every data alias in the region below returns this one object, so the export routines all
        /// share its connection state.
        /// </summary>
        ProcessData obj = new ProcessData();
        private string _sqlstr = null;
        OleDbCommand CMD = new OleDbCommand();
        /// <summary>
        /// Filled once by the constructor from lookups on the open connection.
        /// </summary>
        private string _MaHuyen, _MaXa, _MaThon, _MaTo, _MaThua,
                  _MaXaDisplay, _strMaHuyenHienTai, _strMaTinhHienTai, _strMaXaHienTai;
        private DataTable dt;
        private MyFunction CMyFunction = new MyFunction();
        /// <summary>
        /// Holds the instance handed out by JustOnly, and is reset to null when the form closes.
        /// </summary>
        public static frmDanhSachDeNghiCapDoiBienDong fForm;
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Every progress alias resolves to prbThucHien, so whichever routine steps it moves the
        /// same bar.
        /// </summary>
        private System.Windows.Forms.ProgressBar progress { get { return prbThucHien; } }
        private Panel panel5;
        private Panel panel8;
        private Label lblTotalTime = new Label();
        private MyXPButton btnPrint;
        private RadioButton rdBaoChiTiet;
        private RadioButton rdBaocao { get { return optDoiTuongHoGiaDinh; } }
        private CheckBox chkTieuUng { get { return chkMauSo3; } }
        private CheckBox checkBox6 { get { return chkMauSo6; } }
        private CheckBox chkCapMoi { get { return chkMauSo1; } }
        private CheckBox checkBox4 { get { return chkMauSo4; } }
        private MyXPButton btnClose;
        private CheckBox chk1USD;
        private Panel panel6;
        private CheckBox chkCap1sohuu { get { return chkMauSo2; } }
        private GroupBox groupBox4;
        private RadioButton rdexportExcel;
        private RadioButton rdTonxuat;


        #region names the writer pieces use, pointed at the data object and the controls of the view (.8)
        ProcessData ketNoi { get { return obj; } }
        ProcessData oDatabase { get { return obj; } }
        ProcessData octhongtinchung { get { return obj; } }
        ProcessData oSql { get { return obj; } }
        ProcessData myDataService { get { return obj; } }
        string strSql, strSQL, sSQL1; DataTable oDataTable, oTable;
        ProgressBar progressBar1 { get { return progress; } }
        ProgressBar ProgessBar { get { return progress; } }
        ProgressBar oThongTin { get { return progress; } }
        ProgressBar prgFileunit { get { return progress; } }
        ProgressBar myProgressBar { get { return progress; } }
        RadioButton chkXapxep { get { return optXepTheoToThua; } }
        RadioButton optMaCu { get { return optXepTheoToThua; } }
        RadioButton chkSapXepTheoToBanDo { get { return optXepTheoToThua; } }
        RadioButton chkSapXepTheoSHB { get { return optXepTheoToThua; } }
        /// <summary>
        /// These names read GlobalDefining.TenXa on each access, so a change there shows up in all
        /// of them.
        /// </summary>
        string strXa { get { return GlobalDefining.TenXa; } }
        string strNoiKy { get { return GlobalDefining.TenXa; } }
        string UBND { get { return GlobalDefining.TenXa; } }
        string txtXa { get { return GlobalDefining.TenXa; } }
        string XaPhuong { get { return GlobalDefining.TenXa; } }
        string CapHuyen { get { return GlobalDefining.TenXa; } }
        string strTenUyBan { get { return "UBND " + GlobalDefining.TenXa; } }
        /// <summary>
        /// With TenXa "X", TenHuyen "Y" and TenTinh "Z", this gives "X, Y, Z".
        /// </summary>
        string strDiaDanhHanhChinh { get { return GlobalDefining.TenXa + ", " + GlobalDefining.TenHuyen + ", " + GlobalDefining.TenTinh; } }
        string tenxa { get { return GlobalDefining.TenXa; } }
        /// <summary>
        /// Passes both arguments unchanged to SoCapDoi.
        /// </summary>
        string SoVaoSoDuaLen(string soGCN, string maDTSD) { return SoCapDoi(soGCN, maDTSD); }
        #endregion

        public frmDanhSachDeNghiCapDoiBienDong()
        {
            InitializeComponent();

            // The bar runs from 0 to 100 in steps of 1 and stays hidden until a run starts.
            progress.Minimum = 0;
            progress.Maximum = 100;
            progress.Step = 1;
            progress.Visible = false;
            // The connection must be open for the code lookups below, which all use obj.oConnect;
            // it is closed again once they finish.
            obj.OpenConnect();
            // Lay thong tin ve tinh
            lblTotalTime.Text = CMyFunction.getMaTinh(obj.oConnect);
            // The province code is kept both in the label text and in the field.
            _strMaTinhHienTai = lblTotalTime.Text;
            _MaHuyen = CMyFunction.getMaHuyen(obj.oConnect);
            _MaXa = CMyFunction.getMaXa(obj.oConnect);
            _MaThon = CMyFunction.getMaThon(obj.oConnect);
            _MaTo = CMyFunction.getMaTo(obj.oConnect);
            _MaThua = CMyFunction.getMaThua(obj.oConnect);
            _MaXaDisplay = CMyFunction.getMaXaHienTai(obj.oConnect);
            _strMaXaHienTai = CMyFunction.getMaXaHienTai(obj.oConnect);
            _strMaHuyenHienTai = CMyFunction.getMaHuyenHienTai(obj.oConnect);
            
            obj.oConnect.Close();
        }

        public static frmDanhSachDeNghiCapDoiBienDong JustOnly()
        {
            // A new form is built only when no instance is held, so the constructor's lookups run
            // again only after the form has closed.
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
            // The export files are written under StartupPath\<strMaXa>, so that folder is created
            // first if it does not exist.
            string path = Application.StartupPath + "\\" + GlobalDefining.strMaXa;
            if (!Directory.Exists(path))
            {
                DirectoryInfo di = Directory.CreateDirectory(path);
            }
            // Only the first ticked checkbox in this order is used; if none of them is ticked,
            // CreateHoSoCapDoiBD runs.
            if (chkCapMoi.Checked)
            {
                CreatWorkBookToExcel(rdBaocao.Checked);
            }
            else if (checkBox4.Checked)
            {
                ExportBienDong(rdBaocao.Checked);
            }
            else if (chkTieuUng.Checked)
            {
                PrintXMLXetDuyetDoiBienDong(rdBaocao.Checked);
            }
            else if (checkBox6.Checked)
            {
                kekaka(rdBaocao.Checked);
            }
            else if (chkCap1sohuu.Checked)
            {
                toXLS(rdBaocao.Checked);
            }
            else
            {
                CreateHoSoCapDoiBD(rdBaocao.Checked);
            }
            // The bar is hidden again only after the chosen routine has returned.
            progress.Visible = false;
        }

        /// <summary>
        /// Writes the requests of excel model 4 (StartupPath\<MaXa>\<MaXa>DSDeNghiCapDoiBienDong4.xls,
        /// organisations DSTCCapDoiBienDong4.xls), the file btnOpenDanhSach opens for it: the parcels
        /// registered for exchange, re-issue or change (LoaiDon 1 or 2) with their old certificate.
        /// </summary>
        private void ExportBienDong(bool bHoGiaDinh)
        {
            // bHoGiaDinh selects both the file name and the Ma_DTSD test below: '=' '1' for
            // households, '<>' '1' for organisations.
            string strFile = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\" + GlobalDefining.strMaXa + (bHoGiaDinh ? "DSDeNghiCapDoiBienDong4.xls" : "DSTCCapDoiBienDong4.xls");
            _sqlstr = "Select Ho_CSD & ' ' & Ten_CSD As HoTen, TENTC, Dia_Chi, SH_BD, Ma_Thua, Dien_Tich, Ma_MDSD, SoPhatHanhGCN, SoGCN, a.Ma_DTSD, LoaiDon";
            // Abs(DN) = 1 accepts DN values of either 1 or -1; the single ? placeholder stands for
            // the commune, and strMaXa is the value handed to Bang along with the query.
            _sqlstr += " From ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and b.Ma_Xa = ? and Abs(DN) = 1 and (LoaiDon = 1 or LoaiDon = 2) and a.Ma_DTSD " + (bHoGiaDinh ? "=" : "<>") + " '1'";
            // Sorts by map sheet and then parcel when optXepTheoToThua is checked; otherwise it
            // sorts by the name code columns and then by owner.
            _sqlstr += optXepTheoToThua.Checked ? " Order By SH_BD, Ma_Thua" : " Order By codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89, a.Ma_CSD, SH_BD, Ma_Thua";
            // The column count 11 matches the eleven header cells and the eleven values written in
            // each row.
            StreamWriter sw = A.XmlExcel.Mo(strFile, "DSDeNghi", 11);
            A.XmlExcel.Tieu(sw, 11, "UBND " + GlobalDefining.TenXa.ToUpper());
            A.XmlExcel.Tieu(sw, 11, "DANH SÁCH ĐỀ NGHỊ CẤP ĐỔI, CẤP LẠI, ĐĂNG KÝ BIẾN ĐỘNG GIẤY CHỨNG NHẬN");
            A.XmlExcel.Dong(sw, true, "STT", "Tên chủ sử dụng", "Địa chỉ", "Tờ bản đồ", "Thửa số", "Diện tích", "Mục đích", "Số phát hành", "Số vào sổ", "Loại đơn", "Ghi chú");
            int i = 0;
            foreach (DataRow r in A.XmlExcel.Bang(_sqlstr, GlobalDefining.strMaXa).Rows)
            {
                i++;
                // The organisation name is used when it is non-blank after trimming, and the
                // joined family and given name otherwise. A LoaiDon of "1" gets the first label,
                // and any other value, which the filter limits to 2, gets the second.
                A.XmlExcel.Dong(sw, false, i, r["TENTC"].ToString().Trim() != "" ? r["TENTC"] : r["HoTen"], r["Dia_Chi"], r["SH_BD"], r["Ma_Thua"], r["Dien_Tich"],
                    r["Ma_MDSD"], r["SoPhatHanhGCN"], SoCapDoi(r["SoGCN"].ToString(), r["Ma_DTSD"].ToString()), r["LoaiDon"].ToString() == "1" ? "Cấp đổi, cấp lại" : "Biến động", "");
                // Steps stop once the bar reaches 100: with 250 rows it is full at row 100 and
                // stays full for the rest.
                if (progress.Value < progress.Maximum) progress.PerformStep();
            }
            A.XmlExcel.Het(sw);
            // The bar is reset to zero so that the next run starts from an empty bar.
            progress.Value = 0;
            MessageBox.Show("Da tao xong danh sach de nghi cap doi, cap lai, dang ky bien dong, vui long xem file excel !", GlobalDefining.messCaption);
        }
    }
}
